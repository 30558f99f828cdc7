/*
 * Drives the main form through its messages tab, its command messages and its admin buttons, each
 * test starting a fresh admin instance and reaching private controls, fields and handlers by name
 * through App.Get and App.Call. Incoming mail is simulated by Receive, which writes a row straight
 * into the Messages table and reloads the message control, so later assertions see that row at
 * once. Timer and deactivate handlers are called directly so their effects can be checked without
 * waiting for real timers or focus changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WFCLibMessages;
using Xunit;

namespace TeleStat.Tests
{
    public class MessageTests
    {
        static readonly string me = Environment.UserDomainName + "\\" + Environment.UserName;

        /// <summary>
        /// Simulates an incoming message of Type 0 from a fixed sender to the current user, then
        /// reloads the control so the new row is shown before the caller's next assertion.
        /// </summary>
        static void Receive(FTeleStat f, string subject, string body)
        {
            // The parameters @p0 to @p3 bind in order to the trailing arguments: date, recipient,
            // subject and body.
            App.Get<Lic.SqlClass>(f, "clSQL").Exec("INSERT INTO [Messages] ([Date],[Task],[From],[To],[Subject],[Body],[Type]) VALUES (@p0,'TeleStat','OFFICE\\sidorov',@p1,@p2,@p3,0)",
                DateTime.Now, me, subject, body);
            App.Get<ucMessages>(f, "ucMessages1").Reload();
        }

        [Fact]
        public void TwoAccountsExchangeMessagesAndTheTabMarksUnreadOnes()
        {
            using (FTeleStat f = App.StartAdmin())
            {
                TabControl tabs = App.Get<TabControl>(f, "tabControl1");
                TabPage page = App.Get<TabPage>(f, "tP_Msg");
                // The page is attached to the tab control only after an admin start; a plain start
                // leaves it detached, as StartTests checks.
                Assert.Same(tabs, page.Parent);
                ucMessages messages = App.Get<ucMessages>(f, "ucMessages1");
                tabs.SelectedTab = page;
                messages.To = "OFFICE\\sidorov";
                App.Get<TextBox>(messages, "tBText").Text = "Добрый день";
                App.Click(messages, "bSend");
                // Another tab is selected before the reply arrives so that the unread marker can
                // appear on the messages tab title.
                tabs.SelectedTab = App.Get<TabPage>(f, "tPList");
                Receive(f, "", "Здравствуйте");
                // An unread message wraps the title in asterisks while another tab is selected;
                // selecting the tab restores the plain title, and a message arriving while the tab
                // is selected leaves it plain.
                Assert.Equal("***Сообщения***", page.Text);
                tabs.SelectedTab = page;
                Assert.Equal("Сообщения", page.Text);
                Receive(f, "", "Ещё одно");
                Assert.Equal("Сообщения", page.Text);
                // Column 4 holds the body and rows are listed newest first, so the message sent
                // first ends up last.
                Assert.Equal(new[] { "Ещё одно", "Здравствуйте", "Добрый день" },
                    messages.ucDGVMessage1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
            }
        }

        [Fact]
        public void CommandMessagesReachTheirHandlers()
        {
            using (FTeleStat f = App.StartAdmin())
            {
                // App.Answer presses OK on each message box raised during the action and returns
                // one string per box; the warning command yields a single box combining the
                // subject's remaining word with the sender in brackets.
                List<string> boxes = App.Answer(() => Receive(f, "#cmd warning Внимание", "Отключение сети"), "OK");
                Assert.Equal(new[] { "Внимание [OFFICE\\sidorov]" }, boxes);
                Receive(f, "#cmd info", "Бегущая строка");
                // The running line is checked only after a manual tick of the update timer.
                App.Call(f, "TimerUpdate_Tick", null, EventArgs.Empty);
                Assert.Contains("Бегущая строка", App.Get<WFCLibRunStr.ucRunStr>(f, "ucRunStr1").tBRun.Text);
                Receive(f, "#cmd systeminfo true", "");
                // Deactivate is raised before reading, and the test relies on it to write the
                // pending systeminfo reply.
                App.Call(f, "FTeleStat_Deactivate", null, EventArgs.Empty);
                List<List<string>> reply = App.Get<Lic.SqlClass>(f, "clSQL").Read("SELECT [To],[Subject],[Body] FROM [Messages] WHERE [Subject] LIKE 'RE %'");
                // Read returns a header row first, so reply[1] is the first data row: the reply
                // goes back to the sender with RE prefixed to the subject, and with the true
                // argument its body includes CPU details.
                Assert.Equal(new[] { "OFFICE\\sidorov", "RE #cmd systeminfo" }, reply[1].Take(2));
                Assert.Contains("CPU", reply[1][2]);
                Receive(f, "#cmd systeminfo", "");
                App.Call(f, "FTeleStat_Deactivate", null, EventArgs.Empty);
                reply = App.Get<Lic.SqlClass>(f, "clSQL").Read("SELECT [Body] FROM [Messages] WHERE [Subject] LIKE 'RE %' ORDER BY [Id]");
                // Two replies plus the header row give a count of 3; the second reply, requested
                // without true, carries no CPU data.
                Assert.Equal(3, reply.Count);
                Assert.DoesNotContain("CPU", reply[2][0]);
                Receive(f, "#cmd update", "");
                Assert.True(App.Get<bool>(f, "UpdateRq"));
                // The update command only sets the private UpdateRq flag, which is reset by
                // reflection before the form is disposed.
                typeof(FTeleStat).GetField("UpdateRq", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, false);
            }
        }

        /// <summary>
        /// Shows all staff, selects the first row whose column 2 equals the phone, then raises the
        /// grid click to load that employee; First throws if no row matches.
        /// </summary>
        static void ClickStaff(FTeleStat f, string phone)
        {
            App.Call(f, "bStaffShowAll_Click", null, EventArgs.Empty);
            DataGridView g = App.Get<DataGridView>(f, "staffDataGridView");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString() == phone).Cells[0];
            App.Call(f, "staffDataGridView_Click", g, EventArgs.Empty);
        }

        [Fact]
        public void AdminButtonsTakeTheLastIpAndComputerFromTheLog()
        {
            // The log receives the arguments the IP button launches with; deleting it first lets
            // the polling below detect a fresh write.
            string log = Path.Combine(App.Dir, "msra.log");
            File.Delete(log);
            using (FTeleStat f = App.StartAdmin())
            {
                Button ip = App.Get<Button>(f, "b_shell_ip"), comp = App.Get<Button>(f, "b_shell_comp");
                ClickStaff(f, "1101");
                Assert.Equal("10.0.5.21", ip.Text);
                Assert.Equal("pc-sidorov.office.local", comp.Text);
                Assert.True(ip.Enabled && comp.Enabled);
                // The admin page stays attached while either button is enabled and is detached
                // (Parent null) once neither is.
                Assert.NotNull(App.Get<TabPage>(f, "tPpadmin").Parent);
                App.Call(f, "b_shell_ip_Click", ip, EventArgs.Empty);
                // Polls up to 50 times at 100 ms, about 5 seconds, for the launched process to
                // write the log.
                for (int i = 0; i < 50 && !File.Exists(log); i++) Thread.Sleep(100);
                Assert.Equal("/offerRA 10.0.5.21", File.ReadAllText(log).Trim());

                // Phone 1201 has an IP but no computer name, and 1202 has neither, so the buttons
                // disable one by one.
                ClickStaff(f, "1201");
                Assert.True(ip.Enabled);
                Assert.False(comp.Enabled);
                ClickStaff(f, "1202");
                Assert.False(ip.Enabled || comp.Enabled);
                Assert.Null(App.Get<TabPage>(f, "tPpadmin").Parent);
            }
        }
    }
}
