/*
 * Checks the staff directory side of the main form: staff search by name and internal phone, the
 * department tree and its buttons, department search by name or abbreviation, and the personal
 * card shown when a person is clicked. Counts are read from the search labels, and results from
 * the selected rows of staffDataGridView. The card test puts a shell script named xdg-open first
 * on PATH, so opening an e-mail link can be observed through the file that script writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TeleStat.Tests
{
    public class DirectoryTests
    {
        /// <summary>
        /// Full names in column 0 of the selected staff rows, in grid order.
        /// </summary>
        static string[] Selected(DataGridView g)
        {
            return g.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        [Fact]
        public void StaffSearchCountsSelectsAndClearsTheOtherBoxes()
        {
            using (FTeleStat f = App.Start())
            {
                DataGridView g = App.Get<DataGridView>(f, "staffDataGridView");
                Label count = App.Get<Label>(f, "l_search_staff");
                TextBox fio = App.Get<TextBox>(f, "tBFindFIO");
                // The text is set in two steps, like typing. The final text matches two full
                // names.
                fio.Text = "о";
                fio.Text = "ович";
                Assert.Equal("2", count.Text);
                Assert.Equal(new[] { "Иванов Иван Иванович", "Петров Петр Петрович" }, Selected(g));
                // Picking the second match with nUD_search_staff leaves both matches selected.
                App.Get<NumericUpDown>(f, "nUD_search_staff").Value = 2;
                Assert.Equal(2, Selected(g).Length);

                TextBox intTel = App.Get<TextBox>(f, "tBFindTelInt");
                // Searching by internal phone clears the name box. 11 matches 1101 and 1102, which
                // are read from column 2 and sorted so that grid order does not matter.
                intTel.Text = "11";
                Assert.Equal("", fio.Text);
                Assert.Equal("2", count.Text);
                Assert.Equal(new[] { "1101", "1102" }, g.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.Cells[2].Value.ToString()).OrderBy(s => s));
                // No phone contains 99, so the count is 0 and nothing is selected.
                intTel.Text = "99";
                Assert.Equal("0", count.Text);
                Assert.Empty(Selected(g));
            }
        }

        [Fact]
        public void TreeSelectionFiltersStaffInPriorityOrder()
        {
            using (FTeleStat f = App.Start())
            {
                TreeView tree = App.Get<TreeView>(f, "tVStruct");
                // Choosing the first department lists its staff by priority, not alphabetically,
                // with the department head first.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                DataGridView g = App.Get<DataGridView>(f, "staffDataGridView");
                Assert.Equal(new[] { "Сидоров Сергей Сергеевич", "Иванов Иван Иванович" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                // Expand all opens nested nodes such as the second department, and collapse all
                // closes even the root.
                App.Call(f, "bStructExpandAll_Click", null, EventArgs.Empty);
                Assert.True(tree.Nodes[0].Nodes[1].IsExpanded);
                App.Call(f, "bStructCollapseAll_Click", null, EventArgs.Empty);
                Assert.False(tree.Nodes[0].IsExpanded);
                // Reloading the structure lists all six staff again and rebuilds both root nodes.
                App.Call(f, "bUpdateStruct_Click", null, EventArgs.Empty);
                Assert.Equal(6, g.Rows.Count);
                Assert.Equal(2, tree.Nodes.Count);
            }
        }

        [Fact]
        public void DepartmentSearchCountsByNameOrAbbreviationAndSelectsTheNthMatch()
        {
            using (FTeleStat f = App.Start())
            {
                WFCLibCommon.textBoxYuK box = App.Get<WFCLibCommon.textBoxYuK>(f, "tBYuK_dep_search");
                Label count = App.Get<Label>(f, "l_dep_search");
                TreeView tree = App.Get<TreeView>(f, "tVStruct");
                // Name search ignores case: two departments contain the word, and the counter
                // picks the second.
                box.Content = "отдел";
                Assert.Equal("2", count.Text);
                App.Get<NumericUpDown>(f, "nUD_dep_search").Value = 2;
                Assert.Equal("Отдел благоустройства (Кузнецова А.В.)", tree.SelectedNode.Text);
                // An abbreviation finds nothing while cBabrev is off, and the search button is
                // disabled at zero matches.
                box.Content = "ЖКХ";
                Assert.Equal("0", count.Text);
                Assert.False(App.Get<Button>(f, "bDepSearch").Enabled);

                // With abbreviations on, the same text counts one match, enables the button and
                // selects that match at once.
                App.Get<CheckBox>(f, "cBabrev").Checked = true;
                Assert.Equal("1", count.Text);
                Assert.True(App.Get<Button>(f, "bDepSearch").Enabled);
                Assert.Equal("Жилищно-коммунальное хозяйство", tree.SelectedNode.Text);
                // Abbreviation search also ignores case, and the button then selects the match.
                box.Content = "гиц";
                Assert.Equal("1", count.Text);
                App.Call(f, "bDepSearch_Click", null, EventArgs.Empty);
                Assert.Equal("Городской информационный центр", tree.SelectedNode.Text);
            }
        }

        /// <summary>
        /// Makes the named person's first cell current, then runs the click handler that fills the
        /// card.
        /// </summary>
        static void ClickStaff(FTeleStat f, string fio)
        {
            DataGridView g = App.Get<DataGridView>(f, "staffDataGridView");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == fio).Cells[0];
            App.Call(f, "staffDataGridView_Click", g, EventArgs.Empty);
        }

        [Fact]
        public void PersonalCardShowsThePersonWithPhotoFromDatabaseFileOrNone()
        {
            using (FTeleStat f = App.Start())
            {
                ClickStaff(f, "Сидоров Сергей Сергеевич");
                Assert.Equal("Отдел информационных технологий (Сидоров С.С.)", App.Get<TextBox>(f, "tBpDep").Text);
                Assert.Equal("Сидоров Сергей Сергеевич", App.Get<TextBox>(f, "tBpFIO").Text);
                Assert.Equal("Начальник отдела", App.Get<TextBox>(f, "tBpPost").Text);
                // The phone line shows the internal number, followed by the city number when the
                // person has one. The third person below has none.
                Assert.Equal("1101 вн., (8442) 234501", App.Get<TextBox>(f, "tBpTel").Text);
                Assert.Equal("sidorov@city.local", App.Get<TextBox>(f, "tBpEMail").Text);
                string bin = Path.Combine(Path.GetTempPath(), "telestat-xdg"), got = Path.Combine(bin, "got");
                // The script writes its first argument to a temporary name and then renames it, so
                // the polling loop never reads a half-written file. chmod makes the script
                // executable, and the ':' separator and /bin/sh make this setup Unix-only.
                Directory.CreateDirectory(bin);
                File.Delete(got);
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + got + ".new && mv " + got + ".new " + got + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
                App.Call(f, "tBpEMail_DoubleClick", null, EventArgs.Empty);
                // Polls up to 50 times at 100 ms, about five seconds, for the opener to run.
                for (int i = 0; i < 50 && !File.Exists(got); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("mailto:sidorov@city.local", File.ReadAllText(got).Trim());
                Assert.Equal("ул. Мира, 1, каб. 10", App.Get<TextBox>(f, "tBpAdr").Text);
                PictureBox foto = App.Get<PictureBox>(f, "pBfoto");
                // The first person has no photo, so the picture box stays empty.
                Assert.Null(foto.Image);
                // The grid is reset to all staff before each further lookup by name. The other two
                // people get photos that are 48 px wide and 64 px high.
                App.Call(f, "bStaffShowAll_Click", null, EventArgs.Empty);
                ClickStaff(f, "Петров Петр Петрович");
                Assert.Equal(48, foto.Image.Width);
                App.Call(f, "bStaffShowAll_Click", null, EventArgs.Empty);
                ClickStaff(f, "Иванов Иван Иванович");
                Assert.Equal("1102 вн.", App.Get<TextBox>(f, "tBpTel").Text);
                Assert.Equal(64, foto.Image.Height);
            }
        }

        [Fact]
        public void PersonFoundBySearchFillsTheCardAfterTheDepartmentIsShown()
        {
            using (FTeleStat f = App.Start())
            {
                App.Get<Lic.SqlClass>(f, "clSQL").Exec("INSERT INTO [Staff] ([Did],[FIO],[Seat],[IntPhone],[Priority],[NumberGov]) VALUES (2,'Алексеев Алексей Алексеевич','Техник','1103',3,1)");
                App.Call(f, "bStaffShowAll_Click", null, EventArgs.Empty);
                App.Get<TextBox>(f, "tBFindFIO").Text = "А";
                App.Get<TextBox>(f, "tBFindFIO").Text = "Алексеев";
                ClickStaff(f, "Алексеев Алексей Алексеевич");
                Assert.Equal("Отдел информационных технологий (Сидоров С.С.)", App.Get<TreeView>(f, "tVStruct").SelectedNode.Text);
                Assert.Equal("Алексеев Алексей Алексеевич", App.Get<TextBox>(f, "tBpFIO").Text);
                Assert.Equal("1103 вн.", App.Get<TextBox>(f, "tBpTel").Text);
            }
        }
    }
}
