/*
 * Declares two plain value structs nested in the form class: one holds a department record with
 * integer keys and text details, the other a telephone directory row kept entirely as strings.
 */
using System;
using System.Windows.Forms;

namespace TeleStat
{
    public partial class FTeleStat : Form
    {
        #region Структуры

        /// <summary>
        /// Being a struct, a copy read from a collection is independent, so changing its fields
        /// does not change the stored item.
        /// </summary>
        public struct DepStruct
        {
            public Int32 Id;
            public Int32 ParentId;
            public Int32 Order;
            public string Title;
            public string Address;
            public string Chief;
        }

        #endregion

        #region Структуры

        /// <summary>
        /// Numeric-looking fields such as Number and NumberGov are stored as text here, unlike the
        /// Int32 keys in DepStruct.
        /// </summary>
        public struct TelRow
        {
            public string Title; //Тема ответа
            public string Post; //Должность
            public string Phone; //Телефон
            public string PhoneCity; //Телефон - город
            public string Address; //Почта 
            public string Email; //Почта
            public string Pub; //опубликован на интернет сайте
            public string Department; //Подразделение
            public string Government; //Предприятие
            public string Number; //Номер ответа
            public string NumberGov; //Номер предприятия
        }

        #endregion
    }
}
