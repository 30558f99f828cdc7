/*
 * Runs a dialog that shows a tree of dictionary entries read from a database table, lets the user
 * pick one and edit its property values, and, in edit mode, create, rename, delete, reorder or
 * re-parent entries. Before showing the form, the caller sets the SQL and log objects, the table
 * names, the item kind and the caller's identity (IP, user, domain, DNS and masks);
 * FKomuBook_Shown then loads the tree. Every SQL statement is a constant template whose %Name%
 * tokens sql_tpl and sql_tpl_tpl fill from the form's fields, so each handler first sets fields
 * such as i_Id, i_Pid, i_Sort and i_DlId and then builds its statement. The value text boxes map
 * to different property columns depending on Item ("DictBlank", "DictPodp", "DictKomu" or
 * "DictTpl"), and their TextChanged handlers keep those column fields current. Closing through the
 * select or cancel button copies the values into static Result fields that outlive the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lic;

namespace TeleStat {
    public partial class FKomuBook: Form {

        #region " Конструктор "

          Lic.Lib         Lb = new Lic.Lib();
          /// <summary>
          /// Row limit substituted for %Top% in every SELECT. init resets it to 1000 inside the
          /// constructor, so a TopCount value only takes effect when it is set after construction.
          /// </summary>
          private int     i_Top                          = 1000;
          /// <summary>
          /// List table name substituted for %Table%. Property rows live in a separate table named
          /// by s_TableProp.
          /// </summary>
          private string  s_Table                        = "DictList";

          public FKomuBook() {
            InitializeComponent();
            init();
          }

        // End Class-Constructor
        #endregion

        #region " Свойства "

          const string list_order      = " ORDER BY [sort],[aid],[kwd]";
          const string list_where      = "([aid]=0 OR [aid]=%Aid%) AND ([task] IS NULL OR [task]='' OR [task]='%Task%') AND "+
                                         "([item] IS NULL OR [item]='' OR [item]='%Item%') AND "+
                                         "[mip41]&%Mip41%=%IP41% AND [mip42]&%Mip42%=%IP42% AND "+
                                         "[mip43]&%Mip43%=%IP43% AND [mip44]&%Mip44%=%IP44% AND "+
                                         "([muser] IS NULL OR [muser]='' OR [muser]='%MUser%' OR [muser] LIKE '%<%MUser%>%' OR [muser]='%MDomain%' OR [muser] LIKE '%<%MDomain%>%') AND "+
                                         "([mdomain] IS NULL OR [mdomain]='' OR [mdomain]='%MDomain%' OR [mdomain] LIKE '%<%MDomain%>%') AND "+
                                         "([mdns] IS NULL OR [mdns]='' OR [mdns] LIKE '%%MDNS%')";
          /// <summary>
          /// Loads the entries visible to this caller, with the column names in the first returned
          /// row. Each IP octet test is row_mask &amp; (caller_octet &amp; mask_octet) =
          /// caller_octet; with the default mask 255 and caller octet 10, a row mask of 255 gives
          /// 255&amp;10=10 and matches, while 0 gives 0 and fails. muser and mdomain match when
          /// empty, equal, or when they contain the value wrapped as &lt;value&gt;. mdns matches
          /// when it ends with the caller's DNS, because the template becomes LIKE '%' followed by
          /// that DNS.
          /// </summary>
          const string list_sel      = "SELECT TOP %Top% [id],[aid],[pid],[kwd],[sort],"+
                                         "[mip41],[mip42],[mip43],[mip44],[mdomain],[mdns],[muser] "+
                                         "FROM [PhoneStat].[dbo].[%Table%] WHERE "+
                                         "([aid]=0 OR [aid]=%Aid%) AND ([task] IS NULL OR [task]='' OR [task]='%Task%') AND ([item] IS NULL OR [item]='' OR [item]='%Item%') AND "+
                                         "[mip41]&%Mip41%=%IP41% AND [mip42]&%Mip42%=%IP42% AND "+
                                         "[mip43]&%Mip43%=%IP43% AND [mip44]&%Mip44%=%IP44% AND "+
                                         "([muser] IS NULL OR [muser]='' OR [muser]='%MUser%' OR [muser] LIKE '%<%MUser%>%' OR [muser]='%MDomain%' OR [muser] LIKE '%<%MDomain%>%') AND "+
                                         "([mdomain] IS NULL OR [mdomain]='' OR [mdomain]='%MDomain%' OR [mdomain] LIKE '%<%MDomain%>%') AND "+
                                         "([mdns] IS NULL OR [mdns]='' OR [mdns] LIKE '%%MDNS%')";
          /// <summary>
          /// OUTPUT INSERTED.Id makes the insert return a result row. bListCreate therefore runs it
          /// through OpenReadClose and reads the new id from the first data row.
          /// </summary>
          const string list_ins      = "INSERT INTO [PhoneStat].[dbo].[%Table%] ([aid],[pid],[kwd],[sort],[task],[item]) OUTPUT INSERTED.Id VALUES (%Aid%,%Pid%,'%Kwd%',%Sort%,'%Task%','%Item%')";
          const string list_upd      = "UPDATE [PhoneStat].[dbo].[%Table%] SET [kwd]='%Kwd%' WHERE [id]=%Id%";
          const string list_del      = "DELETE FROM [PhoneStat].[dbo].[%Table%] WHERE [id]=%Id%";
          /// <summary>
          /// Adds 1 to the sort of every visible sibling under %Pid% with %Sort1% &lt;= sort &lt;
          /// %Sort%, opening a gap for a node that moves to a lower sort. For a non-admin,
          /// %UserAid% becomes "[aid]&gt;0 AND ", so shared rows with aid 0 keep their sort; for an
          /// admin it becomes empty.
          /// </summary>
          const string list_inc      = "UPDATE [PhoneStat].[dbo].[%Table%] SET [sort]=[sort]+1 WHERE %UserAid%[pid]=%Pid% AND [sort]>=%Sort1% AND "+
                                         "[sort]<%Sort% AND ([aid]=0 OR [aid]=%Aid%) AND ([task] IS NULL OR [task]='' OR [task]='%Task%') AND ([item] IS NULL OR [item]='' OR [item]='%Item%') AND "+
                                         "[mip41]&%Mip41%=%IP41% AND [mip42]&%Mip42%=%IP42% AND [mip43]&%Mip43%=%IP43% AND [mip44]&%Mip44%=%IP44% AND "+
                                         "([muser] IS NULL OR [muser]='' OR [muser]='%MUser%' OR [muser] LIKE '%<%MUser%>%' OR [muser]='%MDomain%' OR [muser] LIKE '%<%MDomain%>%') AND "+
                                         "([mdomain] IS NULL OR [mdomain]='' OR [mdomain]='%MDomain%' OR [mdomain] LIKE '%<%MDomain%>%') AND "+
                                         "([mdns] IS NULL OR [mdns]='' OR [mdns] LIKE '%%MDNS%')";
          /// <summary>
          /// Subtracts 1 from the sort of every visible sibling with %Sort% &lt; sort &lt;=
          /// %Sort1%, closing the gap a node leaves when it moves to a higher sort. The same
          /// %UserAid% rule applies as in list_inc.
          /// </summary>
          const string list_dec      = "UPDATE [PhoneStat].[dbo].[%Table%] SET [sort]=[sort]-1 WHERE %UserAid%[pid]=%Pid% AND [sort]>%Sort% AND "+
                                         "[sort]<=%Sort1% AND ([aid]=0 OR [aid]=%Aid%) AND ([task] IS NULL OR [task]='' OR [task]='%Task%') AND ([item] IS NULL OR [item]='' OR [item]='%Item%') AND "+
                                         "[mip41]&%Mip41%=%IP41% AND [mip42]&%Mip42%=%IP42% AND [mip43]&%Mip43%=%IP43% AND [mip44]&%Mip44%=%IP44% AND "+
                                         "([muser] IS NULL OR [muser]='' OR [muser]='%MUser%' OR [muser] LIKE '%<%MUser%>%' OR [muser]='%MDomain%' OR [muser] LIKE '%<%MDomain%>%') AND "+
                                         "([mdomain] IS NULL OR [mdomain]='' OR [mdomain]='%MDomain%' OR [mdomain] LIKE '%<%MDomain%>%') AND "+
                                         "([mdns] IS NULL OR [mdns]='' OR [mdns] LIKE '%%MDNS%')";
          const string list_dec_all  = "UPDATE [PhoneStat].[dbo].[%Table%] SET [sort]=[sort]-1 WHERE %UserAid%[pid]=%Pid% AND [sort]>%Sort% AND "+
                                         "([aid]=0 OR [aid]=%Aid%) AND ([task] IS NULL OR [task]='' OR [task]='%Task%') AND ([item] IS NULL OR [item]='' OR [item]='%Item%') AND "+
                                         "[mip41]&%Mip41%=%IP41% AND [mip42]&%Mip42%=%IP42% AND [mip43]&%Mip43%=%IP43% AND [mip44]&%Mip44%=%IP44% AND "+
                                         "([muser] IS NULL OR [muser]='' OR [muser]='%MUser%' OR [muser] LIKE '%<%MUser%>%' OR [muser]='%MDomain%' OR [muser] LIKE '%<%MDomain%>%') AND "+
                                         "([mdomain] IS NULL OR [mdomain]='' OR [mdomain]='%MDomain%' OR [mdomain] LIKE '%<%MDomain%>%') AND "+
                                         "([mdns] IS NULL OR [mdns]='' OR [mdns] LIKE '%%MDNS%')";
          /// <summary>
          /// Writes the final sort of the moved node after the shift statements have run.
          /// </summary>
          const string list_sort_upd = "UPDATE [PhoneStat].[dbo].[%Table%] SET [sort]=%Sort% WHERE [id]=%Id%";
          /// <summary>
          /// Re-parents a node and gives it a new sort in one statement; the siblings it leaves
          /// behind are not renumbered.
          /// </summary>
          const string list_parent_upd = "UPDATE [PhoneStat].[dbo].[%Table%] SET [sort]=%Sort%,[pid]=%Pid% WHERE [id]=%Id%";

          /// <summary>
          /// Property templates for the DictBlank kind. Each property row is tied to its list entry
          /// by [dlid], which equals the list row's [id].
          /// </summary>
          const string blank_sel     = "SELECT TOP %Top% [id],[Path] FROM [PhoneStat].[dbo].[%TableProp%] WHERE [dlid]=%Dlid%";
          const string blank_del     = "DELETE FROM [PhoneStat].[dbo].[%TableProp%] WHERE [dlid]=%Dlid%";
          const string blank_ins     = "INSERT INTO [PhoneStat].[dbo].[%TableProp%] ([dlid],[Path]) VALUES (%Dlid%,'%FIO%')";
          const string blank_upd     = "UPDATE [PhoneStat].[dbo].[%TableProp%] SET [Path]='%FIO%' WHERE [dlid]=%Dlid%";

          /// <summary>
          /// Property templates for DictKomu. %kFam% is filled only by sql_tpl_tpl, so insert and
          /// update statements for this kind must pass through both fill methods.
          /// </summary>
          const string komu_sel      = "SELECT TOP %Top% [id],[dpFIO],[Sex],[dpSeat],[fam] FROM [PhoneStat].[dbo].[%TableProp%] WHERE [dlid]=%Dlid%";
          const string komu_del      = "DELETE FROM [PhoneStat].[dbo].[%TableProp%] WHERE [dlid]=%Dlid%";
          const string komu_ins      = "INSERT INTO [PhoneStat].[dbo].[%TableProp%] ([dlid],[dpFIO],[Sex],[dpSeat],[fam]) VALUES (%Dlid%,'%FIO%',%Sex%,'%Seat%','%kFam%')";
          const string komu_upd      = "UPDATE [PhoneStat].[dbo].[%TableProp%] SET [dpFIO]='%FIO%',[Sex]=%Sex%,[dpSeat]='%Seat%',[fam]='%kFam%' WHERE [dlid]=%Dlid%";

          /// <summary>
          /// Property templates for DictTpl. Most of their text tokens are filled only by
          /// sql_tpl_tpl, so insert and update statements are built as sql_tpl_tpl(sql_tpl(...)).
          /// </summary>
          const string tpl_sel       = "SELECT TOP %Top% [id],[about],[text],[isp],[pfio],[pseat],[ksex],[kfio],[kseat],[kfam],[knam],[kotc] FROM [PhoneStat].[dbo].[%TableProp%] WHERE [dlid]=%Dlid%";
          const string tpl_del       = "DELETE FROM [PhoneStat].[dbo].[%TableProp%] WHERE [dlid]=%Dlid%";
          const string tpl_ins       = "INSERT INTO [PhoneStat].[dbo].[%TableProp%] ([dlid],[about],[text],[isp],[pfio],[pseat],[ksex],[kfio],[kseat],[kfam],[knam],[kotc]) VALUES (%Dlid%,'%About%','%Text%','%Isp%','%FIO%','%Seat%',%Sex%,'%kFIO%','%kSeat%','%kFam%','%kNam%','%kOtc%')";
          const string tpl_upd       = "UPDATE [PhoneStat].[dbo].[%TableProp%] SET [about]='%About%',[text]='%Text%',[isp]='%Isp%',[pfio]='%FIO%',[pseat]='%Seat%',[ksex]=%Sex%,[kfio]='%kFIO%',[kseat]='%kSeat%',[kfam]='%kFam%',[knam]='%kNam%',[kotc]='%kOtc%' WHERE [dlid]=%Dlid%";

          /// <summary>
          /// Property templates for DictPodp. Their tokens %FIO% and %Seat% are filled by sql_tpl
          /// alone.
          /// </summary>
          const string podp_sel       = "SELECT TOP %Top% [id],[fio],[seat] FROM [PhoneStat].[dbo].[%TableProp%] WHERE [dlid]=%Dlid%";
          const string podp_del       = "DELETE FROM [PhoneStat].[dbo].[%TableProp%] WHERE [dlid]=%Dlid%";
          const string podp_ins       = "INSERT INTO [PhoneStat].[dbo].[%TableProp%] ([dlid],[fio],[seat]) VALUES (%Dlid%,'%FIO%','%Seat%')";
          const string podp_upd       = "UPDATE [PhoneStat].[dbo].[%TableProp%] SET [fio]='%FIO%',[seat]='%Seat%' WHERE [dlid]=%Dlid%";

          private string         s_Task            = "";
          /// <summary>
          /// Item selects which property templates and which text-box mapping apply; it is compared
          /// against "DictBlank", "DictPodp", "DictKomu" and "DictTpl" throughout. It also filters
          /// list rows through the [item] column.
          /// </summary>
          private string         s_Item            = "";
          private string         s_Kwd             = "";
          /// <summary>
          /// Property table name substituted for %TableProp%; it must be set through TableProperty
          /// before any property statement runs.
          /// </summary>
          private string         s_TableProp       = "";

        #pragma warning disable
        /// <summary>
        /// Caller identity, stored trimmed and lower-cased by the User, Domain and DNS setters and
        /// matched against the muser, mdomain and mdns columns.
        /// </summary>
        private string         s_User            = "";
        private string         s_Domain          = "";
        private string         s_DNS             = "";
        /// <summary>
        /// Caller's IP octets. They are used both directly (%IP41%..%IP44%) and ANDed with Mask.IP
        /// (%Mip41%..%Mip44%) in the visibility filter.
        /// </summary>
        private clAccount.IpMap UserIP;
        /// <summary>
        /// Tag payload of every tree node. Id is the list row id, PId the parent row id (0 for a
        /// root), and Sort the order among siblings. Admin is the access level: only 0 lets the
        /// node be saved, deleted or moved, and values above 0 change its colour.
        /// </summary>
        private struct ListMap {
          public long Id;
          public long PId;
          public int  Sort;
          public int  Admin;
          }

          /// <summary>
          /// Mask holds the masks set by the caller; BuildStruct copies it and overwrites the copy
          /// per row with that row's masks. Mask_User holds the caller's own IP, user, domain and
          /// DNS lists, which the row masks are checked against.
          /// </summary>
          private Lic.clAccount.MaskMap Mask; 
          private Lic.clAccount.MaskMap Mask_User; 

        /// <summary>
        /// Static, so the opener can read it after the form closes: true only when the select
        /// button closed it.
        /// </summary>
        public static bool Selected = false;

          /// <summary>
          /// Column values that the value text-box handlers copy in according to Item; sql_tpl and
          /// sql_tpl_tpl read them when a property row is inserted or updated.
          /// </summary>
          private string         s_FIO             = "";
          private string         s_Seat            = "";

          private string         s_About           = "";
          private string         s_Text            = "";
          private string         s_Isp             = "";

          private string         s_kFIO            = "";
          private string         s_kSeat           = "";
          private string         s_kFam            = "";
          private string         s_kNam            = "";
          private string         s_kOtc            = "";

          /// <summary>
          /// Current contents of the ten value text boxes. ExportRes copies them to the static
          /// Result fields.
          /// </summary>
          private string         s_Res1            = "";
          private string         s_Res2            = "";
          private string         s_Res3            = "";
          private string         s_Res4            = "";
          private string         s_Res5            = "";

          private string         s_Res6            = "";
          private string         s_Res7            = "";
          private string         s_Res8            = "";
          private string         s_Res9            = "";
          private string         s_Res10           = "";
        #pragma warning restore

        private clAccount clAcc;
        public  clAccount ClassAccount {
          set { clAcc = value; }
          get { return clAcc; }
          }

        /// <summary>
        /// Static results that outlive the form. ExportRes fills them on close, and bResPaste
        /// copies them back into the text boxes, so values picked in one dialog can be pasted into
        /// a later one.
        /// </summary>
        public static string   Result1 = "";
        public static string   Result2 = "";
        public static string   Result3 = "";
        public static string   Result4 = "";
        public static string   Result5 = "";
        public static string   Result6 = "";
        public static string   Result7 = "";
        public static string   Result8 = "";
          public static string   Result9 = "";
          public static string   Result10 = "";
        private SqlClass clSQL;
        /// <summary>
        /// The SQL helper all statements run through. LoadList leaves the tree empty when it is
        /// null; the edit handlers do not check it and rely on their catch blocks.
        /// </summary>
        public  SqlClass ClassSQL {
            set { clSQL = value; }
            get { return clSQL; }
            }
          /// <summary>
          /// Shared scratch copy of a node's ListMap. TagToLM results are stored here by many
          /// methods, including GetNodeSort and the recursive tree builders, so its value after any
          /// call is only the last node touched.
          /// </summary>
          private ListMap        lm_List;
          public  static bool    CResult1 = false;
          /// <summary>
          /// Static text of the last selected node, readable after the form closes.
          /// </summary>
          public  static string  ListSelected  = "";

          /// <summary>
          /// Keys "Res1".."Res10" and "CRes1" decide which value controls are shown; the values
          /// become their captions.
          /// </summary>
          private Dictionary<string, string>          dc_TP_fields;
          private List<List<string>>                  lc_tpl_env;
          private bool b_Admin    = false;
          private bool b_Prop    = false;
          private bool b_Res1    = false;
          /// <summary>
          /// Becomes 0 or 1 in %Sex%; cBRes1 sets it for the DictKomu and DictTpl kinds.
          /// </summary>
          private bool b_Sex     = false;

          /// <summary>
          /// Sort bounds for the shift templates: list_inc uses the range [i_Sort1, i_Sort),
          /// list_dec uses (i_Sort, i_Sort1]. list_sort_upd and list_parent_upd take the final sort
          /// from i_Sort.
          /// </summary>
          private int     i_Sort          = 0;
          private int     i_Sort1         = 0;
          private long    i_Id            = 0;
          private long    i_Aid           = 0;
          private long    i_Pid           = 0;
          /// <summary>
          /// Id of the list row whose property row is read or written, substituted for %Dlid%.
          /// bListCreate resets it to 0 before the insert and sets it from the id the insert
          /// returns.
          /// </summary>
          private long    i_DlId           = 0;



          private LogClass clLog;
          /// <summary>
          /// Log target for create, rename and delete. It must be set before those actions, because
          /// they call it without a null check.
          /// </summary>
          public  LogClass ClassLog {
            set { clLog = value; }
            get { return clLog; }
            }

          /// <summary>
          /// Builds a list or property statement by passing each %Name% token and its field value
          /// to ChangeInStr. String values go through Str2SqlStr; numbers and table names go in as
          /// they are. Tokens missing from a template are simply not present, so one method serves
          /// all templates.
          /// </summary>
          private string sql_tpl(string sSql) {
          string
          s          = Lb.ChangeInStr(sSql, "%Top%",       i_Top);
          s          = Lb.ChangeInStr(s, "%Table%",     s_Table);

          s          = Lb.ChangeInStr(s, "%Task%",     clSQL.Str2SqlStr(s_Task));
          // Caller octet ANDed with the mask octet. With Mask octet 255 and caller octet 192 this
          // gives 192, the same as %IP41%. With mask 0 it gives 0, and the filter becomes row&0 =
          // caller octet, which holds only for a caller octet of 0.
          s          = Lb.ChangeInStr(s, "%Mip41%",    UserIP.IP1&Mask.IP.IP1);
          s          = Lb.ChangeInStr(s, "%Mip42%",    UserIP.IP2&Mask.IP.IP2);
          s          = Lb.ChangeInStr(s, "%Mip43%",    UserIP.IP3&Mask.IP.IP3);
          s          = Lb.ChangeInStr(s, "%Mip44%",    UserIP.IP4&Mask.IP.IP4);
          s          = Lb.ChangeInStr(s, "%IP41%",     UserIP.IP1);
          s          = Lb.ChangeInStr(s, "%IP42%",     UserIP.IP2);
          s          = Lb.ChangeInStr(s, "%IP43%",     UserIP.IP3);
          s          = Lb.ChangeInStr(s, "%IP44%",     UserIP.IP4);
          s          = Lb.ChangeInStr(s, "%Item%",     clSQL.Str2SqlStr(s_Item));
          s          = Lb.ChangeInStr(s, "%Id%",       i_Id);
          s          = Lb.ChangeInStr(s, "%Aid%",      i_Aid);
          s          = Lb.ChangeInStr(s, "%MUser%",    clSQL.Str2SqlStr(s_User));
          s          = Lb.ChangeInStr(s, "%MDomain%",  clSQL.Str2SqlStr(s_Domain));
          s          = Lb.ChangeInStr(s, "%MDNS%",     clSQL.Str2SqlStr(s_DNS));
          s          = Lb.ChangeInStr(s, "%Pid%",      i_Pid);
          s          = Lb.ChangeInStr(s, "%Kwd%",      clSQL.Str2SqlStr(s_Kwd));
          s          = Lb.ChangeInStr(s, "%Sort%",     i_Sort);
          s          = Lb.ChangeInStr(s, "%Sort1%",    i_Sort1);
          // Non-admins get an extra "[aid]>0 AND " term in the shift templates, so rows with aid 0
          // are never renumbered by them.
          s          = Lb.ChangeInStr(s, "%UserAid%",  b_Admin?"":"[aid]>0 AND ");
          s          = Lb.ChangeInStr(s, "%TableProp%",s_TableProp);
          s          = Lb.ChangeInStr(s, "%Dlid%",     i_DlId);

          s          = Lb.ChangeInStr(s, "%FIO%",      clSQL.Str2SqlStr(s_FIO));
          s          = Lb.ChangeInStr(s, "%Seat%",     clSQL.Str2SqlStr(s_Seat));
          // The checkbox state becomes an integer literal: false gives 0 and true gives 1.
          s          = Lb.ChangeInStr(s, "%Sex%",      b_Sex==false?0:1);

          return s;
          }

          /// <summary>
          /// Second fill pass for the tokens that exist only in the DictTpl templates and in
          /// %kFam%. Callers apply it to the output of sql_tpl.
          /// </summary>
          private string sql_tpl_tpl(string sSql) {
          string
          s          = Lb.ChangeInStr(sSql, "%About%",    clSQL.Str2SqlStr(s_About));
          s          = Lb.ChangeInStr(s, "%Text%",     clSQL.Str2SqlStr(s_Text));
          s          = Lb.ChangeInStr(s, "%Isp%",      clSQL.Str2SqlStr(s_Isp));

          s          = Lb.ChangeInStr(s, "%kFIO%",     clSQL.Str2SqlStr(s_kFIO));
          s          = Lb.ChangeInStr(s, "%kSeat%",    clSQL.Str2SqlStr(s_kSeat));
          s          = Lb.ChangeInStr(s, "%kFam%",     clSQL.Str2SqlStr(s_kFam));
          s          = Lb.ChangeInStr(s, "%kNam%",     clSQL.Str2SqlStr(s_kNam));
          s          = Lb.ChangeInStr(s, "%kOtc%",     clSQL.Str2SqlStr(s_kOtc));

          return s;
          }

          /// <summary>
          /// Resets the selection result, the counters, the names and the masks. It runs from the
          /// constructor, so values set through the properties afterwards are kept.
          /// </summary>
          private void init() {
          Selected     = false;
          i_Top         = 1000;
          i_Sort     = 0;
          i_Id       = 0;
          i_Aid      = 0;
          i_Pid      = 0;

          lm_List.Id    = 0;
          lm_List.PId   = 0;
          lm_List.Sort  = 0;
          lm_List.Admin = 0;

          s_Table    = "DictList";
          s_Task     = "";
          s_Item     = "";
          s_Domain   = "";
          s_User     = "";
          s_DNS      = "";
          s_Kwd      = "";

          // With every mask octet 255, %Mip4x% equals the caller's own octet. A row then matches
          // when its mask keeps all the bits the caller's octet has set; a row mask of 255 matches
          // any caller.
          Mask.IP.IP1   = 255; Mask.IP.IP2   = 255; Mask.IP.IP3   = 255; Mask.IP.IP4   = 255;
          Mask_User.IP.IP1  = 0; Mask_User.IP.IP2  = 0; Mask_User.IP.IP3  = 0; Mask_User.IP.IP4 = 0;

          // Chained assignment: all three mask lists start as null.
          Mask.Domain   = 
          Mask.User     =  
          Mask.DNS      = null;
          }

          /// <summary>
          /// Controls the %UserAid% term: admins can renumber shared rows with aid 0, others
          /// cannot.
          /// </summary>
          public bool Admin {
            set { b_Admin = value; }
            get { return b_Admin; }
            }

          /// <summary>
          /// Caller account id for the [aid] filter. FKomuBook_Shown shows the edit checkbox only
          /// when it is above 0.
          /// </summary>
          public long AId {
            set { i_Aid = value; }
            get { return i_Aid; }
            }

          public int TopCount {
            set { i_Top = value; }
            get { return i_Top; }
            }

        public string Table {
          set { s_Table = value; }
          get { return s_Table; }
          }

        public string Title {
          set { this.Text = value; }
          get { return this.Text; }
          }

        public string TableProperty {
          set { s_TableProp = value; }
          get { return s_TableProp; }
          }

          /// <summary>
          /// Hides every value control first, then shows only those whose key appears in the
          /// dictionary, using the value as caption. Unknown keys are ignored. Setting it again
          /// therefore replaces the visible set rather than adding to it.
          /// </summary>
          public Dictionary<string, string>  TablePropertyFields {
            set {
            ResUnvisible();
            dc_TP_fields = value;
            foreach(KeyValuePair<string, string> p in dc_TP_fields) {
              if(p.Key=="Res1") { lRes1.Text = p.Value; lRes1.Visible = true; tBRes1.Visible = true; }
              if(p.Key=="Res2") { lRes2.Text = p.Value; lRes2.Visible = true; tBRes2.Visible = true; }
              if(p.Key=="Res3") { lRes3.Text = p.Value; lRes3.Visible = true; tBRes3.Visible = true; }
              if(p.Key=="Res4") { lRes4.Text = p.Value; lRes4.Visible = true; tBRes4.Visible = true; }
              if(p.Key=="Res5") { lRes5.Text = p.Value; lRes5.Visible = true; tBRes5.Visible = true; }

              if(p.Key=="Res6") { lRes6.Text = p.Value; lRes6.Visible = true; tBRes6.Visible = true; }
              if(p.Key=="Res7") { lRes7.Text = p.Value; lRes7.Visible = true; tBRes7.Visible = true; }
              if(p.Key=="Res8") { lRes8.Text = p.Value; lRes8.Visible = true; tBRes8.Visible = true; }
              if(p.Key=="Res9") { lRes9.Text = p.Value; lRes9.Visible = true; tBRes9.Visible = true; }
              if(p.Key=="Res10") { lRes10.Text = p.Value; lRes10.Visible = true; tBRes10.Visible = true; }

              if(p.Key=="CRes1") { cBRes1.Text = p.Value; cBRes1.Visible = true; }
              }
            }
          get { return dc_TP_fields; }
          }

        public List<List<string>>  TemplateENV {
            set { lc_tpl_env = value; }
            get { return lc_tpl_env; }
            }

        public string Task {
          set { s_Task = value; }
          get { return s_Task; }
          }

        public string Item {
          set { s_Item = value; }
          get { return s_Item; }
          }

        /// <summary>
        /// A null value throws on Trim. The lower-cased name is also split into Mask_User.User
        /// using the same &lt; &gt; delimiters the muser LIKE clauses expect.
        /// </summary>
        public string User {
          set { s_User = value.Trim().ToLower();
          Mask_User.User      = Lic.clAccount.StringPPToList(s_User,    true, "<", ">", '|');
          }
          get { return s_User; }
          }
          
        /// <summary>
        /// The user mask list from the caller. It reaches CheckMask only through the Mask copy in
        /// BuildStruct, where each row's own list replaces it.
        /// </summary>
        public List<string> MaskUser {
          set { Mask.User      = value; }
          get { return Mask.User; }
          }
          
        public string Domain {
          set { s_Domain = value.Trim().ToLower();
          Mask_User.Domain    = Lic.clAccount.StringPPToList(s_Domain,  true, "<", ">", '|');
          }
          get { return s_Domain; }
          }

        public List<string> MaskDomain {
          set { Mask.Domain      = value; }
          get { return Mask.Domain; }
          }

        public List<string> MaskDNS {
          set { Mask.DNS      = value; }
          get { return Mask.DNS; }
          }
          
        /// <summary>
        /// Stored lower-cased and also split into Mask_User.DNS, the list CheckMask compares
        /// against each row's mdns list.
        /// </summary>
        public string DNS {
          set { s_DNS = value.Trim().ToLower();
          Mask_User.DNS       = Lic.clAccount.StringPPToList(s_DNS, 
              true,
              "<", ">", '|');
          }
          get { return s_DNS; }
          }

        /// <summary>
        /// Parses the dotted text into octets and also makes it the IP that CheckMask compares
        /// against each row's mask.
        /// </summary>
        public string IP {
            set { UserIP = clAccount.StringToIPx(value.Trim());
            Mask_User.IP     = UserIP;
            }
          get { return Lic.clAccount.IPxToString(UserIP); }
          }

        /// <summary>
        /// Same as IP but takes the parsed octets directly.
        /// </summary>
        public clAccount.IpMap IPx {
            set { UserIP = value;
            Mask_User.IP     = UserIP;
            }
          get { return UserIP; }
          }

        /// <summary>
        /// The mask ANDed with the caller's octets in the SQL visibility filter.
        /// </summary>
        public clAccount.IpMap MaskIPx {
            set { Mask.IP = value; }
          get { return Mask.IP; }
          }


        /// <summary>
        /// Hides every value label, text box and the checkbox. TablePropertyFields calls it so that
        /// only the listed fields reappear.
        /// </summary>
        private void ResUnvisible() {
            lRes1.Visible = tBRes1.Visible = lRes2.Visible = tBRes2.Visible = cBRes1.Visible = false;
            lRes3.Visible = tBRes3.Visible = lRes4.Visible = tBRes4.Visible = false;

            lRes5.Visible = tBRes5.Visible = lRes6.Visible = tBRes6.Visible = false;
            lRes7.Visible = tBRes7.Visible = lRes8.Visible = tBRes8.Visible = false;

            lRes9.Visible = tBRes9.Visible = lRes10.Visible = tBRes10.Visible = false;
            }

          /// <summary>
          /// Assigning a text box fires its TextChanged handler when the text changes, which also
          /// clears the Item-specific column field (for example s_FIO). The outer assignment then
          /// stores "" in s_Res. cBRes1's check state is left as it is; only b_Res1 is reset.
          /// </summary>
          private void ClearRes() {
            s_Res1 = tBRes1.Text = "";
            s_Res2 = tBRes2.Text = "";
            s_Res3 = tBRes3.Text = "";
            s_Res4 = tBRes4.Text = "";
            s_Res5 = tBRes5.Text = "";

            s_Res6 = tBRes6.Text = "";
            s_Res7 = tBRes7.Text = "";
            s_Res8 = tBRes8.Text = "";
            s_Res9 = tBRes9.Text = "";
            s_Res10 = tBRes10.Text = "";
            b_Res1 = false;
            }

          /// <summary>
          /// On cancel, the fields are cleared first, so every Result becomes "" and CResult1
          /// becomes false. On select, the current values are published.
          /// </summary>
          private void ExportRes(bool bExport) {
            if(!bExport) ClearRes();
            Result1 = s_Res1;
            Result2 = s_Res2;
            Result3 = s_Res3;
            Result4 = s_Res4;
            Result5 = s_Res5;

            Result6 = s_Res6;
            Result7 = s_Res7;
            Result8 = s_Res8;
            Result9 = s_Res9;
            Result10 = s_Res10;

            CResult1 = b_Res1;
          }

          /// <summary>
          /// Publishes empty results and closes with Selected false.
          /// </summary>
          private void bCancel_Click(object sender, EventArgs e) {
          Selected    = false;
          ExportRes(Selected);
          Close();
          }

          /// <summary>
          /// Publishes the current values and closes with Selected true.
          /// </summary>
          private void bSelect_Click(object sender, EventArgs e) {
          Selected    = true;
          ExportRes(Selected);
          Close();
          }

          /// <summary>
          /// Loading happens here rather than in the constructor, so the table, item, identity and
          /// mask properties the caller sets before showing are already in place. Buttons start
          /// disabled until a node is selected.
          /// </summary>
          private void FKomuBook_Shown(object sender, EventArgs e) {
          cBEdit.Visible   = i_Aid>0;
          b_Prop = false;
          ListButtonsEn(false);
          LoadList();
          DropListColor();
          }

          /// <summary>
          /// Rebuilds the tree from the database. When lid is non-zero, the node with that id is
          /// selected again and drawn dark red, which lets the move and edit handlers keep their
          /// node in view after a reload.
          /// </summary>
          void LoadList(bool bExpandList = false, long lid = 0) {
          tVList.Nodes.Clear();
          if(clSQL!=null) {
            string
            s        = sql_tpl(list_sel+list_order);
            List<List<string>>
            aDSP     = clSQL.OpenReadClose(s, true);
            int
            i        = aDSP.Count;
            if(i>1) {
              // Row 0 of the result holds the column names, so a count above 1 means at least one
              // data row.
              BuildStruct(aDSP, "kwd", "id", "aid", "pid", "sort", lid);
              if(bExpandList) tVList.ExpandAll();
              else            tVList.CollapseAll();
              }
            }
          }

          /// <summary>
          /// Builds the root level from rows whose parent id is 0 and lets AddChildToStruct attach
          /// their descendants. Column positions are found by name in the header row; a name that
          /// is absent leaves its index at 0, the first column. Rows with an empty keyword, or that
          /// fail to convert, are skipped together with their subtree, and rows whose parent is not
          /// in the result never appear.
          /// </summary>
          void BuildStruct(List<List<string>> alDict, string sFieldKey  = "kwd",    string sFieldId   = "id",      string sFieldAId = "aid",
                          string sFieldPId = "pid",  string sFieldSort = "sort", long lid = 0) {
          String        sKey;
          int           iField_KWD    = 0,  iKey, iKeyCount  = 0;
          int           iField_ID     = 0;
          int           iField_AId    = 0;
          int           iField_PId    = 0;
          int           iField_Sort   = 0;
          int                    iField_MIP1   = 0;
          int                    iField_MIP2   = 0;
          int                    iField_MIP3   = 0;
          int                    iField_MIP4   = 0;
          int                    iField_Dom    = 0;
          int                    iField_DNS    = 0;
          int                    iField_Usr    = 0;
          
          Int64                  Id,   ParentId, ParentAId;
          TreeNode      Node;
          // Each row's masks go into this copy, so the field keeps the masks the caller set.
          Lic.clAccount.MaskMap  Mask = this.Mask;

          if(alDict.Count>1) {
            tVList.Nodes.Clear();

            // Works on a copy of the rows, so the caller's list is left as it is.
            List<List<string>>
            alSrcList = Lb.CopyListList(alDict);

            for(iKey=0; iKey<alSrcList[0].Count; iKey++) {
              if(alSrcList[0][iKey] == sFieldKey)  iField_KWD    = iKey;
              if(alSrcList[0][iKey] == sFieldId)   iField_ID     = iKey;
              if(alSrcList[0][iKey] == sFieldAId)  iField_AId    = iKey;
              if(alSrcList[0][iKey] == sFieldPId)  iField_PId    = iKey;
              if(alSrcList[0][iKey] == sFieldSort) iField_Sort   = iKey;
              if(alSrcList[0][iKey] == "mip41")    iField_MIP1   = iKey;
              if(alSrcList[0][iKey] == "mip42")    iField_MIP2   = iKey;
              if(alSrcList[0][iKey] == "mip43")    iField_MIP3   = iKey;
              if(alSrcList[0][iKey] == "mip44")    iField_MIP4   = iKey;
              if(alSrcList[0][iKey] == "mdomain")  iField_Dom    = iKey;
              if(alSrcList[0][iKey] == "mdns")     iField_DNS    = iKey;
              if(alSrcList[0][iKey] == "muser")    iField_Usr    = iKey;
              }  

            if((iField_ID<0) || (iField_AId<0) || (iField_PId<0) || (iField_KWD<0)) return;

            // Starts at 1 to skip the header row.
            for(iKey=1; iKey<alSrcList.Count; iKey++) {
              try {
              sKey = alSrcList[iKey][iField_KWD];
              if(sKey.Length==0) continue;

              ParentId = Convert.ToInt64(alSrcList[iKey][iField_PId]);
              // Non-root rows are left for AddChildToStruct, which finds them by parent id.
              if(ParentId==0) {
              Id          = Convert.ToInt64(alSrcList[iKey][iField_ID]);
              ParentId    = Convert.ToInt64(alSrcList[iKey][iField_PId]);
              ParentAId   = Convert.ToInt64(alSrcList[iKey][iField_AId]);
              iKeyCount   = Convert.ToInt32(alSrcList[iKey][iField_Sort]);
              Mask.IP.IP1 = Convert.ToInt32(alSrcList[iKey][iField_MIP1]);
              Mask.IP.IP2 = Convert.ToInt32(alSrcList[iKey][iField_MIP2]);
              Mask.IP.IP3 = Convert.ToInt32(alSrcList[iKey][iField_MIP3]);
              Mask.IP.IP4 = Convert.ToInt32(alSrcList[iKey][iField_MIP4]);
              Mask.DNS    = clAccount.StringPPToList(alSrcList[iKey][iField_DNS], true, "<", ">", '|');
              Mask.Domain = clAccount.StringPPToList(alSrcList[iKey][iField_Dom], true, "<", ">", '|');
              Mask.User   = clAccount.StringPPToList(alSrcList[iKey][iField_Usr], true, "<", ">", '|');
              Node        = tVList.Nodes.Add(sKey);

              lm_List.Id    = Id;
              lm_List.PId   = ParentId;
              lm_List.Sort  = iKeyCount;
              // Rows owned by an account (aid > 0) get level 0 and are editable. Shared rows with
              // aid 0 get whatever CheckMask returns for that row's masks against the caller's
              // identity.
              lm_List.Admin = ParentAId>0 ? 0 : Lic.clAccount.CheckMask(Mask, Mask_User);
              
              // Tag receives a boxed copy of the struct, so reusing lm_List for later rows does
              // not change this node's data.
              Node.Tag    = lm_List;
              // Assigning SelectedNode raises AfterSelect, which recolours the tree and reloads
              // the value fields. The dark-red colour is therefore set after that handler has run.
              if(Id == lid) {
                tVList.SelectedNode = Node;
                tVList.SelectedNode.ForeColor = Color.DarkRed;
                }
              else Node.ForeColor = ColorDef(lm_List.Admin);

              // Depth-first: each root's whole subtree is attached before the next root row is
              // read.
              AddChildToStruct(alSrcList, Node, Id, iField_ID,  iField_AId,  iField_PId, 
              iField_KWD, iField_Sort,
              iField_MIP1, iField_MIP2, iField_MIP3, iField_MIP4, iField_Dom, iField_DNS, iField_Usr, 
              lid);
              }
              }
              catch {}
              }
            }
          }

          /// <summary>
          /// Scans every row for those whose parent id equals ParentId, adds each as a child of
          /// ParentNode and recurses into it. Each level rescans the full list, so the cost grows
          /// with rows times nodes. A row that names itself as its own parent would recurse until
          /// the stack overflows.
          /// </summary>
          void AddChildToStruct(List<List<string>> alDict,     TreeNode ParentNode, Int64 ParentId, 
                                        int nid, int naid, int npid,   int nkwd,    int nsort,
                                        int nmip1, int nmip2, int nmip3, int nmip4,
                                        int nmdomain, int nmdns, int nmuser, long lid) {
          Int64         Id,   PId,  ParentAId;
          int           iKeyCount;
          TreeNode      Node;
          string        sKey;
          // Local copy of the masks, overwritten per row, so the field set by the caller stays
          // unchanged.
          Lic.clAccount.MaskMap Mask = this.Mask;

          for(int iKey = 1; iKey<alDict.Count; iKey++) {
            try {
            PId = Convert.ToInt64(alDict[iKey][npid]);
            // Rows are attached in the list's ORDER BY [sort] order, which becomes the sibling
            // order in the tree.
            if(PId != ParentId) continue;

            sKey = alDict[iKey][nkwd];
            if(sKey.Length==0) continue;

            Id          = Convert.ToInt64(alDict[iKey][nid]);
            ParentAId   = Convert.ToInt64(alDict[iKey][naid]);
            PId         = Convert.ToInt64(alDict[iKey][npid]);
            iKeyCount   = Convert.ToInt32(alDict[iKey][nsort]);
            Mask.IP.IP1 = Convert.ToInt32(alDict[iKey][nmip1]);
            Mask.IP.IP2 = Convert.ToInt32(alDict[iKey][nmip2]);
            Mask.IP.IP3 = Convert.ToInt32(alDict[iKey][nmip3]);
            Mask.IP.IP4 = Convert.ToInt32(alDict[iKey][nmip4]);
            Mask.DNS    = clAccount.StringPPToList(alDict[iKey][nmdns], true, "<", ">", '|');
            Mask.Domain = clAccount.StringPPToList(alDict[iKey][nmdomain], true, "<", ">", '|');
            Mask.User   = clAccount.StringPPToList(alDict[iKey][nmuser], true, "<", ">", '|');

            // Nodes.Add returns the new index, which is used to get the added node back.
            Node        = ParentNode.Nodes[ParentNode.Nodes.Add(new TreeNode(sKey))];

            lm_List.Id    = Id;
            lm_List.PId   = PId;
            lm_List.Sort  = iKeyCount;
            lm_List.Admin = ParentAId>0 ? 0 : Lic.clAccount.CheckMask(Mask, Mask_User);
              
            Node.Tag      = lm_List;
            if(Id == lid) {
                tVList.SelectedNode = Node;
                tVList.SelectedNode.ForeColor = Color.DarkRed;
                }
              else Node.ForeColor = ColorDef(lm_List.Admin);

            // Recursion carries lid down, so a selected node at any depth is found.
            AddChildToStruct(alDict, Node, Id, nid, naid, npid, nkwd, nsort, nmip1, nmip2, nmip3, nmip4, nmdomain, nmdns, nmuser, lid);
            }
            catch {}
            }
          }

        /// <summary>
        /// Create is enabled only when edit mode is on, the caller passed true, and the text box is
        /// not blank.
        /// </summary>
        void ListButtonsEn(bool bEnable) {
            bool b = bEnable && cBEdit.Checked;
            bListCreate.Enabled   = tBList.Text.Trim().Length>0?b:false;
            bListDelete.Enabled   = tVList.SelectedNode!=null?b:false;
            // Delete and Save end up mirroring Create's state, and only while a node is selected.
            // Renaming or deleting therefore also needs a non-blank text box.
            bListDelete.Enabled = bListSave.Enabled = tVList.SelectedNode!=null?bListCreate.Enabled:false;
          }

        private void bListUpdate_Click(object sender, EventArgs e) {
            LoadList();
        }

        /// <summary>
        /// Enables the move buttons for the node's position. All four stay disabled when edit mode
        /// is off, when the node's level is above 0, or when anything throws (for example a null
        /// node).
        /// </summary>
        void CheckNodeIndex(TreeNode Node) {
            int     iICnt;
            int     iSF, iSP, iSN, iSL;
            int     iSW;

            bListUp.Enabled =
            bListDown.Enabled =
            bListUpLeft.Enabled =
            bListDownRight.Enabled = false;

            if(!cBEdit.Checked) return;

            iICnt = 0;
            try {
            iSW = iSF = iSP = iSN = iSL =0;

            // Only the node's own sort is needed here; the neighbour values are ignored.
            iSW = GetNodeSort(Node, ref iSF, ref iSP, ref iSN, ref iSL);
            // Counts the node and all its siblings regardless of level, so Down is enabled
            // whenever a later sibling exists.
            iICnt = GetNodeAvailableCount(Node, false, false);
            int n = Node.Index;

            lm_List = TagToLM(Node);
            // Up needs a previous sibling and a sort above 0. Down needs a later sibling. UpLeft
            // needs a parent, and DownRight needs a previous sibling to become the new parent.
            if(lm_List.Admin==0) {
              if(Node.Parent!=null)    bListUpLeft.Enabled = true;
              if(iICnt>0) {
                if(n>0 && iSW>0) bListUp.Enabled    = true;
                if(n<iICnt-1) bListDown.Enabled = true;
                }
              if(n>0) bListDownRight.Enabled    = true;
              }
            }
            catch {}
          }

        /// <summary>
        /// Colour by access level: above 1 dark blue, 1 dark green, 0 or below black.
        /// </summary>
        System.Drawing.Color ColorDef(int iAdmin) {
            if(iAdmin>1) return Color.DarkBlue;
            if(iAdmin>0) return Color.DarkGreen;
              return Color.Black;
            }

        /// <summary>
        /// Repaints a node and its subtree from the levels stored in their tags, clearing any
        /// dark-red selection mark.
        /// </summary>
        void DropListColorRecursive(TreeNode treeNode) {
            lm_List    = TagToLM(treeNode);
            treeNode.ForeColor = ColorDef(lm_List.Admin);
            foreach(TreeNode tn in treeNode.Nodes) {
              DropListColorRecursive(tn);
              }
            }

        void DropListColor() {
            //each root node will get processed (including, recursively, all of their child nodes)
            foreach (TreeNode tn in tVList.Nodes) {
              DropListColorRecursive(tn);
              }
            }

        /// <summary>
        /// Swaps the selected node with its next sibling by sort. Example with siblings A0, B1, C2
        /// and B selected: the next sort is 2, so list_dec lowers every sort in (1, 2], making C 1,
        /// and then B gets 2, giving A0 C1 B2. The button is enabled only when a next sibling
        /// exists, so the next sort is not -1.
        /// </summary>
        private void bListDown_Click(object sender, EventArgs e) {
            try {
            int                 iSF=0, iSP=0, iSN=0, iSL=0;
            TreeNode            Node  = tVList.SelectedNode;
            lm_List             = TagToLM(Node);
            i_Pid               = lm_List.PId;

            int iOSrt=GetNodeSort(Node, ref iSF, ref iSP, ref iSN, ref iSL);
            i_Sort=iOSrt;

            i_Sort1=iSN;
            string s;
            // When the next sibling has the same sort, the siblings after it move one place down
            // and the node takes the sort after that sibling's.
            if(i_Sort1==iOSrt) {
              // Example with siblings A0, B1, C1, D2 and B selected: the next sort equals B's, so
              // list_inc raises every sort in [2, MaxValue) and D becomes 3. Then B gets 2, giving
              // A0 C1 B2 D3.
              i_Sort1=++iSN;
              i_Sort=int.MaxValue;
              s            = sql_tpl(list_inc);
              }
            else s         = sql_tpl(list_dec);
            // The shift must run before the node's own sort is written; otherwise the node itself
            // would fall inside the shifted range.
            clSQL.OpenExecClose(s);

            // iSN now holds the target sort, incremented in the equal-sort branch.
            i_Sort=iSN;
            i_Id=lm_List.Id;
            s            = sql_tpl(list_sort_upd);
            clSQL.OpenExecClose(s);
            LoadList(true, lm_List.Id);
            CheckNodeIndex(tVList.SelectedNode);
            }
            catch {}
            }

        /// <summary>
        /// Swaps the selected node with its previous sibling. Example with A0, B1, C2 and C
        /// selected: list_inc raises every sort in [1, 2), making B 2, and then C gets 1, giving A0
        /// C1 B2. If B and C both have sort 1, the range becomes [1, 2), which also lifts C to 2
        /// until list_sort_upd sets it back to 1.
        /// </summary>
        private void bListUp_Click(object sender, EventArgs e) {
            try {
            int                 iSF=0, iSP=0, iSN=0, iSL=0;
            TreeNode            Node    = tVList.SelectedNode;
            lm_List             = TagToLM(Node);
            i_Pid               = lm_List.PId;
            int iOSrt=GetNodeSort(Node, ref iSF, ref iSP, ref iSN, ref iSL);
            i_Sort=iOSrt;

            int iSort=iSP;
            // When the previous sibling has the same sort, the range is widened by one so that
            // sibling is still shifted.
            if(iSort==iOSrt) i_Sort++;
            i_Sort1=iSort;
            // Siblings are shifted first; the selected node's sort is written afterwards.
            string s            = sql_tpl(list_inc);
            clSQL.OpenExecClose(s);


            // The node takes the previous sibling's former sort.
            i_Sort=iSort;
            i_Id=lm_List.Id;
            s            = sql_tpl(list_sort_upd);
            clSQL.OpenExecClose(s);
            LoadList(true, lm_List.Id);
            CheckNodeIndex(tVList.SelectedNode);
            }
            catch {}
            }

        /// <summary>
        /// Moves the selected node out one level, next to its parent. It takes the grandparent as
        /// its parent and a sort just past the parent's level. Nothing happens for a root node
        /// other than the reload.
        /// </summary>
        private void bListUpLeft_Click(object sender, EventArgs e) {
            try {
            int                 iSF=0, iSP=0, iSN=0, iSL=0;
            TreeNode            Node    = tVList.SelectedNode;
            lm_List             = TagToLM(Node);
            i_Id               = lm_List.Id;

            TreeNode PNode            =  Node.Parent;
            if(PNode!=null) {
            int iOSrt=GetNodeSort(PNode, ref iSF, ref iSP, ref iSN, ref iSL);

            ListMap lmp         = (ListMap)PNode.Tag;
            i_Pid     =  lmp.PId;
            // The larger of the parent's sort and the last later sibling's sort, plus 1. Parent 3
            // with a last later sibling at 5 gives 6; a parent with no later sibling has iSL -1,
            // so 3 gives 4.
            i_Sort                 = (iOSrt<=iSL ? iSL : iOSrt) + 1;
            string s            = sql_tpl(list_parent_upd);
            clSQL.OpenExecClose(s);
            }

            LoadList(true, i_Id);
            CheckNodeIndex(tVList.SelectedNode);
            }
            catch {}
            }

        /// <summary>
        /// Moves the selected node into its previous sibling, as that sibling's last child. A first
        /// node has no previous sibling, so no SQL runs and the tree is only reloaded.
        /// </summary>
        private void bListDownRight_Click(object sender, EventArgs e) {
            try {
            TreeNode            Node    = tVList.SelectedNode;
            lm_List             = TagToLM(Node);
            i_Id                   = lm_List.Id;
            i_Pid                   = 0;

            TreeNode PNode    =  Node.PrevNode;

            if(PNode!=null) {
            ListMap lmp         = (ListMap)PNode.Tag;
            i_Pid     =  lmp.Id;
            i_Sort                 = 0;
            if(PNode.Nodes.Count>0) {
              int iSF=0, iSP=0, iSN=0, iSL=0;
              int iOSrt=GetNodeSort(PNode.Nodes[0], ref iSF, ref iSP, ref iSN, ref iSL);
              // GetNodeSort on the first child returns that child's sort plus the last later
              // child's sort. Children 0..4 give 5; a single child with sort 2 has iSL -1 and
              // gives 3.
              i_Sort             = (iOSrt<=iSL ? iSL : iOSrt) + 1;
            
              }
            string s            = sql_tpl(list_parent_upd);
            clSQL.OpenExecClose(s);
            }

            LoadList(true, i_Id);
            CheckNodeIndex(tVList.SelectedNode);
            }
            catch {}
            }

        /// <summary>
        /// Returns the node's sort, or -1 for a null node. The ref values are the first and last
        /// sibling sorts and the nearest previous and next sibling sorts, each -1 when no such
        /// sibling exists. For siblings 0, 1, 2, 3 with node 2: First 0, Prev 1, Next 3, Last 3. It
        /// also overwrites lm_List.
        /// </summary>
        int GetNodeSort(TreeNode Node, 
          ref int SortFirst, ref int SortPrev, ref int SortNext, ref int SortLast) {
            int Sort        = -1;
            SortFirst       = 
            SortPrev        = 
            SortNext        = 
            SortLast        = -1;
            try {
            TreeNode N      = Node;

            if(Node != null) {
              lm_List   = TagToLM(Node);
              Sort      = lm_List.Sort;

              // Walks backwards: the first sibling met is the nearest previous one, and the last
              // one met is the first in the level.
              N         = Node.PrevNode;
              while(N!=null) {
              ListMap lm  = (ListMap)N.Tag;
              if(SortPrev==-1) SortPrev  = lm.Sort;
              SortFirst = lm.Sort;
              N         = N.PrevNode;
              }
              // Walks forwards in the same way for the next and last sibling sorts.
              N         = Node.NextNode;
              while(N!=null) {
              ListMap lm  = (ListMap)N.Tag;
              if(SortNext==-1) SortNext  = lm.Sort;
              SortLast  = lm.Sort;
              N         = N.NextNode;
              }
            }
            }
            catch {}
            return Sort;
            }

        /// <summary>
        /// Counts the node and its siblings. With AvailableOnly, only those at level 0 are counted.
        /// With ChildNodesEn, the node's children are counted instead, but when it has no children
        /// its own level is counted. A null node throws inside the try and yields 0.
        /// </summary>
        int GetNodeAvailableCount(TreeNode Node, bool ChildNodesEn = false, bool AvailableOnly = true) {
            int  Count  = 0;
            try {
            TreeNode N;
            TreeNode PN = Node;
            // PN only changes when children exist, so the null test below never fails for a
            // non-null node.
            if(ChildNodesEn && Node.Nodes.Count>0) PN     = Node.Nodes[0];
            if(!ChildNodesEn || (ChildNodesEn && PN!=null)) {
              N  = PN;
              lm_List   = TagToLM(PN);
              if(!AvailableOnly || lm_List.Admin==0) Count++;

              PN  = N.PrevNode;
              while(PN!=null) {
                  ListMap lm  = (ListMap)PN.Tag;
                  if(!AvailableOnly || lm.Admin==0) Count++;
                  PN  = PN.PrevNode;
                  }
              PN  = N.NextNode;
              while(PN!=null) {
                  ListMap lm  = (ListMap)PN.Tag;
                  if(!AvailableOnly || lm.Admin==0) Count++;
                  PN  = PN.NextNode;
                  }
              }
            }
            catch {}
          return Count;
          }

        int GetNodeAvailableIndex(TreeNode Node, bool AvailableOnly = true) {
            int  Index   = Node.Index;
            try {
            TreeNode N;
            TreeNode PN = Node;
            if(PN!=null) {
              N  = PN;
              PN  = N.PrevNode;
              
              while(PN!=null) {
                  lm_List  = TagToLM(PN);
                  if(AvailableOnly && lm_List.Admin>0) Index--;
                  PN  = PN.PrevNode;
                  }
              }
            }
            catch {}
          return Index;
          }

        void bListCollapseAll_Click(object sender, EventArgs e) {
            tVList.CollapseAll();
            }

        void bListExpandAll_Click(object sender, EventArgs e) {
            tVList.ExpandAll();
            }

        /// <summary>
        /// Re-evaluates Create, Save and Delete as the keyword text changes.
        /// </summary>
        void tBList_TextChanged(object sender, EventArgs e) {
            ListButtonsEn(true);
            }

        /// <summary>
        /// Renames the selected entry and writes its property row from the current value fields.
        /// The property values come from the fields set by the value text-box handlers, so what is
        /// on screen is what gets saved. Only entries of access level 0 are changed.
        /// </summary>
        void bListSave_Click(object sender, EventArgs e) {
            ListButtonsEn(false);
            // Re-checks the level, because a node selected before edit mode was switched on may
            // not be editable.
            if(tVList.SelectedNode!=null && TagToLM(tVList.SelectedNode).Admin==0) {
              try{
                s_Kwd = tBList.Text;
                DialogResult  result1 = MessageBox.Show("Подтвердите операцию изменения записи\n\n"+
                                          tVList.SelectedNode.FullPath+"\n\n"+
                                          "на\n\n"+s_Kwd, "Изменение записи", MessageBoxButtons.YesNo);
                // SelectedNode is checked again because the modal box gives the tree time to
                // change.
                if(result1 == DialogResult.Yes && tVList.SelectedNode!=null) {
                  lm_List     = TagToLM(tVList.SelectedNode);
                  i_Id        = lm_List.Id;

                  clLog.Log("Справочник - изменение записи: '"+tVList.SelectedNode.FullPath+"' на '"+s_Kwd+"'");
                  string s            = sql_tpl(list_upd);
                  clSQL.OpenExecClose(s);

                  // The property row shares the list row's id through dlid. This only updates an
                  // existing row; it does not create one.
                  i_DlId       = i_Id;
                  if(s_Item=="DictBlank") s    = sql_tpl_tpl(sql_tpl(blank_upd));
                  if(s_Item=="DictPodp")  s    = sql_tpl_tpl(sql_tpl(podp_upd));
                  if(s_Item=="DictKomu")  s    = sql_tpl_tpl(sql_tpl(komu_upd));
                  if(s_Item=="DictTpl")   s    = sql_tpl_tpl(sql_tpl(tpl_upd));
                  clSQL.OpenExecClose(s);
                  // Reloads with every node expanded and nothing re-selected.
                  LoadList(true, 0);
                  }
                }
              catch {}
              }
           }

        /// <summary>
        /// Adds a new entry. With nothing selected, or a root node selected, it goes to the root
        /// level with sort equal to the count of editable root nodes (0 in an empty tree); with a
        /// child selected it goes under the same parent, right after the selection.
        /// </summary>
        void bListCreate_Click(object sender, EventArgs e) {
            try{
            s_Kwd = tBList.Text;
            DialogResult  result1 = MessageBox.Show("Подтвердите операцию создания записи '"+s_Kwd+"'", "Создание записи", MessageBoxButtons.YesNo);
            if(result1 == DialogResult.Yes) {
              i_Pid     =  0;
              // The root sort is the count of editable root nodes: roots at levels 0, 0 and 1 give
              // 2, and an empty tree gives 0. Existing sorts are not shifted.
              i_Sort    = tVList.Nodes.Count>0 ? GetNodeAvailableCount(tVList.Nodes[0], false, true) : 0;
              if(tVList.SelectedNode!=null) {
              if(tVList.SelectedNode.Parent!=null) {
              lm_List     =  TagToLM(tVList.SelectedNode.Parent);
              i_Pid       =  lm_List.Id;
              // Under a parent, the new row takes the sort just after the selected node's
              // position; the siblings already there keep their sorts.
              i_Sort      =  tVList.SelectedNode.Index+1;
              }}
              // Reset so that a failed insert, which returns no row, leaves it 0 and skips the
              // property insert.
              i_DlId        =  0;
              string s            = sql_tpl(list_ins);
              List<List<string>>
              aDSP     = clSQL.OpenReadClose(s, true);
              int
              i        = aDSP.Count;
              // The id comes from the OUTPUT clause's result row; the header row is row 0.
              if(i>1) i_DlId = Convert.ToInt64(aDSP[1][0]);

              if(i_DlId>0) {
              // The property row is created with the values currently in the column fields, so any
              // text already in the value boxes goes into the new entry.
              if(s_Item=="DictBlank") s    = sql_tpl(blank_ins);
              if(s_Item=="DictPodp")  s    = sql_tpl(podp_ins);
              if(s_Item=="DictKomu")  s    = sql_tpl_tpl(sql_tpl(komu_ins));
              if(s_Item=="DictTpl")   s    = sql_tpl_tpl(sql_tpl(tpl_ins));
              clSQL.OpenExecClose(s);
              }

              clLog.Log(String.Format("Справочник {0} - создание записи: {1}", s_Item, s_Kwd));

              LoadList(true, 0);
              }
            }
            catch {}
            }

      /// <summary>
      /// Deletes the selected list row and then its property row. Child rows are not touched here;
      /// they only vanish from the tree because their parent is no longer loaded. Only entries of
      /// access level 0 are deleted.
      /// </summary>
      void bListDelete_Click(object sender, EventArgs e) {
            ListButtonsEn(false);
            // As in save, only level-0 nodes are deleted.
            if(tVList.SelectedNode!=null && TagToLM(tVList.SelectedNode).Admin==0) {
              try{
                DialogResult  result1 = MessageBox.Show("Подтвердите операцию удаления записи '"+tVList.SelectedNode.Text+"'", "Удаление записи", MessageBoxButtons.YesNo);
                if(result1 == DialogResult.Yes && tVList.SelectedNode!=null) {
                  lm_List  = TagToLM(tVList.SelectedNode);
                  i_Id      = lm_List.Id;

                  clLog.Log("Справочник - удаление записи: "+tVList.SelectedNode.FullPath+tVList.SelectedNode.Text);
                  string s            = sql_tpl(list_del);
                  clSQL.OpenExecClose(s);

                  // The property row is removed by the same id the list row had.
                  i_DlId       = i_Id;
                  if(s_Item=="DictBlank") s    = sql_tpl(blank_del);
                  if(s_Item=="DictPodp")  s    = sql_tpl(podp_del);
                  if(s_Item=="DictKomu")  s    = sql_tpl(komu_del);
                  if(s_Item=="DictTpl")   s    = sql_tpl(tpl_del);
                  clSQL.OpenExecClose(s);

                  LoadList(true, 0);
                  }
                }
              catch {}
              }
          }

        /// <summary>
        /// Toggling edit mode re-evaluates the Create, Save and Delete buttons.
        /// </summary>
        void cBEdit_CheckedChanged(object sender, EventArgs e) {
            ListButtonsEn(true);
          }

        /// <summary>
        /// Loads the property row of the chosen node into the value controls and sets the button
        /// states. If anything throws (for example a missing SQL helper), b stays false and the
        /// edit buttons end up disabled.
        /// </summary>
        void tVList_AfterSelect(object sender, TreeViewEventArgs e) {
            bool b = false;
            try{
            DropListColor();
            // Clears the previous node's values first, so a node without a property row shows
            // empty fields.
            ClearRes();

            TreeNode    Node        = tVList.SelectedNode;
            CheckNodeIndex(Node);
            // Setting tBList fires its TextChanged handler, which already re-evaluates the
            // buttons; the final ListButtonsEn call then applies b.
            ListSelected = tBList.Text = Node.Text;  
            lm_List       = TagToLM(Node);
            i_DlId      = lm_List.Id;

            string s;
            List<List<string>> aDSP;
            int i;

            if(s_Item=="DictTpl") {
            s           = sql_tpl(tpl_sel);
            aDSP        = clSQL.OpenReadClose(s, true);
            i = aDSP.Count;
            if(i>1) {
              // Each text assignment fires its TextChanged handler, which copies the loaded value
              // into the column field that save uses. Convert.ToBoolean on text accepts only
              // true/false; other text throws and is caught.
              b_Res1 = cBRes1.Checked   = Convert.ToBoolean(clSQL.RowValueLL(aDSP, "ksex"));
              s_Res1 = tBRes1.Text = clSQL.RowValueLL(aDSP, "kfio");
              s_Res2 = tBRes2.Text = clSQL.RowValueLL(aDSP, "kfam");
              s_Res3 = tBRes3.Text = clSQL.RowValueLL(aDSP, "knam");
              s_Res4 = tBRes4.Text = clSQL.RowValueLL(aDSP, "kotc");
              s_Res5 = tBRes5.Text = clSQL.RowValueLL(aDSP, "kseat");

              s_Res6 = tBRes6.Text = clSQL.RowValueLL(aDSP, "about");
              s_Res7 = tBRes7.Text = clSQL.RowValueLL(aDSP, "text");
              s_Res8 = tBRes8.Text = clSQL.RowValueLL(aDSP, "pseat");
              s_Res9 = tBRes9.Text = clSQL.RowValueLL(aDSP, "pfio");
              s_Res10 = tBRes10.Text = clSQL.RowValueLL(aDSP, "isp");
              }
            else ClearRes();
            }

            if(s_Item=="DictBlank") {
            s           = sql_tpl(blank_sel);
            aDSP        = clSQL.OpenReadClose(s, true);
            i = aDSP.Count;
            if(i>1) {
              s_Res1 = tBRes1.Text       = clSQL.RowValueLL(aDSP, "Path");
              }
            else ClearRes();
            }

            if(s_Item=="DictKomu") {
            s           = sql_tpl(komu_sel);
            aDSP        = clSQL.OpenReadClose(s, true);
            i = aDSP.Count;
            if(i>1) {
              s_Res1 = tBRes1.Text   = clSQL.RowValueLL(aDSP, "dpFIO");
              s_Res2 = tBRes2.Text   = clSQL.RowValueLL(aDSP, "dpSeat");
              s_Res3 = tBRes3.Text  = clSQL.RowValueLL(aDSP, "fam");
              b_Res1 = cBRes1.Checked   = Convert.ToBoolean(clSQL.RowValueLL(aDSP, "Sex"));
              }
            else ClearRes();
            }

            if(s_Item=="DictPodp") {
            s           = sql_tpl(podp_sel);
            aDSP        = clSQL.OpenReadClose(s, true);
            i = aDSP.Count;
            if(i>1) {
              s_Res1 = tBRes1.Text   = clSQL.RowValueLL(aDSP, "fio");
              s_Res2 = tBRes2.Text   = clSQL.RowValueLL(aDSP, "seat");
              }
            else ClearRes();
            }

            b = true;
            }
            catch {}

            // Buttons are enabled only if the whole load succeeded.
            ListButtonsEn(b);
            }

          /// <summary>
          /// Copies the static results of the last closed dialog back into the controls. The
          /// TextChanged and CheckedChanged handlers then update the column fields, so a following
          /// save writes the pasted values.
          /// </summary>
          private void bResPaste_Click(object sender, EventArgs e) {
            tBRes1.Text = s_Res1 = Result1;
            tBRes2.Text = s_Res2 = Result2;
            tBRes3.Text = s_Res3 = Result3;
            tBRes4.Text = s_Res4 = Result4;
            tBRes5.Text = s_Res5 = Result5;
            tBRes6.Text = s_Res6 = Result6;
            tBRes7.Text = s_Res7 = Result7;
            tBRes8.Text = s_Res8 = Result8;
            tBRes9.Text = s_Res9 = Result9;
            tBRes10.Text = s_Res10 = Result10;
            b_Res1 = cBRes1.Checked = CResult1;
            }

          /// <summary>
          /// A node without a tag yields all zeros, including level 0, so it is treated as
          /// editable. A null node throws.
          /// </summary>
          ListMap TagToLM(TreeNode Node) {
            ListMap LM;
            LM.Id=LM.PId=LM.Sort=LM.Admin = 0;

            if(Node.Tag!=null) LM = ((ListMap)Node.Tag);
            return LM;
            }

          /// <summary>
          /// For DictKomu and DictTpl, the checkbox feeds the %Sex% value, 0 or 1.
          /// </summary>
          private void cBRes1_CheckedChanged(object sender, EventArgs e) {
          b_Prop = true;
          b_Res1     = cBRes1.Checked;
          if(s_Item=="DictKomu")   b_Sex                         = b_Res1;
          if(s_Item=="DictTpl")    b_Sex                         = b_Res1;
          }

          /// <summary>
          /// Res1 maps to the FIO column for DictBlank, DictPodp and DictKomu, and to kfio for
          /// DictTpl.
          /// </summary>
          private void tBRes1_TextChanged(object sender, EventArgs e) {
          s_Res1     = tBRes1.Text;
          b_Prop = true;
          if(s_Item=="DictBlank")  s_FIO                         = s_Res1;
          if(s_Item=="DictPodp")   s_FIO                         = s_Res1;
          if(s_Item=="DictKomu")   s_FIO                         = s_Res1;
          if(s_Item=="DictTpl")    s_kFIO                        = s_Res1;
          }

          /// <summary>
          /// Res2 maps to Seat for DictPodp and DictKomu, and to kfam for DictTpl.
          /// </summary>
          private void tBRes2_TextChanged(object sender, EventArgs e) {
          s_Res2     = tBRes2.Text;
          b_Prop = true;
          if(s_Item=="DictPodp")   s_Seat                        = s_Res2;
          if(s_Item=="DictKomu")   s_Seat                        = s_Res2;
          if(s_Item=="DictTpl")    s_kFam                        = s_Res2;
          }

          /// <summary>
          /// Res3 maps to knam for DictTpl and to fam for DictKomu.
          /// </summary>
          private void tBRes3_TextChanged(object sender, EventArgs e) {
          s_Res3     = tBRes3.Text;
          b_Prop = true;
          if(s_Item=="DictTpl")    s_kNam                        = s_Res3;
          if(s_Item=="DictKomu")   s_kFam                        = s_Res3;
          }

          /// <summary>
          /// Res4 maps to kotc, used only for DictTpl.
          /// </summary>
          private void tBRes4_TextChanged(object sender, EventArgs e) {
          s_Res4     = tBRes4.Text;
          b_Prop = true;
          if(s_Item=="DictTpl")    s_kOtc                        = s_Res4;
          }

          /// <summary>
          /// Res5 maps to kseat, used only for DictTpl.
          /// </summary>
          private void tBRes5_TextChanged(object sender, EventArgs e) {
          s_Res5     = tBRes5.Text;
          b_Prop = true;
          if(s_Item=="DictTpl")    s_kSeat                       = s_Res5;
          }

          /// <summary>
          /// Res6 maps to about, used only for DictTpl.
          /// </summary>
          private void tBRes6_TextChanged(object sender, EventArgs e) {
          s_Res6     = tBRes6.Text;
          b_Prop = true;
          if(s_Item=="DictTpl")    s_About                       = s_Res6;
          }


          /// <summary>
          /// Res7 maps to text, used only for DictTpl.
          /// </summary>
          private void tBRes7_TextChanged(object sender, EventArgs e) {
          s_Res7     = tBRes7.Text;
          b_Prop  = true;
          if(s_Item=="DictTpl")    s_Text                      = s_Res7;
          }


          /// <summary>
          /// For DictTpl, Res8 feeds s_Seat, which the DictTpl templates write to pseat.
          /// </summary>
          private void tBRes8_TextChanged(object sender, EventArgs e) {
          s_Res8     = tBRes8.Text;
            b_Prop = true;
            if(s_Item=="DictTpl")    s_Seat                      = s_Res8;
          }

          /// <summary>
          /// For DictTpl, Res9 feeds s_FIO, which the DictTpl templates write to pfio.
          /// </summary>
          private void tBRes9_TextChanged(object sender, EventArgs e) {
          s_Res9     = tBRes9.Text;
          b_Prop = true;
          if(s_Item=="DictTpl")    s_FIO                      = s_Res9;
          }

          /// <summary>
          /// Res10 maps to isp, used only for DictTpl.
          /// </summary>
          private void tBRes10_TextChanged(object sender, EventArgs e) {
          s_Res10     = tBRes10.Text;
          b_Prop = true;
          if(s_Item=="DictTpl")    s_Isp                      = s_Res10;
          }

        #endregion


      }
      }
