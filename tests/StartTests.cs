/*
 * Checks what a plain start loads into the form (title with the current user, department tree,
 * staff grid, per-domain usage, hidden admin tabs) and that a second real process under mono
 * closes itself while the first keeps running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TeleStat.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTitleTreeStaffAndDomainUsage()
        {
            using (FTeleStat f = App.Start())
            {
                Assert.StartsWith("ТелеСтат v1.0.0 - " + Environment.UserDomainName + "\\" + Environment.UserName, f.Text);
                TreeView tree = App.Get<TreeView>(f, "tVStruct");
                // Dump flattens the tree as Text[children] at every level, so a leaf ends with
                // empty brackets.
                Assert.Equal("Администрация города[Отдел информационных технологий (Сидоров С.С.)[]Жилищно-коммунальное хозяйство[Отдел благоустройства (Кузнецова А.В.)[]]]" +
                    "Городской информационный центр[]", Dump(tree.Nodes));
                Assert.Equal(6, App.Get<DataGridView>(f, "staffDataGridView").Rows.Count);
                ListBox domains = App.Get<ListBox>(f, "lB_use_domain");
                // Each item reads count, tab, domain name; the domain with 2 uses is expected
                // first.
                Assert.Equal("2\tOFFICE", domains.Items[0]);
                Assert.Contains("1\tCITY", domains.Items.Cast<string>());
                Assert.Contains("за период 30 дней", App.Get<Label>(f, "l_use_domain").Text);
                // A plain start leaves the messages and admin tabs detached from the tab control.
                Assert.Null(App.Get<TabPage>(f, "tP_Msg").Parent);
                Assert.Null(App.Get<TabPage>(f, "tPpadmin").Parent);
            }
        }

        /// <summary>
        /// Recurses through the nodes, so an empty collection yields an empty string.
        /// </summary>
        static string Dump(TreeNodeCollection nodes)
        {
            return string.Concat(nodes.Cast<TreeNode>().Select(n => n.Text + "[" + Dump(n.Nodes) + "]"));
        }

        [Fact]
        public void SecondCopyClosesItself()
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "TeleStat.exe") { WorkingDirectory = App.Dir, UseShellExecute = false };
            using (Process first = Process.Start(psi))
            {
                try
                {
                    // Gives the first instance time to finish starting before the second is
                    // launched.
                    System.Threading.Thread.Sleep(4000);
                    using (Process second = Process.Start(psi))
                    {
                        // The second copy must exit within 20 seconds while the first is still
                        // running.
                        Assert.True(second.WaitForExit(20000));
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // Killed in finally so the first instance never outlives the test, even after
                    // a failed assertion.
                    first.Kill();
                }
            }
        }
    }
}
