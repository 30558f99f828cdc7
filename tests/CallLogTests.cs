/*
 * Drives the main TeleStat form through its call log grid, the short and direction filters, the
 * archive date pickers, row colouring and the spreadsheet export, then checks what the grid and
 * the exported file hold. Each test starts a new form with App.Start and disposes it at the end of
 * its using block. Controls and handlers are reached by their field names through App.Get and
 * App.Call. Message boxes are answered through App.Answer. Data is added or changed directly
 * through the form's clSQL object when a test needs a change the form must notice.
 */
using System;
using Color = System.Drawing.Color;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace TeleStat.Tests
{
    public class CallLogTests
    {
        /// <summary>
        /// Returns the phone in column 1 of every call grid row, top to bottom, so tests can
        /// compare both the content and the order of the calls.
        /// </summary>
        static string[] Phones(FTeleStat f)
        {
            return App.Get<DataGridView>(f, "ps_prcDataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Returns the first row whose cell at the given index has exactly that text; First throws
        /// when no row matches, which fails the test.
        /// </summary>
        static DataGridViewRow Row(DataGridView g, int cell, string value)
        {
            return g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[cell].Value.ToString() == value);
        }

        [Fact]
        public void TodaysCallsOfTheUsersPhonesFollowDirectionAndShortBoxes()
        {
            using (FTeleStat f = App.Start())
            {
                // With every box at its default only three calls show, because the short-call box
                // hides one of the two calls on 1201.
                Assert.Equal(new[] { "88001234567", "1201", "1001" }, Phones(f));
                App.Get<CheckBox>(f, "cBshort").Checked = false;
                // Clearing cBshort brings back the second 1201 call, giving four rows.
                Assert.Equal(new[] { "88001234567", "1201", "1201", "1001" }, Phones(f));
                App.Get<CheckBox>(f, "cB_in").Checked = false;
                // Without incoming calls only the two 1201 rows remain, so those are the outgoing
                // ones and the other two are incoming.
                Assert.Equal(new[] { "1201", "1201" }, Phones(f));
                App.Get<CheckBox>(f, "cB_out").Checked = false;
                // With neither direction allowed the grid is empty.
                Assert.Empty(Phones(f));
            }
        }

        [Fact]
        public void TimerRefreshesWhenTheLastCallMovesOn()
        {
            using (FTeleStat f = App.Start())
            {
                Lic.SqlClass sql = App.Get<Lic.SqlClass>(f, "clSQL");
                // A tick before the insert, so the next tick runs with no change to the user's
                // last call time.
                App.Call(f, "TimerUpdate_Tick", null, EventArgs.Empty);
                // A new outgoing call (InOut 2) for 1102 is added, yet the next tick still shows
                // three rows, since PSUserTel.lac for 1102 has not moved.
                sql.Exec("INSERT INTO [PhoneStatToday] ([TalkTime],[InOut],[IntPhone],[ToPhone],[ClipPhone]) VALUES (@p0,2,'1102','2001','1102')", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                App.Call(f, "TimerUpdate_Tick", null, EventArgs.Empty);
                Assert.Equal(3, Phones(f).Length);
                // Moving lac a minute ahead is what makes the next tick reload, and the new call
                // to 2001 then sorts first.
                sql.Exec("UPDATE [PSUserTel] SET [lac]=@p0 WHERE [IntTel]='1102'", DateTime.Now.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss"));
                App.Call(f, "TimerUpdate_Tick", null, EventArgs.Empty);
                Assert.Equal("2001", Phones(f)[0]);
            }
        }

        [Fact]
        public void ArchiveShowsItsWarningAndTheCallsBetweenTheDates()
        {
            using (FTeleStat f = App.Start())
            {
                DateTimePicker from = App.Get<DateTimePicker>(f, "dTPfrom"), to = App.Get<DateTimePicker>(f, "dTPto");
                // Turning the archive on raises a message, answered with OK, and enables both date
                // pickers.
                App.Answer(() => App.Get<CheckBox>(f, "cB_archive").Checked = true, "OK");
                Assert.True(from.Enabled && to.Enabled);
                // The upper date cannot be today: setting it to today leaves it at yesterday.
                to.Value = DateTime.Today;
                Assert.Equal(DateTime.Today.AddDays(-1), to.Value);
                from.Value = DateTime.Today.AddDays(-3);
                // Between three days ago and yesterday only the call to 2001 falls in range.
                App.Call(f, "TimerUpdate_Tick", null, EventArgs.Empty);
                Assert.Equal(new[] { "2001" }, Phones(f));
                to.Value = DateTime.Today.AddDays(-8);
                from.Value = DateTime.Today.AddDays(-10);
                // A range from ten to eight days ago, refreshed by the update button, holds no
                // calls.
                App.Call(f, "bUpdate_Click", null, EventArgs.Empty);
                Assert.Empty(Phones(f));
                // Back to today's calls with incoming hidden. The short box is still checked, so
                // only one of the two outgoing 1201 calls shows.
                App.Get<CheckBox>(f, "cB_archive").Checked = false;
                App.Get<CheckBox>(f, "cB_in").Checked = false;
                Assert.Equal(new[] { "1201" }, Phones(f));
            }
        }

        [Fact]
        public void ClickingACallShowsItAndFindsThePerson()
        {
            using (FTeleStat f = App.Start())
            {
                DataGridView g = App.Get<DataGridView>(f, "ps_prcDataGridView");
                // Clicking the 1001 call fills the detail boxes and selects its caller in the
                // staff grid.
                g.CurrentCell = Row(g, 1, "1001").Cells[0];
                App.Call(f, "ps_prcDataGridView_Click", g, EventArgs.Empty);
                Assert.Equal("1", App.Get<TextBox>(f, "tB_ATS").Text);
                Assert.Equal("Петров", App.Get<TextBox>(f, "tB_ClipName").Text);
                Assert.Equal("Отвечен", App.Get<TextBox>(f, "tB_Flag").Text);
                Assert.Equal("Петров Петр Петрович", App.Get<TextBox>(f, "tB_FIO").Text);
                DataGridView staff = App.Get<DataGridView>(f, "staffDataGridView");
                Assert.Equal(new[] { "Петров Петр Петрович" }, staff.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.Cells[0].Value.ToString()));

                g.CurrentCell = Row(g, 1, "1201").Cells[0];
                // A double click on the 1201 call selects that phone's department in the structure
                // tree and addresses the message control to the person named in that node.
                App.Call(f, "ps_prcDataGridView_DoubleClick", g, EventArgs.Empty);
                Assert.Equal("Отдел благоустройства (Кузнецова А.В.)", App.Get<TreeView>(f, "tVStruct").SelectedNode.Text);
                Assert.Equal("Кузнецова Анна Викторовна", App.Get<WFCLibMessages.ucMessages>(f, "ucMessages1").To);
            }
        }

        [Fact]
        public void RowsAreColouredByLastCallAndMarkedByActivity()
        {
            using (FTeleStat f = App.Start())
            {
                Lic.SqlClass sql = App.Get<Lic.SqlClass>(f, "clSQL");
                // The form records its own session: some row after the first one Read returns has
                // the account e-mail as Key and Y as Value.
                Assert.Contains(sql.Read("SELECT [Key],[Value] FROM [Sessions]").Skip(1), r => r[0] == App.Get<Lic.clAccount>(f, "Acc").EMail && r[1] == "Y");
                // Two more session rows for staff e-mails, one Y and one N. pSUserTelFill reloads
                // the user phone list before the colouring options are turned on.
                sql.Exec("INSERT INTO [Sessions] ([Task],[Param],[Key],[Value]) VALUES ('TeleStat','Active','ivanov@city.local','Y'),('TeleStat','Active','sidorov@city.local','N')");
                App.Call(f, "pSUserTelFill");
                App.Get<CheckBox>(f, "cB_LastCallEn").Checked = true;
                App.Get<CheckBox>(f, "cB_UserActivity").Checked = true;
                TabControl tabs = App.Get<TabControl>(f, "tabControl1");
                // The call tab is left and shown again before the cell styles are read.
                tabs.SelectedTab = App.Get<TabPage>(f, "tPList");
                tabs.SelectedTab = App.Get<TabPage>(f, "tPTeleStat");
                DataGridView g = App.Get<DataGridView>(f, "ps_prcDataGridView");
                // A call on 1201 gets a fixed ARGB back colour from the last-call option.
                Assert.Equal(Color.FromArgb(unchecked((int)0xFFD8BFD8)), Row(g, 1, "1201").Cells[0].Style.BackColor);

                TreeView tree = App.Get<TreeView>(f, "tVStruct");
                // The tree is clicked and a department chosen, so timerStaff_Tick marks that
                // department's staff by their session state.
                App.Call(f, "tVStruct_Click", tree, EventArgs.Empty);
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                App.Call(f, "timerStaff_Tick", null, EventArgs.Empty);
                DataGridView staff = App.Get<DataGridView>(f, "staffDataGridView");
                DataGridViewCellStyle ivanov = Row(staff, 2, "1102").Cells[0].Style, sidorov = Row(staff, 2, "1101").Cells[0].Style;
                // The 1102 row (session Y) and the 1101 row (session N) get different back colours
                // and fonts: bold for one, italic for the other.
                Assert.Equal(Color.FromArgb(unchecked((int)0xFF98FB98)), ivanov.BackColor);
                Assert.Equal(Color.FromArgb(unchecked((int)0xFFADD8E6)), sidorov.BackColor);
                Assert.True(ivanov.Font.Bold && !ivanov.Font.Italic);
                Assert.True(sidorov.Font.Italic && !sidorov.Font.Bold);
            }
        }

        [Fact]
        public void ExportWritesTheCallsAsASpreadsheet()
        {
            using (FTeleStat f = App.Start())
            {
                // Export writes into the startup folder. Single fails if an earlier run left
                // another .xls there, which is why the file is deleted in finally.
                App.Call(f, "bExport_Click", null, EventArgs.Empty);
                string file = Directory.GetFiles(Application.StartupPath, "*.xls").Single();
                try
                {
                    using (SpreadsheetDocument doc = SpreadsheetDocument.Open(file, false))
                    {
                        // The file is read as an Open XML workbook despite its .xls name. Row 2 is
                        // absent, so there is a title row, a gap, the header at row 3 and three
                        // calls at rows 4 to 6.
                        Row[] rows = doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Row>().ToArray();
                        Func<Row, string[]> text = r => r.Elements<Cell>().Select(c => c.InnerText).ToArray();
                        Assert.Equal(new uint[] { 1, 3, 4, 5, 6 }, rows.Select(r => r.RowIndex.Value));
                        // Row 1 starts with today's date in short form, then the title text.
                        Assert.Equal(DateTime.Today.ToShortDateString(), text(rows[0])[0]);
                        Assert.Equal("Телефонные вызовы с", text(rows[0])[1]);
                        // The header row has eight cells.
                        Assert.Equal(8, text(rows[1]).Length);
                        // After the first cell, the first call holds the phone, then its duration
                        // as hh:mm:ss.
                        Assert.Equal(new[] { "88001234567", "00:05:00" }, text(rows[2]).Skip(1).Take(2));
                        // The fourth cell of the third call is the matched person's full name.
                        Assert.Equal("Петров Петр Петрович", text(rows[4])[3]);
                    }
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    }
}
