/*
 * Loads and presents the form's telephone and staff data: call log, the user's own phones, staff
 * list and department tree, plus the detail panel for one person. TimerUpdate_Tick drives the
 * refresh. pSUserTelFill reloads the user's phones and reports whether a newer last-call time
 * appeared, then bUpdate_Click and ps_prcFill refill the call log using pIO and pShort taken from
 * the check boxes. Departments are built into two trees in step: tVStruct holds display titles and
 * treeViewDid holds department ids at the same positions, and lookups pass between them by index
 * path. Fields such as NetErr, StaffId, dt_lac and the s_AIsp* cache carry state between the
 * handlers.
 */
using Lic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WFCLibCommon;
using WFCLUpdateButton;
namespace TeleStat
{
    public partial class FTeleStat : Form
    {
        /// <summary>
        /// Resolves the current account to a staff name with internal and external phones, and
        /// hands them to MakeIsp. The lookup runs only while AccPreFind is false. Its result is
        /// cached in s_AIspFio, s_AIspTin and s_AIspTout, so later calls reuse the cached values
        /// without scanning the grid.
        /// </summary>
        void Account2Isp()
        {
            if (!AccPreFind)
            {
                // The flag is set before the lookup, so the lookup is not repeated even if it
                // finds nothing and every field stays empty.
                AccPreFind = true;
                int i;
                string asEMail = Acc.EMail.Trim().ToLower();
                string sAIspFIO = Acc.ADName.Trim();
                string sAIspTin = "";
                string sAIspTout = "";
                string sAccFIO = "";
                string sFio = Acc.FIO.Trim();
                // The account name prefers Acc.FIO and falls back to Acc.ADName. For example, an
                // empty FIO and an ADName of "Smith J" gives sAccFIO = "Smith J".
                sAccFIO = (sFio.Length == 0) ? sAIspFIO : sFio;
                if (sAccFIO.Length > 0 || asEMail.Length > 0)
                {
                    if (asEMail.Length > 0)
                    {
                        for (i = 0; i < staffDataGridView.Rows.Count; i++)
                        {
                            sFio = staffDataGridView.Rows[i].Cells[c_staff_EMail].Value.ToString().Trim().ToLower();
                            // The loop never breaks, so when several staff rows share the e-mail,
                            // the values of the last matching row are kept.
                            if (asEMail == sFio)
                            {
                                sAIspFIO = staffDataGridView.Rows[i].Cells[c_staff_FIO].Value.ToString().Trim();
                                sAIspTin = staffDataGridView.Rows[i].Cells[c_staff_IntPhone].Value.ToString().Trim();
                                sAIspTout = staffDataGridView.Rows[i].Cells[c_staff_ExtPhone].Value.ToString().Trim();
                            }
                        }
                    }
                    // Matching by name runs only when the e-mail pass found neither phone. The
                    // display name is reset to the account name first, so an unmatched account
                    // still shows its own name with empty phones.
                    if (sAccFIO.Length > 0 && sAIspTin.Length == 0 && sAIspTout.Length == 0)
                    {
                        sAIspFIO = sAccFIO;
                        // asEMail is reused here to hold the account name after Lb.CorrectAsFIO.
                        // Each staff name goes through the same call, so both sides are compared
                        // in the same form.
                        asEMail = Lb.CorrectAsFIO(sAccFIO);
                        for (i = 0; i < staffDataGridView.Rows.Count; i++)
                        {
                            sFio = Lb.CorrectAsFIO(staffDataGridView.Rows[i].Cells[c_staff_FIO].Value.ToString().Trim());
                            if (asEMail == sFio)
                            {
                                sAIspFIO = staffDataGridView.Rows[i].Cells[c_staff_FIO].Value.ToString().Trim();
                                sAIspTin = staffDataGridView.Rows[i].Cells[c_staff_IntPhone].Value.ToString().Trim();
                                sAIspTout = staffDataGridView.Rows[i].Cells[c_staff_ExtPhone].Value.ToString().Trim();
                            }
                        }
                    }
                }
                s_AIspFio = sAIspFIO;
                s_AIspTin = sAIspTin;
                s_AIspTout = sAIspTout;
            }
            // Runs on every call, including calls that are served from the cache.
            MakeIsp(s_AIspFio, s_AIspTin, s_AIspTout, "FIO", "I O F", "%TelExt%", ", ");
        }
        void TitleMake()
        {
            // The arguments fill placeholders {0} to {7} of s_TplTitle by position, so their order
            // must match the template.
            Text = string.Format(s_TplTitle, Acc.NTUser, Acc.Computer + "." + Lc.DNS, Acc.IP, DateTime.Today, Lc.ConfigValue.Admin, uCbuttonUpdate1.V, Lc.ConfigValue.CopyRight, Lc.ConfigValue.LicenseType);
        }
        /// <summary>
        /// The timer turns itself off for the duration of the work. It is switched back on only
        /// when PMSuspend is false, so a tick that arrives while suspended leaves the timer
        /// stopped.
        /// </summary>
        private void TimerUpdate_Tick(object sender, EventArgs e)
        {
            TimerUpdate.Enabled = false;
            if (!PMSuspend)
            {
                // This comparison has to come before ArchiveMode is overwritten on the next line,
                // or a toggle of the archive box would never be detected.
                bool bArchiveChanged = ArchiveMode != cB_archive.Checked;
                ArchiveMode = cB_archive.Checked;
                // pSUserTelFill is on the left of the "||", so it runs on every tick even when the
                // archive mode changed. That keeps dt_lac and the phone list current.
                if (pSUserTelFill() || bArchiveChanged)
                {
                    // In archive mode, new calls alone do not trigger a refill; only switching the
                    // archive box does. In live mode, any newer last-call time refills today's
                    // log.
                    if (!cB_archive.Checked || bArchiveChanged)
                    {
                        bUpdate_Click(this, null);
                        if (cB_archive.Checked)
                        {
                            Lg.Log("Журнал звонков", string.Format("Архив с {0} по {1}", dTPfrom.Value, dTPto.Value));
                        }
                    }
                }
                // The staff redraw timer starts only when the last table fill succeeded.
                if (!NetErr && AppEn)
                {
                    timerStaff.Enabled = true;
                    if (InfoRq)
                    {
                        // InfoRq is cleared after one use, so the info text is added once per
                        // request.
                        ucRunStr1.AddText(ucMessages1.ucDGVMessage1.InfoList, true);
                        InfoRq = false;
                    }
                }
                TimerUpdate.Enabled = true;
            }
        }
        /// <summary>
        /// Exceptions are swallowed. NetErr is the only sign of failure, and TimerUpdate_Tick
        /// checks it before starting timerStaff.
        /// </summary>
        void StaffFill()
        {
            try
            {
                staffTableAdapter.Fill(phoneStatDataSet.Staff);
                NetErr = false;
            }
            catch
            {
                NetErr = true;
            }
        }
        /// <summary>
        /// Reloads PSUserTel and then reads dGV_Tel: column 0 is the phone, column 1 the user,
        /// column 2 the last-call time. Phones whose user equals UserName go into lBIntPhone, and
        /// the newest of their last-call times is compared with the stored dt_lac. For example,
        /// with dt_lac at 10:00 and a newest call at 10:05, the method returns true and stores
        /// 10:05; the next call with no new calls returns false.
        /// </summary>
        bool pSUserTelFill()
        {
            bool result = false;
            lBIntPhone.Items.Clear();
            try
            {
                pSUserTelTableAdapter.Fill(phoneStatDataSet.PSUserTel);
                NetErr = false;
            }
            catch
            {
                NetErr = true;
            }
            // ses_al is refreshed here on every fill and later read by pSUserTelDraw to mark
            // active users.
            ses_al = Ses.ParamRead("Active", true);
            // Starting at MinValue means any parsed time wins. Empty or unparsable times also come
            // back as MinValue from GetDTLac, so they never raise the maximum.
            DateTime dLac = DateTime.MinValue;
            DateTime dPhoneLac = dLac;
            for (int i = 0; i < dGV_Tel.RowCount; i++)
            {
                if (dGV_Tel.Rows[i].Cells[0].Value != null && dGV_Tel.Rows[i].Cells[1].Value != null)
                {
                    string sPhone = dGV_Tel.Rows[i].Cells[0].Value.ToString();
                    string sUser = dGV_Tel.Rows[i].Cells[1].Value.ToString();
                    if (sUser == UserName)
                    {
                        lBIntPhone.Items.Add(sPhone);
                        dPhoneLac = GetDTLac(dGV_Tel.Rows[i].Cells[2].Value);
                        if (dLac < dPhoneLac)
                        {
                            dLac = dPhoneLac;
                        }
                    }
                }
            }
            // When the user owns no phone, the call-log tab is detached from its tab control and
            // the result stays false. tVStruct_AfterSelect checks this detachment to choose its
            // page index.
            if (lBIntPhone.Items.Count < 1)
            {                
                tPTeleStat.Parent = null;
            }
            else if (dt_lac < dLac)
            {
                result = true;
            }
            // dt_lac is overwritten even when no phones were found, which resets it to MinValue. A
            // later fill that finds phones with any valid time then reports a change.
            dt_lac = dLac;
            return result;
        }
        /// <summary>
        /// Fills the call log for a date range with UserName, pIO and pShort. Any exception is
        /// swallowed, and NetErr is not touched here.
        /// </summary>
        void ps_prcFill(DateTime dFrom, DateTime dTo)
        {
            try
            {
                DateTime dTo2 = dTo;
                if (cB_archive.Checked)
                {
                    // In archive mode the upper bound is moved one day forward. For example, a
                    // range from the 1st to the 3rd reaches the adapter as the 1st to the 4th.
                    // Live mode passes today for both bounds unchanged.
                    dTo2 = dTo.AddDays(1.0);
                }
                ps_prcTableAdapter.Fill(phoneStatDataSet1.ps_prc, dFrom, dTo2, UserName, pIO, pShort);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Turns a grid cell value into a last-call time. Null, empty text or a value
        /// Convert.ToDateTime rejects all yield DateTime.MinValue, so callers never see an
        /// exception.
        /// </summary>
        DateTime GetDTLac(object oDate)
        {
            DateTime dLac = DateTime.MinValue;
            try
            {
                if (oDate != null && oDate.ToString().Length > 0)
                {
                    dLac = Convert.ToDateTime(oDate);
                }
                else
                {
                    dLac = DateTime.MinValue;
                }
            }
            catch
            {
                dLac = DateTime.MinValue;
            }
            return dLac;
        }
        /// <summary>
        /// Styles the rows of dgv. PhoneIdx is the column holding the phone number, and it also
        /// chooses the e-mail column: 1 means the call-log layout (c_plsp_EMail), anything else the
        /// staff layout (c_staff_EMail). Only rows whose phone converts to a number from 1000 to
        /// 9999 are styled. Other rows, and rows whose conversion throws, keep their current style.
        /// </summary>
        void pSUserTelDraw(DataGridView dgv, int PhoneIdx)
        {
            if (!AppEn)
            {
                // The progress bar is driven only while AppEn is false. Each row sets it to
                // i*100/count; for example, row 50 of 200 shows 25.
                progressBarItem.Value = 0;
            }
            try
            {
                int count = dgv.Rows.Count;
                int EMailIdx = PhoneIdx == 1 ? c_plsp_EMail : c_staff_EMail;
                int clrIndex;
                Color Back = Color.White;
                DateTime dLac = DateTime.MinValue;
                for (int i = 0; i < count; i++)
                {
                    // count is at least 1 inside the loop, so this division is defined.
                    int ix = i * 100 / count;
                    if (!AppEn)
                    {
                        progressBarItem.Value = ix;
                    }
                    // The colour is reset to white for each row. If last-call colouring is off, or
                    // the phone is not in dGV_Tel, the row is painted white.
                    Back = Color.White;
                    bool bU = false;
                    bool bA = false;
                    bool bO = false;
                    bool bI = false;
                    if (dgv.Rows[i].Cells[PhoneIdx].Value != null)
                    {
                        try
                        {
                            // The phone cell is converted to Int16, so non-numeric text or values
                            // outside the Int16 range throw. The inner catch then leaves this row
                            // unstyled and moves on.
                            clrIndex = Convert.ToInt16(dgv.Rows[i].Cells[PhoneIdx].Value);
                            if (clrIndex > 999 && clrIndex < 10000)
                            {
                                bI = true;
                                if (cB_LastCallEn.Checked)
                                {
                                    // Первоначально идем по таблице людей, имеющих доступ к данному телефону
                                    for (int j = 0; j < dGV_Tel.RowCount; j++)
                                    {
                                        if (dGV_Tel.Rows[j].Cells[0].Value != null && dGV_Tel.Rows[j].Cells[1].Value != null)
                                        {
                                            string sPhone = dGV_Tel.Rows[j].Cells[0].Value.ToString();
                                            // находим совпадение с этим номером
                                            if (clrIndex == Convert.ToInt16(sPhone))
                                            {
                                                dLac = GetDTLac(dGV_Tel.Rows[j].Cells[2].Value);
                                                // clrIndex is reused to hold whole minutes since the
                                                // last call. 0 to 5 gives New, 6 to 10 Prenew, 11 to
                                                // 60 Recent, 61 to 4320 Today, and above 4320 Late.
                                                // For example, 45 minutes gives Recent and 90
                                                // minutes gives Today.
                                                TimeSpan ts = DateTime.Now.Subtract(dLac);
                                                clrIndex = (int)ts.TotalMinutes;
                                                if (clrIndex <= 5)
                                                {
                                                    Back = clrTelActiveColorBackNew;
                                                }
                                                else if (clrIndex > 4320)
                                                {
                                                    Back = clrTelActiveColorBackLate;
                                                }
                                                else if (clrIndex > 10)
                                                {
                                                    if (clrIndex > 60)
                                                    {
                                                        Back = clrTelActiveColorBackToday;
                                                    }
                                                    else
                                                    {
                                                        Back = clrTelActiveColorBackRecent;
                                                    }
                                                }
                                                else
                                                {
                                                    Back = clrTelActiveColorBackPrenew;
                                                }
                                                // Only the first dGV_Tel row with this phone decides
                                                // the colour.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    if (bI)
                    {
                        // Session rows are matched by the lower-cased e-mail in column 3. Bold is
                        // set when any matching row has "Y" in column 5, and italic when any
                        // matching row has another value, so a user with both kinds of row gets
                        // both styles. The scan starts at index 1, skipping the first row of
                        // ses_al.
                        if (ses_al != null && cB_UserActivity.Checked)
                        {
                            for (int j = 1; j < ses_al.Count; j++)
                            {
                                if (ses_al[j][3] == dgv.Rows[i].Cells[EMailIdx].Value.ToString().ToLower())
                                {
                                    // определяем активность выводимого пользователя
                                    if (ses_al[j][5] == "Y")
                                    {
                                        bA = true;
                                    }
                                    else
                                    {
                                        bO = true;
                                    }
                                }
                            }
                        }
                        for (int ky = 0; ky < dgv.Rows[i].Cells.Count; ky++)
                        {
                            if (dgv.Rows[i].Cells[ky].Visible)
                            {
                                // Each visible cell gets a new Font built from the grid font with
                                // the computed style.
                                FontStyle fontStyle = (bA ? FontStyle.Bold : FontStyle.Regular) | (bO ? FontStyle.Italic : FontStyle.Regular) | (bU ? FontStyle.Underline : FontStyle.Regular);
                                Font font = dgv.Rows[i].Cells[ky].Style.Font;
                                dgv.Rows[i].Cells[ky].Style.Font = new Font(dgv.Font, fontStyle);
                                // The cell's previous font object is disposed only after the new
                                // one has been assigned to the cell.
                                if (font != null) font.Dispose();
                                dgv.Rows[i].Cells[ky].Style.BackColor = Back;
                            }
                        }
                    }
                }
            }
            catch { }
            // The outer catch means one failing row stops styling of the rest. The grid is still
            // invalidated, and the progress bar still ends at 100.
            dgv.Invalidate();
            if (!AppEn)
            {
                progressBarItem.Value = 100;
            }
        }
        /// <summary>
        /// pIO is a bit mask: 1 when cB_in is checked, 2 when cB_out is checked. Both give 3 and
        /// neither gives 0. Archive mode uses the picked dates; otherwise both bounds are today.
        /// The title is rebuilt afterwards.
        /// </summary>
        private void bUpdate_Click(object sender, EventArgs e)
        {
            pShort = cBshort.Checked;
            pIO = (cB_in.Checked ? 1 : 0);
            pIO |= (cB_out.Checked ? 2 : 0);
            if (cB_archive.Checked)
            {
                ps_prcFill(dTPfrom.Value, dTPto.Value);
            }
            else
            {
                ps_prcFill(DateTime.Today, DateTime.Today);
            }
            TitleMake();
        }
        /// <summary>
        /// Toggling the direction boxes refills the call log at once with the current mode's dates.
        /// </summary>
        private void cB_in_CheckedChanged(object sender, EventArgs e)
        {
            cB_Flag_Filter();
        }
        private void cB_out_CheckedChanged(object sender, EventArgs e)
        {

            cB_Flag_Filter();
        }
        /// <summary>
        /// Recomputes pShort and pIO the same way bUpdate_Click does. When FillEn is false, it only
        /// updates those two fields without querying. UserTodayFilter uses it that way.
        /// </summary>
        private void cB_Flag_Filter(bool FillEn = true)
        {
            pShort = cBshort.Checked;
            pIO = (cB_in.Checked ? 1 : 0);
            pIO |= (cB_out.Checked ? 2 : 0);
            try
            {
                if (FillEn)
                {
                    ps_prcFill(cB_archive.Checked ? dTPfrom.Value : DateTime.Today, cB_archive.Checked ? dTPto.Value : DateTime.Today);
                }
            }
            catch { }
        }
        /// <summary>
        /// Builds a quoted, comma-separated list from column 0 of dGV_Tel, skipping empty phones.
        /// For example, "101", "" and "205" give '101','205'. The delimiter is set only after the
        /// first phone is added, so the list never starts with a comma.
        /// </summary>
        string UserTels()
        {
            string sTels = "";
            int count = dGV_Tel.Rows.Count;
            if (count > 0)
            {
                string sTel;
                string sDelim = "";
                for (int i = 0; i < count; i++)
                {
                    sTel = dGV_Tel.Rows[i].Cells[0].Value.ToString();
                    if (sTel.Length > 0)
                    {
                        sTels = sTels + sDelim + "'" + sTel + "'";
                        if (sDelim.Length == 0)
                        {
                            sDelim = ",";
                        }
                    }
                }
            }
            return sTels;
        }
        /// <summary>
        /// Builds two filter expressions over the user's phones, matching either the IntPhone or
        /// the Trunc column. The second is the same text with a "p." prefix on each column. With no
        /// rows, both filters stay empty. It also refreshes pIO and pShort without a fill, and
        /// returns the row count.
        /// </summary>
        int UserTodayFilter()
        {
            TlfFilter = "";
            Tlf_Filter = "";
            int count = dGV_Tel.Rows.Count;
            if (count > 0)
            {
                string sTels = UserTels();
                TlfFilter = "([IntPhone] IN (" + sTels + ") OR [Trunc] IN (" + sTels + "))";
                Tlf_Filter = "(p.[IntPhone] IN (" + sTels + ") OR p.[Trunc] IN (" + sTels + "))";
            }
            cB_Flag_Filter(false);
            return count;
        }
        /// <summary>
        /// Rebuilds both department trees from departmentsDataGridView. Columns are read as 0 id, 1
        /// parent id, 2 order, 3 title, 4 address and 5 chief. Rows with ParentId 0 become roots,
        /// and AddChildToStruct then adds their descendants. When the grid is empty, the old trees
        /// are left untouched.
        /// </summary>
        private void BuildStruct()
        {
            if (departmentsDataGridView.Rows.Count > 0)
            {
                tVStruct.Nodes.Clear();
                treeViewDid.Nodes.Clear();
                for (int i = 0; i < departmentsDataGridView.Rows.Count; i++)
                {
                    if (departmentsDataGridView.Rows[i].Cells[0].Value != null)
                    {
                        dep_struct_row.Id = Convert.ToInt32(departmentsDataGridView.Rows[i].Cells[0].Value.ToString());
                        dep_struct_row.ParentId = Convert.ToInt32(departmentsDataGridView.Rows[i].Cells[1].Value.ToString());
                        dep_struct_row.Order = Convert.ToInt32(departmentsDataGridView.Rows[i].Cells[2].Value.ToString());
                        dep_struct_row.Title = departmentsDataGridView.Rows[i].Cells[3].Value.ToString();
                        dep_struct_row.Address = departmentsDataGridView.Rows[i].Cells[4].Value.ToString();
                        dep_struct_row.Chief = departmentsDataGridView.Rows[i].Cells[5].Value.ToString();
                        if (dep_struct_row.ParentId == 0)
                        {
                            // The title node and the id node are added together, so each root has
                            // the same index in tVStruct and treeViewDid. SIdFromStruct and
                            // FindStructByDid depend on that alignment.
                            AddChildToStruct(tVStruct.Nodes.Add(dep_struct_row.Title), treeViewDid.Nodes.Add(dep_struct_row.Id.ToString()), dep_struct_row.Id);
                        }
                    }
                }
                tVStruct.CollapseAll();
            }
            if (tVStruct.Nodes.Count > 0)
            {
                // Selecting the first root fires tVStruct_AfterSelect, which filters the staff
                // list to that department.
                tVStruct.SelectedNode = tVStruct.Nodes[0];
            }
        }
        /// <summary>
        /// Recursively adds every department whose parent id equals pid beneath Node (titles) and
        /// NodeId (ids), then recurses with the child's id. Each call scans the whole grid. Unlike
        /// roots, child titles pass through Lb.TrimAll and show the chief in parentheses when one
        /// is set.
        /// </summary>
        private void AddChildToStruct(TreeNode Node, TreeNode NodeId, int pid)
        {
            DepStruct depStruct = default(DepStruct);
            {                 
                string sC;
                for (int i = 0; i < departmentsDataGridView.Rows.Count; i++)
                {
                    if (departmentsDataGridView.Rows[i].Cells[0].Value != null)
                    {
                        depStruct.ParentId = Convert.ToInt32(departmentsDataGridView.Rows[i].Cells[1].Value.ToString());
                        if (depStruct.ParentId == pid)
                        {
                            depStruct.Id = Convert.ToInt32(departmentsDataGridView.Rows[i].Cells[0].Value.ToString());
                            depStruct.Order = Convert.ToInt32(departmentsDataGridView.Rows[i].Cells[2].Value.ToString());
                            depStruct.Title = Lb.TrimAll(departmentsDataGridView.Rows[i].Cells[3].Value.ToString(), true);
                            depStruct.Address = Lb.TrimAll(departmentsDataGridView.Rows[i].Cells[4].Value.ToString(), true);
                            depStruct.Chief = Lb.TrimAll(departmentsDataGridView.Rows[i].Cells[5].Value.ToString(), true);
                            if (depStruct.Chief.Length > 0)
                            {
                                sC = " (" + depStruct.Chief + ")";
                            }
                            else
                            {
                                sC = "";
                            }
                            // Nodes.Add returns the new node's index, which is used to fetch the
                            // node just added. Both children are added in the same step, which
                            // keeps the two trees aligned.
                            AddChildToStruct(Node.Nodes[Node.Nodes.Add(new TreeNode(depStruct.Title + sC))], NodeId.Nodes[NodeId.Nodes.Add(new TreeNode(depStruct.Id.ToString()))], depStruct.Id);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps the selected title node to its department id and filters the staff list to it,
        /// sorted by NumberGov, Priority and FIO. Page 0 is chosen when tPTeleStat has been
        /// detached by pSUserTelFill, and page 1 otherwise.
        /// </summary>
        private void tVStruct_AfterSelect(object sender, TreeViewEventArgs e)
        {            
            tabControl1.SelectedIndex = tPTeleStat.Parent == null ? 0 : 1;
            string iDid = SIdFromStruct(tVStruct.SelectedNode);
            staffBindingSource.Sort = "NumberGov, Priority, FIO";
            // The id text comes from treeViewDid, so the filter is only as correct as the
            // alignment of the two trees.
            staffBindingSource.Filter = "[Did]=" + iDid;
            if (DrawEn)
            {
                timerStaff.Enabled = true;
            }
            bWord.Enabled = true;
        }
        /// <summary>
        /// Clears the search boxes and the filter, so every staff row shows with the given sort,
        /// and drops all selection. DrawEn is turned off, which stops tVStruct_AfterSelect from
        /// starting timerStaff.
        /// </summary>
        private void StaffShowAll(string Sort = "FIO")
        {
            DrawEn = false;
            tBFindFIO.Text = "";
            tBFindTelInt.Text = "";
            tBFindTelExt.Text = "";
            staffBindingSource.Sort = Sort;
            staffBindingSource.Filter = "";
            // The first row's height is recorded once, only while staffHeight is still zero.
            if (staffHeight == 0 && staffDataGridView.Rows.Count > 0)
            {
                staffHeight = staffDataGridView.Rows[0].Height;
            }
            ReselectStaffByFIO("", true);
        }
        private void StaffShowAllPriority()
        {
            StaffShowAll("NumberGov, Priority, FIO");
        }
        private void bStaffShowAll_Click(object sender, EventArgs e)
        {
            // The staff table is reloaded before the tree is rebuilt and the full list shown.
            StaffFill();
            BuildStruct();
            StaffShowAll();
        }
        private void ReselectStaffByFIO(string FIO, bool OnlyUnselect = false)
        {
            ReselectStaffByFieldValue(FIO, c_staff_FIO, OnlyUnselect);
        }              
        /// <summary>
        /// Selects every row whose cell in nColumn contains the search text, ignoring case through
        /// ToUpper. An empty search matches every row, unless OnlyUnselect is set, in which case
        /// rows are only cleared. The grid scrolls to the match whose 1-based number equals
        /// nUD_search_staff. For example, with three matches and the spinner at 2, it scrolls to
        /// the second match.
        /// </summary>
        private void ReselectStaffByFieldValue(string sSearchFieldValue, int nColumn, bool OnlyUnselect = false)
        {
            int iFind = 0;
            if (staffDataGridView.Rows.Count > 0)
            {
                string FIOfind = sSearchFieldValue.ToUpper();
                try
                {
                    for (int i = 0; i < staffDataGridView.Rows.Count; i++)
                    {
                        staffDataGridView.Rows[i].Selected = false;
                        if (!OnlyUnselect && staffDataGridView.Rows[i].Cells[nColumn].Value.ToString().ToUpper().IndexOf(FIOfind) >= 0)
                        {
                            iFind++;
                            staffDataGridView.Rows[i].Selected = true;
                            if (nUD_search_staff.Value == iFind)
                            {
                                staffDataGridView.FirstDisplayedScrollingRowIndex = i;
                                MonoShowRow(staffDataGridView, i);
                            }
                        }
                    }
                }
                catch { }
            }
            l_search_staff.Text = Convert.ToString(iFind);
            // The spinner maximum follows the match count but never drops below 1.
            nUD_search_staff.Maximum = (iFind > 0 ? iFind : 1);
        }
        /// <summary>
        /// Selects the staff rows whose SId equals SId exactly and scrolls to the first of them.
        /// PersonalDataByIndex runs for every match, with the selected tree node's text as the
        /// department, so when SIds repeat the last match fills the detail panel.
        /// </summary>
        private void ReselectStaff(string SId)
        {
            if (staffDataGridView.Rows.Count > 0)
            {
                bool bOneIsFind = false;
                try
                {
                    staffDataGridView.ClearSelection();
                    for (int i = 0; i < staffDataGridView.Rows.Count; i++)
                    {
                        staffDataGridView.Rows[i].Selected = false;

                        if (staffDataGridView.Rows[i].Cells[c_staff_SId].Value.ToString() == SId)
                        {
                            PersonalDataByIndex(i, tVStruct.SelectedNode.Text);
                            staffDataGridView.Rows[i].Selected = true;
                            if (!bOneIsFind)
                            {
                                staffDataGridView.FirstDisplayedScrollingRowIndex = i;
                                MonoShowRow(staffDataGridView, i);
                            }
                            bOneIsFind = true;
                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Translates a tVStruct node into its department id by walking the same index path in
        /// treeViewDid. For each depth from the root down, the loop climbs ix parents to reach the
        /// ancestor at that depth, takes its Index, and steps into the matching treeViewDid child.
        /// For example, the path root 1 → 0 → 3 returns
        /// treeViewDid.Nodes[1].Nodes[0].Nodes[3].Text.
        /// </summary>
        private string SIdFromStruct(TreeNode StructNode)
        {
            int iIndex;
            int iLevel = StructNode.Level;
            int ix, iy;
            TreeNode node;
            TreeNode nodeId = treeViewDid.Nodes[0];
            for (ix = iLevel; ix >= 0; ix--)
            {
                node = StructNode;
                for (iy = 0; iy < ix; iy++)
                {
                    node = node.Parent;
                }
                iIndex = node.Index;

                if (ix == iLevel)
                {
                    nodeId = treeViewDid.Nodes[iIndex];
                }
                else
                {
                    nodeId = nodeId.Nodes[iIndex];
                }
            }
            return nodeId.Text;
        }
        /// <summary>
        /// Shows the person at a staff grid row. Without a department name, it first selects that
        /// person's department in the tree. That fires tVStruct_AfterSelect and refilters the grid,
        /// so row positions change, and the row is looked up again by StaffId. The lookup chain
        /// calls back here through ReselectStaff with a non-empty department, so it does not loop.
        /// </summary>
        private void PersonalDataByIndex(int StaffRowIndex, string sDep = "")
        {
            if (StaffRowIndex >= 0 && StaffRowIndex < staffDataGridView.Rows.Count)
            {
                string sDepic = sDep;
                if (sDepic.Length == 0)
                {
                    string Did = staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_DId].Value.ToString();
                    StaffId = staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_SId].Value.ToString();
                    FindStructByDid(Did);
                    sDepic = tVStruct.SelectedNode.Text;
                    foreach (DataGridViewRow r in staffDataGridView.Rows) { if (Convert.ToString(r.Cells[c_staff_SId].Value) == StaffId) { StaffRowIndex = r.Index; } }
                }
                // The index is checked again because the refilter may have left the person outside
                // the grid.
                if (StaffRowIndex >= 0 && StaffRowIndex < staffDataGridView.Rows.Count)
                {
                    StaffId = staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_SId].Value.ToString();
                    PersonalData(staffDataGridView.Rows[StaffRowIndex].Cells["Foto"].Value.ToString(), sDepic, staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_FIO].Value.ToString(), staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_Post].Value.ToString(), MakeIntExtTel(StaffRowIndex), staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_EMail].Value.ToString(), staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_Adr].Value.ToString());
                }
            }
        }
        /// <summary>
        /// Fills the detail text boxes and the photo. A stored image is preferred. The URI is used
        /// only when either the image or the thumbnail is missing or has zero width, and with an
        /// empty URI the picture box is cleared.
        /// </summary>
        private void PersonalData(string sFotoUri, string sDep, string sFIO, string sPost, string sTel, string sEMail, string sAdr)
        {
            Image imFoto;
            Image imThumb = null;
            tBpDep.Text = sDep;
            tBpFIO.Text = sFIO;
            tBpPost.Text = sPost;
            tBpAdr.Text = sAdr;
            tBpTel.Text = sTel;
            tBpEMail.Text = sEMail;
            // StaffId is parsed as an unsigned integer here, so it must hold numeric text.
            imFoto = ImageSelect(Convert.ToUInt32(StaffId), ref imThumb);
            if (imFoto == null || imThumb == null || imFoto.Width == 0 || imThumb.Width == 0)
            {
                if (sFotoUri.Length > 0)
                {
                    pBfoto.Image = Lb.LoadImageFromUri(sFotoUri);
                }
                else
                {
                    pBfoto.Image = null;
                }
            }
            else
            {
                pBfoto.Image = imFoto;
            }
        }
        /// <summary>
        /// Resets the thumbnail before the query, so a failed lookup leaves it null and
        /// PersonalData falls back to the URI.
        /// </summary>
        private Image ImageSelect(uint SId, ref Image imThumb)
        {
            imThumb = null;
            return clSQL.GetImageId(c_SQLselectTpl, SId, ref imThumb);
        }
        /// <summary>
        /// Joins the internal and external phones for display and also stores them in s_IntTel and
        /// s_ExtTel. The internal phone is trimmed and followed by the "вн." suffix. The external
        /// phone is not trimmed, gets a fixed prefix, and is joined with ", " only when an internal
        /// phone exists. With both empty, the result is "".
        /// </summary>
        private string MakeIntExtTel(int StaffRowIndex)
        {
            string s;
            string sTel = "";
            s_IntTel = s = staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_IntPhone].Value.ToString().Trim();
            if (s.Length > 0)
            {
                sTel = sTel + s + " вн.";
            }
            s_ExtTel = s = staffDataGridView.Rows[StaffRowIndex].Cells[c_staff_ExtPhone].Value.ToString();
            if (s.Length > 0)
            {
                if (sTel.Length > 0)
                {
                    sTel += ", ";
                }
                sTel = sTel + "(8442) " + s;
            }
            return sTel;
        }
        /// <summary>
        /// Expands Node, selects NodeSrc (which fires tVStruct_AfterSelect), scrolls it into view
        /// and remembers it in tVSelNode. Then it reselects the current StaffId in the refiltered
        /// staff grid.
        /// </summary>
        private void SelectStructNode(string DId, TreeNode Node, TreeNode NodeSrc)
        {
            DepId = DId;
            Node.Expand();
            Node.TreeView.SelectedNode = NodeSrc;
            tVStruct.Focus();
            tVStruct.SelectedNode.EnsureVisible();
            tVSelNode = tVStruct.SelectedNode;
            if (StaffId.Length > 0)
            {
                ReselectStaff(StaffId);
            }
        }
        /// <summary>
        /// Depth-first search through tVStruct and treeViewDid in parallel, matching the id text. A
        /// match at root level selects that root and returns. Every root that has children is
        /// collapsed before its subtree is searched. A match deeper down returns only from
        /// FindChildByDid, so the loop goes on through the remaining roots.
        /// </summary>
        private void FindStructByDid(string DId, TreeNodeCollection Nodes = null, TreeNodeCollection NodesId = null)
        {
            if (Nodes == null)
            {
                Nodes = tVStruct.Nodes;
            }
            if (NodesId == null)
            {
                NodesId = treeViewDid.Nodes;
            }
            if (NodesId.Count > 0)
            {
                for (int i = 0; i < NodesId.Count; i++)
                {
                    if (NodesId[i].Text == DId)
                    {
                        SelectStructNode(DId, Nodes[i], Nodes[i]);
                        return;
                    }
                    if (NodesId[i].GetNodeCount(true) > 0)
                    {
                        Nodes[i].Collapse();
                        FindChildByDid(DId, Nodes[i], NodesId[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Searches the children of NodeId for DId. On a match, it expands the parent title node
        /// and selects the matching child. Otherwise it descends into each child that has
        /// descendants, using the same index in both trees.
        /// </summary>
        private void FindChildByDid(string DId, TreeNode Node, TreeNode NodeId)
        {
            if (NodeId.Nodes.Count > 0)
            {
                for (int i = 0; i < NodeId.Nodes.Count; i++)
                {
                    if (NodeId.Nodes[i].Text == DId)
                    {
                        SelectStructNode(DId, Node, Node.Nodes[i]);
                        return;
                    }
                    if (Node.Nodes[i].GetNodeCount(true) > 0)
                    {
                        FindChildByDid(DId, Node.Nodes[i], NodeId.Nodes[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Works as a one-shot timer. It turns itself off only when not suspended; while PMSuspend
        /// is set it keeps ticking and does nothing. The first effective tick runs Start once;
        /// later ticks reselect the remembered StaffId.
        /// </summary>
        private void timerReselect_Tick(object sender, EventArgs e)
        {
            if (!PMSuspend)
            {
                timerReselect.Enabled = false;
                if (progStartEn)
                {
                    progStartEn = false;
                    Start();
                }
                else if (StaffId.Length > 0)
                {
                    ReselectStaff(StaffId);
                }
            }
        }
        /// <summary>
        /// Copies the call-log row of the first selected cell into the detail boxes and returns its
        /// column 1 value. It then shows the whole staff list and selects the person with that
        /// row's SId. StaffShowAll clears the filter first, so that person can be found.
        /// </summary>
        string Get_ps_prcDataGridViewContext()
        {            
            string sIntPhone = "";
            if (ps_prcDataGridView.SelectedCells.Count > 0)
            {
                int idx = ps_prcDataGridView.SelectedCells[0].RowIndex;
                tB_ATS.Text = ps_prcDataGridView.Rows[idx].Cells[c_plsp_ATS].Value.ToString();
                tB_ClipName.Text = ps_prcDataGridView.Rows[idx].Cells[c_plsp_ClipName].Value.ToString();
                tB_Flag.Text = ps_prcDataGridView.Rows[idx].Cells[c_plsp_Flag].Value.ToString();
                tB_FIO.Text = ps_prcDataGridView.Rows[idx].Cells[c_plsp_FIO].Value.ToString();
                sIntPhone = ps_prcDataGridView.Rows[idx].Cells[1].Value.ToString();
                StaffId = ps_prcDataGridView.Rows[idx].Cells[c_plsp_SId].Value.ToString();
                StaffShowAll();
                ReselectStaff(StaffId);
            }
            return sIntPhone;
        }
        private void stat_use_domain()
        {            
            // Lists the query result in two columns, joined by a tab, skipping the first row of
            // the result. An SQL error is shown, but the list is still filled from whatever came
            // back.
            l_use_domain.Text = string.Format("Статистика использования по доменам за период {0} дней:", Lg.LiveDays);
            lB_use_domain.Items.Clear();
            List<List<string>> al = clSQL.ConnectOpenReadClose(Lc.ConfigValue.Database, Lc.ConfigValue.Server, c_use_domain);
            Is_SqlError(clSQL);
            List<List<string>> alDomain = Lb.CopyListList(al);
            for (int i = 1; i < alDomain.Count; i++)
            {
                lB_use_domain.Items.Add(alDomain[i][0].Trim() + "\t" + alDomain[i][1].Trim());
            }
            alDomain.Clear();
        }
        /// <summary>
        /// Sets up the computer and IP shortcut buttons for an internal phone. Both buttons are
        /// reset and disabled and the admin tab is detached first, so an empty phone or an empty
        /// result leaves them off.
        /// </summary>
        private void try_shell_comp_ip(string sIntTel)
        {
            b_shell_comp.Enabled = false;
            b_shell_ip.Enabled = false;
            b_shell_comp.Text = "Компьютер";
            b_shell_ip.Text = "IP";
            tPpadmin.Parent = null;
            if (sIntTel.Length > 0)
            {
                string sCompIp;
                string sUser = "";
                int i;
                int iCompIp = 0;
                // The phone is put into the query template in place of %IntTel.
                List<List<string>> al = clSQL.ConnectOpenReadClose(Lc.ConfigValue.Database, Lc.ConfigValue.Server, Lb.ChangeInStr(c_ip_sel, "%IntTel", sIntTel.Trim()));
                Is_SqlError(clSQL);
                List<List<string>> alIp = Lb.CopyListList(al);
                for (i = 1; i < alIp.Count; i++)
                {
                    // Lb.Convert2IpCompName reports a kind through iCompIp. A value of 1 fills the
                    // IP button, any other positive value fills the computer button, and zero or
                    // less skips the row. Until both buttons are enabled, a later row of the same
                    // kind overwrites the earlier one.
                    sCompIp = Lb.Convert2IpCompName(alIp[i][0], ref iCompIp);
                    if (iCompIp > 0)
                    {
                        if (iCompIp == 1)
                        {
                            b_shell_ip.Text = sCompIp;
                            b_shell_ip.Enabled = true;
                        }
                        else
                        {
                            b_shell_comp.Text = sCompIp;
                            b_shell_comp.Enabled = true;
                        }
                        if (sUser.Length == 0)
                        {
                            sUser = alIp[i][1].Trim();
                        }
                    }
                    if (b_shell_ip.Enabled && b_shell_comp.Enabled)
                    {
                        break;
                    }
                }
                alIp.Clear();
                if (b_shell_ip.Enabled || b_shell_comp.Enabled)
                {
                    // The admin tab is put back into tCpersonal only when at least one shortcut is
                    // available.
                    tPpadmin.Parent = tCpersonal;                    
                }
            }
        }
        /// <summary>
        /// Scales the visible columns so that their total width follows the grid width. For
        /// example, a 600-pixel grid with visible columns of 100 and 200 gives 200 and 400. Integer
        /// division can leave the total a few pixels short.
        /// </summary>
        private void DataGridViewResize(DataGridView DGV)
        {
            int i;
            int iWidth = DGV.Width;
            int iColumnsWidth = 0;
            for (i = 0; i < DGV.ColumnCount; i++)
            {
                if (DGV.Columns[i].Visible)
                {
                    iColumnsWidth += DGV.Columns[i].Width;
                }
            }
            for (i = 0; i < DGV.ColumnCount; i++)
            {
                if (DGV.Columns[i].Visible)
                {
                    DGV.Columns[i].Width = (DGV.Columns[i].Width * iWidth) / iColumnsWidth;
                }
            }
        }                                                                                            
        /// <summary>
        /// Shows and clears a pending SQL error, returning true only when one was present. The
        /// callers here ignore the return value.
        /// </summary>
        bool Is_SqlError(SqlClass clSql)
        {
            if (clSql.Error == null)
            {
                return false;
            }
            MessageBox.Show(clSql.Error.ToString(), "Ошибка/предупреждение!");
            clSql.ErrorClear();
            return true;
        }
        private void FormResize()
        {
            // Columns are not rescaled while the form is minimized, so they keep the proportions
            // from the last normal size.
            if (WindowState != FormWindowState.Minimized)
            {
                DataGridViewResize(ps_prcDataGridView);
                DataGridViewResize(staffDataGridView);
            }
        }
        private void FTeleStat_Resize(object sender, EventArgs e)
        {
            FormResize();
        }
        /// <summary>
        /// Runs only when AppEn is set. Row styling is redone with timerStaff paused and restarted
        /// after. The staff grid is styled only while a department filter is active, not for the
        /// whole list. The visible grid is rescaled either way.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AppEn)
            {
                if (tabControl1.SelectedIndex == tabControl1.TabPages.IndexOf(tPTeleStat))
                {
                    if (cB_LastCallEn.Checked || cB_UserActivity.Checked)
                    {
                        timerStaff.Enabled = false;
                        pSUserTelDraw(ps_prcDataGridView, 1);
                        timerStaff.Enabled = true;
                    }
                    DataGridViewResize(ps_prcDataGridView);
                }
                if (tabControl1.SelectedIndex == tabControl1.TabPages.IndexOf(tPList))
                {
                    if (staffBindingSource.Filter.Length > 0)
                    {
                        if (cB_LastCallEn.Checked || cB_UserActivity.Checked)
                        {
                            timerStaff.Enabled = false;
                            pSUserTelDraw(staffDataGridView, 2);
                            timerStaff.Enabled = true;
                        }
                    }
                    DataGridViewResize(staffDataGridView);
                }
            }
        }
        private void cBshort_CheckedChanged(object sender, EventArgs e)
        {
            cB_Flag_Filter();
        }
        /// <summary>
        /// A non-blank address is handed to Lb.Explorer as a mailto link.
        /// </summary>
        private void tBpEMail_DoubleClick(object sender, EventArgs e)
        {
            if (tBpEMail.Text.Trim().Length > 0)
            {
                Lb.Explorer("mailto:" + tBpEMail.Text);
            }
        }
        private void bStructCollapseAll_Click(object sender, EventArgs e)
        {
            tVStruct.CollapseAll();
        }
        private void bStructExpandAll_Click(object sender, EventArgs e)
        {
            tVStruct.ExpandAll();
        }
        /// <summary>
        /// All exceptions are swallowed, so logging or the update step cannot stop the form from
        /// closing.
        /// </summary>
        private void FTeleStat_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (LogEn)
                {
                    Lg.Log(Lb.NameComputer + "." + Lc.DNS + " " + Lb.GetADUser(Lc.Domain, UserName));
                }
                if (UpdateRq)
                {
                    ShellUpdate();
                }
            }
            catch (Exception) { }
        }       
        /// <summary>
        /// Puts the address into s_RDP and splits the result at its first space into a program and
        /// its arguments. The command is logged and then passed to Lb.Shell. For example, "tool -x
        /// {0}" with "pc1" runs "tool" with "-x pc1".
        /// </summary>
        private void shell_comp_ip(string sRDP, string sAddress)
        {
            string s = string.Format(s_RDP, sAddress);
            string sa; int ix;
            ix = s.IndexOf(' ');
            sa = s.Substring(ix + 1);
            s = s.Substring(0, ix);
            Lg.Log("Команда", s + " " + sa);
            Lb.Shell(s, sa);
        }
        private void b_shell_comp_Click(object sender, EventArgs e)
        {
            shell_comp_ip(s_RDP, b_shell_comp.Text);
        }

        private void b_shell_ip_Click(object sender, EventArgs e)
        {
            shell_comp_ip(s_RDP, b_shell_ip.Text);
        }
    }
}
