/*
 * Event handlers of the main form: staff search boxes, clicks on the staff and call grids, the
 * call-date range and archive switch, Excel export, events from the messages control and the
 * update button, department search in the structure tree, Word exports of the phone book and of
 * letters built from a template, and saving of account settings. The search handlers share the
 * flags bFindFIO, bFindTelInt and bFindTelExt, which stop one box's clearing from starting a new
 * search. System-info requests are only queued when they arrive; the replies are sent later, when
 * the form loses activation. Department search runs in two passes over the same tree: one counts
 * the matches and one selects the match whose number the counter control shows. The flags
 * UpdateRq, ExitRq, InfoRq and ArchiveMode are only set here and are not read in this code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using TeleStat.Properties;

using Lic;
using clMSOffice;
using WFCLUpdateButton;
using WFCLibMessages;
using MsgClass;

namespace TeleStat
{
    public partial class FTeleStat : Form
    {
        #region Поиск
        /// <summary>
        /// Shared search for the three staff boxes. It picks the grid column from sFieldName and
        /// empties the other two boxes. When a box gets its first character, it drops the
        /// binding-source filter and sorts by that field. It then reselects staff by the current
        /// text, or with an empty value and true once the box is empty. An unknown sFieldName
        /// leaves iFieldIdx as it was, so the previous column is searched again.
        /// </summary>
        private void tBFindTextChanged(string sFieldName, TextBox tB, TextBox tB1, TextBox tB2)
        {
            // DrawEn is cleared by any search; in this code only a click on the structure tree
            // sets it back to true.
            DrawEn = false;
            bFindTelInt = bFindTelExt = bFindFIO = false;
            if (sFieldName == "FIO") { iFieldIdx = c_staff_FIO; bFindFIO = true; }
            if (sFieldName == "IntPhone") { iFieldIdx = c_staff_IntPhone; bFindTelInt = true; }
            if (sFieldName == "ExtPhone") { iFieldIdx = c_staff_ExtPhone; bFindTelExt = true; }
            // Only the box being searched keeps its text. For example, typing in the
            // internal-phone box empties the name and external-phone boxes.
            if (!bFindFIO && (tBFindFIO.Text.Length > 0)) {tBFindFIO.Text = ""; }
            if (!bFindTelInt && (tBFindTelInt.Text.Length > 0)) { tBFindTelInt.Text = ""; }
            if (!bFindTelExt && (tBFindTelExt.Text.Length > 0)) { tBFindTelExt.Text = ""; }

            if (tB.Text.Length > 0)
            {
                // Filter reset and re-sorting happen only on the first character, so later
                // keystrokes reuse the sort already set. The sort string is the field name itself,
                // such as "IntPhone".
                if (tB.Text.Length == 1)
                {
                    if (staffBindingSource.Filter.Length > 0) { staffBindingSource.Filter = ""; }
                    if (staffBindingSource.Sort != sFieldName) { staffBindingSource.Sort = sFieldName; }
                }
                // The name column is searched by name; the phone columns are passed on as the field index.
                if (iFieldIdx == c_staff_FIO)
                {
                    ReselectStaffByFIO(tB.Text, false);
                }
                else
                {
                    ReselectStaffByFieldValue(tB.Text, iFieldIdx, false);
                }
            }
            else
            {
                // An emptied box still reselects, passing an empty value with the flag true
                // instead of a search text.
                if (iFieldIdx == c_staff_FIO)
                {
                    ReselectStaffByFIO("", true);
                }
                else
                {
                    ReselectStaffByFieldValue("", iFieldIdx, true);
                }
            }
            // From here on a change in any box starts a search again. This also holds after the
            // direct calls from nUD_search_staff_ValueChanged, which do not check the flags.
            bFindTelInt = bFindTelExt = bFindFIO =  true;
        }
        /// <summary>
        /// Each box's handler passes its own field name and box. The flag check keeps it from
        /// running while tBFindTextChanged is emptying the boxes.
        /// </summary>
        private void tBFindFIO_TextChanged(object sender, EventArgs e)
        {
            if (bFindFIO) { tBFindTextChanged("FIO", tBFindFIO, tBFindTelInt, tBFindTelExt); }
        }

        private void tBFindTelInt_TextChanged(object sender, EventArgs e)
        {
            if (bFindTelInt) { tBFindTextChanged("IntPhone", tBFindTelInt, tBFindFIO, tBFindTelExt); }
        }

        private void tBFindTelExt_TextChanged(object sender, EventArgs e)
        {
            if (bFindTelExt) { tBFindTextChanged("ExtPhone", tBFindTelExt, tBFindTelInt, tBFindFIO); }
        }

        #endregion

        #region Работа с гридами

        #region "ps_prcDataGridView"
        /// <summary>
        /// A double-click on the call grid first refreshes the call context. Then, if a staff row
        /// is selected, it takes that row's department and staff ids, makes the person the message
        /// recipient and finds the department in the structure tree.
        /// </summary>
        private void ps_prcDataGridView_DoubleClick(object sender, EventArgs e)
        {
            if (ps_prcDataGridView.SelectedCells.Count > 0)
            {
                Get_ps_prcDataGridViewContext();

                if (staffDataGridView.SelectedCells.Count > 0)
                {
                    // Only the row of the first selected cell is used.
                    int j = staffDataGridView.SelectedCells[0].RowIndex;
                    // The staff row gives the department id, the staff id and the message recipient.
                    string s_did = staffDataGridView.Rows[j].Cells[c_staff_DId].Value.ToString();
                    StaffId = staffDataGridView.Rows[j].Cells[c_staff_SId].Value.ToString();
                    ucMessages1.To = staffDataGridView.Rows[j].Cells[c_staff_FIO].Value.ToString().Trim();
                    // The department is looked up by its id alone; null node collections are
                    // passed instead of a starting branch.
                    FindStructByDid(s_did, null, null);
                }
            }
        }

        #endregion

        #region Прочее

        private void ps_prcDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The start date can be no later than yesterday. For example, on the 10th, picking the
        /// 12th sets the 9th. Setting Value here raises ValueChanged once more with the corrected
        /// date, which then passes the check.
        /// </summary>
        private void dTPfrom_ValueChanged(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today.AddDays(-1);
            if (dTPfrom.Value > d) dTPfrom.Value = d;
            // A date change asks the next update tick for the archive, as ticking the archive box does.
            ArchiveMode = !cB_archive.Checked;
        }

        private void dTPto_ValueChanged(object sender, EventArgs e)
        {
            // The end date has the same limit of yesterday.
            DateTime d = DateTime.Today.AddDays(-1);
            if (dTPto.Value > d) dTPto.Value = d;
            // The range is kept ordered by moving the start back. For example, with the start on
            // the 8th and the end set to the 5th, the start becomes the 5th, which also runs
            // dTPfrom_ValueChanged.
            if (dTPfrom.Value  > dTPto.Value) dTPfrom.Value = dTPto.Value;
            ArchiveMode = !cB_archive.Checked;
       }

        /// <summary>
        /// Writes the call grid to an Excel sheet: a date and period title, a bold bordered header
        /// row at A3, and the rows from A4. The workbook is saved as &lt;ProductName&gt;.xls in the
        /// program folder even when the grid is empty. Excel is closed only when the
        /// open-after-export box is unticked.
        /// </summary>
        private void bExport_Click(object sender, EventArgs e)
        {
            clExcel clE = new clExcel(1);
            if (ps_prcDataGridView.Rows.Count > 0)
            {
                string[] wValue = s_ExcelColumnsWidth.Split(' ');
                int i, j;
                double wV;

                // CellOffset takes column then row offsets from the start cell, as the loops below
                // show. The date goes in A1 and the period text three, four and five columns to
                // its right in the same row.
                clE.CellStart("A1");
                clE.CellOffset(DateTime.Today.ToShortDateString(), 0, 0);

                i = 3;
                clE.CellOffset("Телефонные вызовы с", i, 0);
                i++;
                clE.CellOffset(dTPfrom.Value.ToShortDateString() + " по", i, 0);
                i++;
                clE.CellOffset(dTPto.Value.ToShortDateString(), i, 0);

                // подготавливаем таблицу для заполнения
                clE.CellStart("A3");
                // Alignment and double borders cover wValue.Length-1 columns to the right of A3,
                // so the header row spans one column per width.
                clE.RangeAlign(wValue.Length - 1, 0, clE.AlignTypeHorCenter);
                clE.RangeBorders(wValue.Length - 1, 0, clE.BorderTypeDouble, clE.BorderTypeDouble, clE.BorderTypeDouble, clE.BorderTypeDouble, 0, 0);
                i = 0;
                for (; i < wValue.Length; i++)
                {
                    wV = Convert.ToDouble(wValue[i]);
                    // The first column's width is halved and then increased by 2. For example, 10
                    // gives 2 + 10/2 = 7.
                    if (i == 0) { wV = 2 + wV/2; }
                    clE.ColumnWidth(wV, i);
                    // Header i is taken from grid column i, so the grid needs at least as many
                    // columns as there are widths.
                    clE.CellOffset(ps_prcDataGridView.Columns[i].HeaderText, i, 0, clE.FontBitBold);
                }
                // заполняем таблицу
                clE.CellStart("A4");
                // Data rows are written from A4, one sheet row per grid row, with a fixed count of
                // 8 cells each regardless of the width list.
                for (i = 0; i < ps_prcDataGridView.Rows.Count; i++)
                {
                    for (j = 0; j < 8; j++)
                    {
                        clE.CellOffset(ps_prcDataGridView.Rows[i].Cells[j].Value.ToString(), j, i);
                    }
                }
            }
            // сохраняем и закрываем
            clE.Save(Lb.PathEndSlash(Application.StartupPath, true) + Application.ProductName + ".xls");
            // When the box is ticked, Quit is skipped and the saved workbook stays open in Excel.
            if (!cB_excel_open.Checked) { clE.Quit(); }
        }

        private void ShellUpdate()
        {
            // Logs the move from the current version to the configured version and revision before
            // the update starts.
            Lg.Log("Обновление", string.Format("Обновление c {0} до {1}", uCbuttonUpdate1.V, uCbuttonUpdate1.OutVersion(Lc.ConfigValue.Version, Lc.ConfigValue.Revision, true)));
            // The 64-bit subfolder suffix is passed only on a 64-bit OS; otherwise the suffix is
            // empty.
            uCbuttonUpdate1.ShellUpdate(Lb.Is64BitOS() ? "\\64" : "");
            LogEn = false; // для недопущения повторной записи
            Application.Exit();
        }

        /// <summary>
        /// The archive box enables the date pickers. The warning about slow archive queries is
        /// shown only when the box is ticked, not when it is cleared.
        /// </summary>
        private void cB_archive_CheckedChanged(object sender, EventArgs e)
        {
            dTPfrom.Enabled = dTPto.Enabled = cB_archive.Checked;
            // ArchiveMode takes the opposite of the box, as in the two date handlers.
            ArchiveMode = !cB_archive.Checked;
            if (cB_archive.Checked)
            {
                MessageBox.Show("Вы перешли в режим просмотра архива телефонных вызовов.\n\n"
                + "Формирование содержимого архива для просмотра достаточно долгий и трудоемкий процесс, который может привести к отказу "
                + "в предоставлении доступа к архиву до завершения более ранних запросов (в т.ч. и других пользователей)!\n\n"
                + "Для нормальной работы в этом режиме, выбирайте небольшие интервалы дат (до месяца)!\n\n"
                + "Пользователям, просматривающим несколько телефонных номеров одновременно, необходимо уменьшать период просмотра соответственно!"
                , "АРХИВ ТЕЛЕФОННЫХ ВЫЗОВОВ!");
            }
        }
        #endregion

        /// <summary>
        /// A single click on a valid call-grid row always refreshes the call context. Only users
        /// with UserEnable also get the remote-computer action for the internal phone that the
        /// context returns.
        /// </summary>
        private void ps_prcDataGridView_Click(object sender, EventArgs e)
        {
            if (ps_prcDataGridView.SelectedCells.Count > 0)
            {
                int j = ps_prcDataGridView.SelectedCells[0].RowIndex;
                if (j >= 0 && j < ps_prcDataGridView.Rows.Count)
                {
                    string sIntPhone = Get_ps_prcDataGridViewContext();
                    if (Lc.ConfigValue.UserEnable)
                    {
                        try_shell_comp_ip(sIntPhone);
                    }
                }
            }
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl1.SelectedIndex == tabControl1.TabPages.IndexOf(tP_Msg))
            {
                // The update timer is paused while the messages page is shown and resumed on any
                // other page; opening the page clears the unread mark.
                TimerUpdate.Enabled = false;
                // The handler is called directly so that opening the page restores the caption and
                // icons without a click.
                tP_Msg_Click(sender, e);
            }
            else
            {
                // Other pages turn the update timer back on only if it is off.
                if (!TimerUpdate.Enabled) { TimerUpdate.Enabled = true; }
            }
        }

        /// <summary>
        /// Queued system-info replies are sent when the form loses activation.
        /// </summary>
        private void FTeleStat_Deactivate(object sender, EventArgs e)
        {
            SysInfoTreat();
        }

        /// <summary>
        /// Sends one system-info reply to each queued recipient, then clears the queue. The flag is
        /// cleared before sending, so each request is answered once.
        /// </summary>
        private void SysInfoTreat()
        {
            if (SysInfoRq)
            {
                SysInfoRq = false;
                // An entry has the form "<bool> <name>", or a bare name. Bit 1 of iM marks that
                // the brief text is already built and bit 2 the detailed one, so each text is
                // built at most once per call. For example, the entries "true A", "B", "true C"
                // build the detailed text once for A and reuse it for C, and build the brief text
                // once for B.
                int n = SysInfoSendTo.Count;
                if (n > 0)
                {
                    int i;
                    int iM = 0;
                    string[] ss; bool bDetail; string sTo = "";
                    string sT; string sT1 = ""; string sT2 = "";
                    for (i = 0; i < n; i++)
                    {
                        bDetail = false; 
                        sTo = SysInfoSendTo[i]; 
                        ss = sTo.Split(' ');
                        if (ss.Length > 1)
                        {
                            // If the first word does not convert to a bool, the catch leaves
                            // bDetail false and sTo as the whole entry. Only the second word is
                            // taken as the name, so "true A B" is sent to "A".
                            try { bDetail = Convert.ToBoolean(ss[0]); sTo = ss[1]; }
                            catch { }
                        }
                        if (bDetail)
                        {
                            if ((iM & 2) > 0) { sT = sT2; }
                            else { sT = sT2 = ucMessages1.ucDGVMessage1.SystemInfo(bDetail); iM = iM | 2; }
                        }
                        else
                        {
                            if ((iM & 1) > 0) { sT = sT1; }
                            else { sT = sT1 = ucMessages1.ucDGVMessage1.SystemInfo(bDetail); iM = iM | 1; }
                        }
                        // The reply subject is "RE", the standard command and "systeminfo"; the
                        // type is the dispatch type, with the current user as sender.
                        ucMessages1.MessageSend("RE " + ucMessages1.ucMsgUserGroup1.MessageObject.MsgCommandStandart + " systeminfo", sT, sTo, UserName, ucMessages1.ucMsgUserGroup1.MessageObject.MsgTypeDispatch, 10);
                    }
                }
                // The queue is emptied even when it was empty, so a later deactivation sends
                // nothing until a new request arrives.
                SysInfoSendTo.Clear();
            }
        }

        /// <summary>
        /// Queues the system-info recipients from the messages control. The flag is false while the
        /// list is copied into SysInfoSendTo and true only once it is complete. The replies go out
        /// on the next deactivation of the form, not here.
        /// </summary>
        private void ucMessages1_SysInfoRequested()
        {
            SysInfoRq = false;
            SysInfoSendTo.Clear();
            for (int i = 0; i < ucMessages1.ucDGVMessage1.SystemInfoList.Count; i++)
            {
                SysInfoSendTo.Add(ucMessages1.ucDGVMessage1.SystemInfoList[i]);
            }
            SysInfoRq = true;
        }

        /// <summary>
        /// Shows one modal box per warning, in list order. Item 0 is the heading text, item 1 the
        /// body and item 2 the sender. With an empty body the heading text becomes the body under
        /// the title "Message from &lt;sender&gt;"; otherwise the title is "&lt;heading&gt;
        /// [&lt;sender&gt;]".
        /// </summary>
        private void ucMessages1_WarningListRequested()
        {
            int n = ucMessages1.ucDGVMessage1.WarningList.Count;
            if (n > 0)
            {
                string sTitle; string sT; string sFrom; string sT1;
                int i;
                for (i = 0; i < n; i++)
                {
                    sT = ucMessages1.ucDGVMessage1.WarningList[i][0];
                    sFrom = ucMessages1.ucDGVMessage1.WarningList[i][2];
                    sT1 = ucMessages1.ucDGVMessage1.WarningList[i][1];
                    if (sT1.Length == 0) { sT1 = sT; sTitle = "Сообщение от " + sFrom; } else { sTitle = sT + " [" + sFrom + "]"; }
                    MessageBox.Show(sT1, sTitle, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Connects the messages control to the configured database and server, gives it admin
        /// rights from UserEnable, and starts its timer only after the connection call.
        /// </summary>
        private void MsgStart()
        {
            ucMessages1.Connect(Lc.ConfigValue.Database, Lc.ConfigValue.Server, Lc.Task, Lc.sql.ConnectionStringTemlate);
            ucMessages1.Admin = Lc.ConfigValue.UserEnable;
            ucMessages1.TimerEnable = true;
        }

        private void FTeleStat_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// New messages mark the Messages tab with "***" around srcMsg and switch the window and
        /// tray icons, unless that tab is already shown; in that case the mark is cleared at once.
        /// </summary>
        private void ucMessages1_NewMessagesIncame()
        {
            if (tabControl1.SelectedIndex != tabControl1.TabPages.IndexOf(tP_Msg))
            {
                tP_Msg.Text = "***" + srcMsg + "***";
                this.notifyIcon1.Icon = this.Icon = global::TeleStat.Properties.Resources.dial_mail;
                this.notifyIcon1.Text = "ТелеСтат. Есть входящие сообщения!";
            }
            else
            {
                tP_Msg_Click(this, null);
            }
        }

        private void tP_about_Click(object sender, EventArgs e)
        {
        }

        private void tP_Msg_Click(object sender, EventArgs e)
        {
            // Only a caption that starts with the "***" mark is restored, so a page already read
            // is left as it is.
            if (tP_Msg.Text.IndexOf("***") == 0)
            {
                tP_Msg.Text = srcMsg;
                this.notifyIcon1.Icon = this.Icon = global::TeleStat.Properties.Resources.dial;
                this.notifyIcon1.Text = "ТелеСтат";
            }
        }

        private void staffDataGridView_Click(object sender, EventArgs e)
        {
            if (staffDataGridView.SelectedCells.Count > 0)
            {
                int j = staffDataGridView.SelectedCells[0].RowIndex;
                if (j >= 0 && j < staffDataGridView.Rows.Count)
                {
                    if (Lc.ConfigValue.UserEnable)
                    {
                        // The internal phone is passed to the remote-computer action, and the name
                        // becomes the message recipient.
                        try_shell_comp_ip(staffDataGridView.Rows[j].Cells[c_staff_IntPhone].Value.ToString().Trim());
                    }
                    ucMessages1.To = staffDataGridView.Rows[j].Cells[c_staff_FIO].Value.ToString().Trim();
                    // Emptying a box that held text raises its TextChanged with the flags on. That
                    // runs the search with empty text before the person's data is loaded below.
                    tBFindFIO.Text = tBFindTelInt.Text = tBFindTelExt.Text = "";
                    // Loads the personal card for the clicked row with an empty second argument.
                    PersonalDataByIndex(j, "");
                }
            }
        }

        private void buttonMail_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = tabControl1.TabPages.IndexOf(tP_about);
        }

        private void ucMessages1_InfoListRequested(bool bNewList)
        {
            // InfoRq is only ever set to true here; a request without a new list leaves it
            // unchanged.
            if (bNewList) { InfoRq = true; }
        }
        /// <summary>
        /// With no update script set, the attempt is logged with both versions and the program
        /// exits. LogEn is cleared first so the log is not written twice.
        /// </summary>
        private void uCbuttonUpdate1_UpdateShellEmpty()
        {
            Lg.Log("Обновление", string.Format("Обновление c {0} до {1}. Не задан скрипт обновлений!", uCbuttonUpdate1.V, uCbuttonUpdate1.OutVersion(Lc.ConfigValue.Version, Lc.ConfigValue.Revision, true)));
            LogEn = false; // для недопущения повторной записи
            Application.Exit();
        }

        /// <summary>
        /// The version, revision and failed-update events only recolour the form text to the
        /// hot-track colour.
        /// </summary>
        private void uCbuttonUpdate1_VersionRq()
        {
            this.ForeColor = SystemColors.HotTrack;
        }

        private void ucMessages1_UpdateRequested()
        {
            UpdateRq = true;
        }

        /// <summary>
        /// This update request also sets ExitRq; the button request below sets UpdateRq and exits
        /// at once.
        /// </summary>
        private void uCbuttonUpdate1_UpdateRq()
        {
            UpdateRq = true;
            ExitRq = true;
        }

        private void uCbuttonUpdate1_UpdateButtonRq()
        {
            UpdateRq = true;
            Application.Exit();
        }

        private void uCbuttonUpdate1_UpdateFailed()
        {
            this.ForeColor = SystemColors.HotTrack;
        }

        /// <summary>
        /// A retry only requests the update again.
        /// </summary>
        private void uCbuttonUpdate1_UpdateTryAgain()
        {
            UpdateRq = true;
        }

        private void uCbuttonUpdate1_RevisionRq()
        {
            this.ForeColor = SystemColors.HotTrack;
        }

        /// <summary>
        /// A successful update shows the About page.
        /// </summary>
        private void uCbuttonUpdate1_VersionUpdatedOK()
        {
            tabControl1.SelectedIndex = tabControl1.TabPages.IndexOf(tP_about);
        }

        /// <summary>
        /// A missing version, license class or config list ends the program.
        /// </summary>
        private void uCbuttonUpdate1_VersionNotFound()
        {
            Application.Exit();
        }

        private void uCbuttonUpdate1_LicClassEmpty()
        {
            Application.Exit();
        }

        private void uCbuttonUpdate1_ConfigListEmpty()
        {
            Application.Exit();
        }

        /// <summary>
        /// Redraws live call state while either the last-call box or the user-activity box is
        /// ticked. The TeleStat page redraws the call grid in mode 1; the list page redraws the
        /// staff grid in mode 2, but only while a filter is set. The timer turns itself off on each
        /// tick it handles, so it fires once until enabled again. While PMSuspend is set it stays
        /// on and does nothing.
        /// </summary>
        private void timerStaff_Tick(object sender, EventArgs e)
        {
            if (!PMSuspend)
            {
                timerStaff.Enabled = false;
                if (tabControl1.SelectedIndex == tabControl1.TabPages.IndexOf(tPTeleStat))
                {
                    if (cB_LastCallEn.Checked | cB_UserActivity.Checked)
                    {
                        pSUserTelDraw(ps_prcDataGridView, 1);
                    }
                }
                if (tabControl1.SelectedIndex == tabControl1.TabPages.IndexOf(tPList) && staffBindingSource.Filter.Length > 0)
                {
                    if (cB_LastCallEn.Checked | cB_UserActivity.Checked)
                    {
                        pSUserTelDraw(staffDataGridView, 2);
                    }
                }
            }
        }

        /// <summary>
        /// A click on the tree is the only place here that allows drawing again after a search
        /// clears DrawEn.
        /// </summary>
        private void tVStruct_Click(object sender, EventArgs e)
        {
            DrawEn = true;
        }

        /// <summary>
        /// Refreshing the structure does the same as the show-all button.
        /// </summary>
        private void bUpdateStruct_Click(object sender, EventArgs e)
        {
            bStaffShowAll_Click(sender, e);
        }

        /// <summary>
        /// Separators become spaces; quotes, slashes and guillemets are removed, so "O'NEIL" stays
        /// one word. The first letter of each non-empty word is kept. For example, "IT-DEPARTMENT
        /// (NORTH)" gives "IDN".
        /// </summary>
        string abbrev(string sText)
        {//вытащить первые буквы в словах фразы
            string s = "";
            string t = Lb.ChangeInStr(sText,"-"," ");
            t = Lb.ChangeInStr(t, ",", " ");
            t = Lb.ChangeInStr(t, ";", " ");
            t = Lb.ChangeInStr(t, ".", " ");
            t = Lb.ChangeInStr(t, ":", " ");
            t = Lb.ChangeInStr(t, "(", " ");
            t = Lb.ChangeInStr(t, ")", " ");
            t = Lb.ChangeInStr(t, "[", " ");
            t = Lb.ChangeInStr(t, "]", " ");
            t = Lb.ChangeInStr(t, "{", " ");
            t = Lb.ChangeInStr(t, "}", " ");
            t = Lb.ChangeInStr(t, "#", " ");
            t = Lb.ChangeInStr(t, "№", " ");
            t = Lb.ChangeInStr(t, "@", " ");
            t = Lb.ChangeInStr(t, "$", " ");
            t = Lb.ChangeInStr(t, "'", "");
            t = Lb.ChangeInStr(t, "\"", "");
            t = Lb.ChangeInStr(t, @"\", "");
            t = Lb.ChangeInStr(t, "/", "");
            t = Lb.ChangeInStr(t, "«", "");
            t = Lb.ChangeInStr(t, "»", "");
            t = Lb.TrimAll(t, true);
            if (t.Length > 0)
            {
                string[] sw = t.Split(' ');
                for (int i = 0; i < sw.Length; i++)
                {
                    // The length check skips empty words left by adjacent separators.
                    if (sw[i].Length > 0) s += sw[i][0];
                }
            }
            return s;
        }
        /// <summary>
        /// Two modes over the structure tree. With modeCount true it returns how many nodes, roots
        /// and descendants alike, contain the text. With modeCount false it selects the match whose
        /// number equals the counter and returns 1, or 0 if there is none. An empty search text
        /// returns 0 and touches nothing.
        /// </summary>
        int FindStructByName(string sDep, bool modeCount, TreeNodeCollection Nodes = null, TreeNodeCollection NodesId = null)
        {
            // The search and node texts are both upper-cased, so matching ignores case. In
            // abbreviation mode the text must occur in a node's initials; for example, "DN"
            // matches "IDN".
            string s = sDep.Trim().ToUpper(); string t; int i; int j = 0;
            // iDepSearch numbers matches from 1 in tree order and is shared with FindChildByName
            // through the recursion.
            iDepSearch = 1;
            if (s.Length > 0)
            {
                if (Nodes == null) { Nodes = this.tVStruct.Nodes; }
                if (NodesId == null) { NodesId = this.treeViewDid.Nodes; }
                // The visible tree and the id tree are walked in parallel by index, with the id
                // tree's count as the bound, so both trees must have the same shape.
                if (NodesId.Count > 0)
                {
                    for (int k = 0; k < NodesId.Count; k++)
                    {
                        t = Nodes[k].Text.ToUpper();
                        if (cBabrev.Checked) { t = abbrev(t); }
                        i = t.IndexOf(s);
                        if (i >= 0)
                        {
                            if (!modeCount)
                            {
                                // The counter is compared before it is incremented. With the
                                // counter at 2, the first match compares 2 with 1 and moves on;
                                // the second compares 2 with 2 and is selected.
                                if (nUD_dep_search.Value == iDepSearch++)
                                {
                                    SelectStructNode(NodesId[k].Text, Nodes[k], Nodes[k]);
                                    return 1;
                                }
                            }
                            else
                            {
                                j++;
                            }
                        }
                        if (NodesId[k].GetNodeCount(true) > 0)
                        {
                            // Each root with children is collapsed before its branch is searched,
                            // in counting mode as well.
                            Nodes[k].Collapse();
                            j += FindChildByName(s, modeCount, Nodes[k], NodesId[k]);
                            // In select mode j only becomes positive after a hit below, so the
                            // walk stops at the selected node.
                            if (!modeCount && j > 0) { break; }
                        }
                    }
                }
            }
            return j;
        }
        /// <summary>
        /// Recursive part of the department search: the same match, count and select rules for the
        /// children of one node pair. It descends depth-first, so matches are numbered in display
        /// order. A hit in select mode passes the parent node and the matched node to
        /// SelectStructNode and returns 1 through every level.
        /// </summary>
        int FindChildByName(string sDep, bool modeCount, TreeNode Node, TreeNode NodeId)
        {
            string t; int i; int j = 0;
            if (NodeId.Nodes.Count > 0)
            {
                for (int k = 0; k < NodeId.Nodes.Count; k++)
                {
                    t = Node.Nodes[k].Text.ToUpper();
                    if (cBabrev.Checked)
                    { 
                        t = abbrev(t);
                    }
                    i = t.IndexOf(sDep);
                    if (i >= 0)
                    {
                        if (!modeCount)
                        {
                            if (nUD_dep_search.Value == iDepSearch++)
                            {
                                SelectStructNode(NodeId.Nodes[k].Text, Node, Node.Nodes[k]);
                                return 1;
                            }
                        }
                        else
                        {
                            j++;
                        }
                    }
                    if (Node.Nodes[k].GetNodeCount(true) > 0)
                    {
                        j += FindChildByName(sDep, modeCount, Node.Nodes[k], NodeId.Nodes[k]);
                        if (!modeCount && j > 0) { break; }
                    }
                }
            }
            return j;
        }

        private void tBYuK_dep_search_ContentChanged()
        {
            // Each edit recounts the matches, shows the count, and enables the counter and the go
            // button only when there is at least one.
            int j = FindStructByName(tBYuK_dep_search.Content,true);
            l_dep_search.Text = Convert.ToString(j);
            nUD_dep_search.Enabled = (j > 0);
            bDepSearch.Enabled = nUD_dep_search.Enabled;
            // The counter's maximum follows the match count; with no matches the counter goes back
            // to 1.
            if (j > 0) { nUD_dep_search.Maximum = j; } else { nUD_dep_search.Value = 1; }
        }
        /// <summary>
        /// Changing the counter or pressing the button selects that numbered match.
        /// </summary>
        private void nUD_dep_search_ValueChanged(object sender, EventArgs e)
        {
            FindStructByName(tBYuK_dep_search.Content, false);
        }

        private void bDepSearch_Click(object sender, EventArgs e)
        {
            FindStructByName(tBYuK_dep_search.Content, false);
        }

        private void cBabrev_CheckedChanged(object sender, EventArgs e)
        {
            // Abbreviation mode changes the set of matches, so they are counted again and the
            // search goes back to the first one.
            nUD_dep_search.Value = 1;
            tBYuK_dep_search_ContentChanged();
            FindStructByName(tBYuK_dep_search.Content, false);
        }

        /// <summary>
        /// Changing the staff counter reruns the current search column with its box's text. It
        /// calls tBFindTextChanged directly, bypassing the flag checks of the TextChanged handlers.
        /// </summary>
        private void nUD_search_staff_ValueChanged(object sender, EventArgs e)
        {
            if (iFieldIdx == c_staff_FIO) { tBFindTextChanged("FIO", tBFindFIO, tBFindTelInt, tBFindTelExt); }
            if (iFieldIdx == c_staff_IntPhone) { tBFindTextChanged("IntPhone", tBFindTelInt, tBFindFIO, tBFindTelExt); }
            if (iFieldIdx == c_staff_ExtPhone) { tBFindTextChanged("ExtPhone", tBFindTelExt, tBFindTelInt, tBFindFIO); }
        }

        private void bWord_Click(object sender, EventArgs e)
        {
            // The file is named after the selected department and written to the program folder
            // once the user confirms.
            string s = "Справочник-" + tVStruct.SelectedNode.Text + ".docx";
            DialogResult result = MessageBox.Show(tVStruct.SelectedNode.Text.ToUpper()
                + "\n\nТелефонный справочник будет экспортирован в документ Word\n\n'" + s
                + "'\n\nв папку:\n\n" + Application.StartupPath
                + "\\\n\nВНИМАНИЕ! ЭКСПОРТ СПРАВОЧНИКА МОЖЕТ ЗАНЯТЬ МНОГО ВРЕМЕНИ!", "Экспорт справочника", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Lg.Log("Справочник", "Экспорт: " + tVStruct.SelectedNode.Text);
                // The selected node is taken before StaffShowAllPriority runs, and that node is
                // what is exported.
                TreeNode nodeSelected = tVStruct.SelectedNode;
                StaffShowAllPriority();
                // The Word wrapper gets the SQL class and image query template for staff data,
                // both progress bars, and the border, start-after and visibility options.
                clWord clWord = new clWord() { ClassSQL = clSQL, SqlImageTpl = c_SQLselectTpl, ProgressBarTotal = progressBarTotal, ProgressBarItem = progressBarItem,
                    Path = Application.StartupPath, FileName = s, FooterPostFix = "[" + Application.ProductName + " " + uCbuttonUpdate1.V + "]",
                    TableBorders=WordTableBordersEn, StartAfter=WordStartsEn, Visible=WordVisibleEn
                };
                try
                {
                    // An export error is shown, and Word is closed either way.
                    clWord.PhoneBook(nodeSelected, treeViewDid.Nodes, departmentsDataGridView.Rows, staffDataGridView.Rows);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Экспорт справочника"); }
                clWord.Close();
            }
        }

        private void bHelpAdmin_Click(object sender, EventArgs e)
        {
            try
            {
                // Help pages are opened from the update folder; if the start fails, nothing is
                // shown.
                Process.Start(Lb.PathEndSlash(uCbuttonUpdate1.UpdatePath, true) + "TeleStatHelpAdmin.htm");
            }
            catch { }
        }

        private void bHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Lb.PathEndSlash(uCbuttonUpdate1.UpdatePath, true) + "TeleStatHelpUser.htm");
            }
            catch { }
        }

        /// <summary>
        /// Any change to the display options enables the save button.
        /// </summary>
        private void cB_LastCallEn_CheckedChanged(object sender, EventArgs e)
        {
            bPropSave.Enabled = true;
        }

        private void cB_UserActivity_CheckedChanged(object sender, EventArgs e)
        {
            bPropSave.Enabled = true;
        }

        /// <summary>
        /// Stores the display options as a bit mask, for example both boxes ticked give
        /// c_Prop_LastCall | c_Prop_UserActivity, plus the document folder, and then calls
        /// Acc.Update. The button stays off until the next change.
        /// </summary>
        private void bPropSave_Click(object sender, EventArgs e)
        {
            bPropSave.Enabled = false;
            int iS = 0;
            if (cB_LastCallEn.Checked) iS |= c_Prop_LastCall;
            if (cB_UserActivity.Checked) iS |= c_Prop_UserActivity;
            Acc.StatusSet(iS, AcpIdSOW);
            Acc.PropertySet(AcpIdDocPath, "DocPath", tBAccDocFolder.Text, "Путь к папке с документами");
            Acc.Update();
        }

        /// <summary>
        /// Builds a letter from a Word template: fills its bookmarks from the form, saves the copy
        /// under a generated name in the document folder, and closes Word.
        /// </summary>
        private void bDocumentMake_Click(object sender, EventArgs e)
        {
            string t = tBDocBlank.Text.Trim();
            // The template path may hold {name} placeholders, which are replaced from the update
            // button's config list; the result must be an existing file.
            t = Lb.TemplateReplace(t, uCbuttonUpdate1.ConfigList, "{", "}");
            if (t.Length > 0 && File.Exists(t))
            {
                string sDocumentIn = ""; string sDatIn= ""; string sDocumentOut = "";
                string sDatOut= ""; string sDatOutFull = "";
                // Incoming number and date are filled only while the incoming date picker is
                // enabled, which follows a non-blank incoming number.
                if (dTPDocumentIn.Enabled)
                {
                    sDocumentIn = tBDocumentNumIn.Text.Trim();
                    sDatIn = String.Format("{0:dd.MM.yyyy}", dTPDocumentIn.Value);
                }
                sDocumentOut = tBDocumentNumOut.Text.Trim();
                // The short outgoing date is used only with an outgoing number, but the full
                // written date is always filled.
                sDatOut = sDocumentOut.Length == 0 ? "" : String.Format("{0:dd.MM.yyyy}", dTPDocumentOut.Value);
                sDatOutFull = String.Format("{0:dd MMMM yyyy}", dTPDocumentOut.Value);
                string sP = tBAccDocFolder.Text.Trim();
                // An empty folder setting falls back to a "Письма" subfolder of the program
                // folder.
                sP = sP.Length > 0 ? Lb.PathEndSlash(sP, true) : Lb.PathEndSlash(Application.StartupPath, true) + "Письма\\";

                // The executor text goes through CorrectFileName with '!' and is cut before the
                // first '!' found after position 0; a '!' at position 0 leaves the text whole.
                string sD = Lb.CorrectFileName(tBDocumentIsp.Text, '!');
                int iD = sD.IndexOf('!');
                if (iD > 0) { sD = sD.Substring(0, iD); }
                string sTo = tBDocAbout.Text.Trim();
                // The subject is the summary, or the template name when the summary is empty, with
                // at most 150 characters.
                if (sTo.Length == 0) { sTo = tBDocTpl.Text; }
                if (sTo.Length > 150) { sTo = sTo.Substring(0, 150); }


                // The name is "<number>_<recipient>_<subject>-<executor>", with "бн" when there is
                // no outgoing number. For example, "15", "Petrov", "Request" and "Ivanov" give
                // "15_Petrov_Request-Ivanov.docx". The base is cut to 250 characters before
                // ".docx" is added.
                string s = Lb.CorrectFileName(string.Format("{0}_{1}_{2}-{3}", sDocumentOut.Length == 0 ? "бн" : sDocumentOut, tBDocKomuFIO.Text, sTo, sD), '\0');
                if (s.Length > 250) s=s.Substring(0, 250);
                s += ".docx";
                DialogResult result = MessageBox.Show("Подтвердите формирование документа Word\n\n'" + s + "'\n\nв папку:\n\n" + sP, "Форирование документа", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // The folder is created before the full path is built and saved to.
                    Lb.CreateDir(sP);
                    sP += s;
                    Lg.Log("Документ", "Документ: " + s);
                    clWord clWord = new clWord()
                    {
                        ClassSQL = clSQL,
                        SqlImageTpl = c_SQLselectTpl,
                        ProgressBarTotal = progressBarTotal,
                        ProgressBarItem = progressBarItem,
                        Path = Application.StartupPath,
                        FileName = t,
                        FooterPostFix = "[" + Application.ProductName + " " + uCbuttonUpdate1.V + "]",
                        TableBorders = WordTableBordersEn,
                        StartAfter = WordStartsEn,
                        Visible = WordVisibleEn
                    };
                    // The template file opens and the filled copy is saved under the new name in
                    // sP. An error is shown, and Word is closed either way.
                    try
                    {
                        clWord.DocumentOpen(t, true);
                        BookmarkSet(clWord, "anot", tBDocAbout.Text); BookmarkSet(clWord, "dolg", tBDocKomuDolg.Text); BookmarkSet(clWord, "io", tBDocKomuNam.Text + " " + tBDocKomuOtc.Text);
                        BookmarkSet(clWord, "iof", tBDocKomuFIO.Text); BookmarkSet(clWord, "isp", tBDocumentIsp.Text); BookmarkSet(clWord, "pdolg", tBDocumentPodpDolg.Text);
                        // The gender box picks the adjective ending "ая" when ticked and "ый"
                        // otherwise.
                        BookmarkSet(clWord, "piof", tBDocumentPodpFIO.Text); BookmarkSet(clWord, "okon", cBDocKomuFem.Checked ? "ая" : "ый"); BookmarkSet(clWord, "text", tBDocText.Text);
                        BookmarkSet(clWord, "numin", sDocumentIn); BookmarkSet(clWord, "datin", sDatIn); BookmarkSet(clWord, "num1", sDocumentOut);
                        BookmarkSet(clWord, "dat1", sDatOut); BookmarkSet(clWord, "datfull1", sDatOutFull);
                        clWord.DocumentSave(sP);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message, "Ошибка записи файла"); }
                    clWord.Close();
                }
            }
            else
            {
                MessageBox.Show("Бланк документа не найден (возможно некорректный адрес документа):\n\n'" + t + "'", "Ошибка чтения файла");
            }
        }

        /// <summary>
        /// A bookmark that fails to set is skipped, so a template missing some bookmarks is still
        /// filled and saved.
        /// </summary>
        private void BookmarkSet(clWord clWord, string sKey, string sValue)
        {
            try
            {
                clWord.Bookmark(sKey, sValue);
            }
            catch { }
        }

        /// <summary>
        /// Enabling the date picker is what lets bDocumentMake fill the incoming number and date.
        /// </summary>
        private void tBDocumentNumIn_TextChanged(object sender, EventArgs e)
        {
            dTPDocumentIn.Enabled = tBDocumentNumIn.Text.Trim().Length > 0;
        }

        /// <summary>
        /// Account name and seat are written to Acc as they are typed, and the save button is
        /// enabled.
        /// </summary>
        private void tBAccFIO_TextChanged(object sender, EventArgs e)
        {
            Acc.FIO = tBAccFIO.Text;
            bPropSave.Enabled = true;
        }

        private void tBAccSeat_TextChanged(object sender, EventArgs e)
        {
            Acc.Seat = tBAccSeat.Text;
            bPropSave.Enabled = true;
        }

        /// <summary>
        /// Imports the executor from the personal card: the name through the "I O F" pattern and
        /// the phone through a pattern naming only %TelExt%.
        /// </summary>
        private void bDocIspImport_Click(object sender, EventArgs e)
        {
            MakeIsp (tBpFIO.Text, s_IntTel, s_ExtTel, "FIO", "I O F", "%TelExt%", ", ");
        }

        /// <summary>
        /// The executor text is the formatted name, a line break, and the phone line built by
        /// MakeIspTel from both phones, the pattern and the divider.
        /// </summary>
        void MakeIsp (string sFIO, string sTelIn, string sTelOut, string sPatternFIOin = "FIO", string sPatternFIOout = "I.O.F", string sPatternTelOut = "%TelExt%, %TelInt%", string sTelDivider = ", ")
        {
            tBDocumentIsp.Text = Lb.MakeFIO(sFIO, sPatternFIOin, sPatternFIOout) + Environment.NewLine + MakeIspTel(sTelIn, sTelOut, sPatternTelOut, sTelDivider);
        }
        #endregion
    }
}
