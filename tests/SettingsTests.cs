/*
 * Checks that settings persist and change behaviour across restarts. In-process tests start the
 * form twice, the second time with App.Start(false), which keeps what the first instance stored;
 * settings and database edits made between starts show up in the next instance. Update tests
 * instead run the executable under mono from a temporary copy of the application folder built by
 * RunCopy, so forced updates and a missing cfg never touch the shared folder. The shared
 * TeleStat.cfg is edited only inside try/finally and restored afterwards.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TeleStat.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void AccountSettingsSurviveARestart()
        {
            using (FTeleStat f = App.Start())
            {
                App.Get<TextBox>(f, "tBAccFIO").Text = "Иванов Иван Иванович";
                App.Get<TextBox>(f, "tBAccSeat").Text = "Программист";
                App.Get<CheckBox>(f, "cB_LastCallEn").Checked = true;
                App.Get<TextBox>(f, "tBAccDocFolder").Text = "/tmp/письма";
                Button save = App.Get<Button>(f, "bPropSave");
                // The edits enable Save, and storing the settings disables it again.
                Assert.True(save.Enabled);
                App.Call(f, "bPropSave_Click", save, EventArgs.Empty);
                Assert.False(save.Enabled);
            }
            using (FTeleStat f = App.Start(false))
            {
                Assert.Equal("Иванов Иван Иванович", App.Get<TextBox>(f, "tBAccFIO").Text);
                Assert.Equal("Программист", App.Get<TextBox>(f, "tBAccSeat").Text);
                Assert.True(App.Get<CheckBox>(f, "cB_LastCallEn").Checked);
                Assert.False(App.Get<CheckBox>(f, "cB_UserActivity").Checked);
                Assert.Equal("/tmp/письма", App.Get<TextBox>(f, "tBAccDocFolder").Text);
                // The signer line is derived from the saved full name: given name and patronymic
                // become initials placed before the surname, followed by a newline.
                Assert.Equal("И. И. Иванов" + Environment.NewLine, App.Get<TextBox>(f, "tBDocumentIsp").Text);
            }
        }

        [Fact]
        public void TheAdminPropertyOverridesTheAdminMask()
        {
            long aid;
            // The SqlClass taken from the first instance is still used after that instance is
            // disposed, to edit the database between starts.
            Lic.SqlClass sql;
            using (FTeleStat f = App.StartAdmin())
            {
                // The admin start enables user features through the account mask; the Admin=false
                // property added below then overrides the mask on the next start and hides the
                // messages tab.
                Assert.True(App.Get<Lic.LiClass>(f, "Lc").ConfigValue.UserEnable);
                aid = App.Get<Lic.clAccount>(f, "Acc").IdAccount;
                sql = App.Get<Lic.SqlClass>(f, "clSQL");
                sql.Exec("INSERT INTO [AccProps] ([AId],[Key],[Value]) VALUES (@p0,'Admin','false')", aid);
            }
            using (FTeleStat f = App.Start(false))
            {
                Assert.False(App.Get<Lic.LiClass>(f, "Lc").ConfigValue.UserEnable);
                Assert.Null(App.Get<TabPage>(f, "tP_Msg").Parent);
                // With the mask cleared, the property value set next is the only thing left that
                // can re-enable admin on the third start.
                sql.Exec("UPDATE [Accounts] SET [MaskAdmin]=0 WHERE [Id]=@p0", aid);
                sql.Exec("UPDATE [AccProps] SET [Value]='да' WHERE [AId]=@p0 AND [Key]='Admin'", aid);
            }
            using (FTeleStat f = App.Start(false))
            {
                Assert.True(App.Get<Lic.LiClass>(f, "Lc").ConfigValue.UserEnable);
            }
        }

        [Fact]
        public void ANewerRevisionLightsTheButtonAndTheSameVersionChangesNothing()
        {
            using (FTeleStat f = App.Start())
            {
                WFCLUpdateButton.UCbuttonUpdate button = App.Get<WFCLUpdateButton.UCbuttonUpdate>(f, "uCbuttonUpdate1");
                Assert.False(button.Enable);
                Assert.Equal(SystemColors.ControlText, f.ForeColor);
                Assert.False(App.Get<bool>(f, "UpdateRq"));
            }
            string cfg = Path.Combine(App.Dir, "TeleStat.cfg");
            string text = File.ReadAllText(cfg);
            try
            {
                // Raising Revision from 0 to 1 makes the configured version newer than the running
                // one, so the button is enabled with a v1.0.1 title and the form text turns
                // HotTrack, while no forced update is requested.
                File.WriteAllText(cfg, text.Replace("Revision=0", "Revision=1"));
                using (FTeleStat f = App.Start())
                {
                    WFCLUpdateButton.UCbuttonUpdate button = App.Get<WFCLUpdateButton.UCbuttonUpdate>(f, "uCbuttonUpdate1");
                    Assert.True(button.Enable);
                    Assert.Equal("Загрузить v1.0.1", button.TitlePrefix);
                    Assert.Equal(SystemColors.HotTrack, f.ForeColor);
                    Assert.False(App.Get<bool>(f, "UpdateRq"));
                }
            }
            finally
            {
                // Restores the original cfg even when an assertion fails, because other tests read
                // the same file.
                File.WriteAllText(cfg, text);
            }
        }

        /// <summary>Runs the program from a copy of its folder whose settings are changed by edit; returns the folder.</summary>
        static string RunCopy(Func<string, string> edit)
        {
            string dir = Path.Combine(Path.GetTempPath(), "telestat-update");
            // Removes any earlier copy, including its update folder, so leftovers from a previous
            // run cannot affect this one.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(App.Dir)) File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            // The database copy is deleted so a test can check whether the program created it
            // again.
            File.Delete(Path.Combine(dir, "PhoneStat.db"));
            string cfg = Path.Combine(dir, "TeleStat.cfg");
            string text = edit(File.ReadAllText(cfg));
            // An edit that returns null removes the cfg entirely.
            if (text == null) File.Delete(cfg); else File.WriteAllText(cfg, text);
            using (Process p = Process.Start(new ProcessStartInfo("mono", "TeleStat.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true }))
            {
                // Standard error is redirected and drained in the background so the child cannot
                // block on a full pipe; its text is ignored.
                p.StandardError.ReadToEndAsync();
                // The program must end by itself within 30 seconds with exit code 0 in every case
                // these tests build.
                Assert.True(p.WaitForExit(30000));
                Assert.Equal(0, p.ExitCode);
            }
            return dir;
        }

        [Fact]
        public void AForcedUpdateEndsTheProgramAndStartsTheScriptFromTheUpdateFolder()
        {
            string script = null;
            string dir = RunCopy(t =>
            {
                // The update folder sits inside the copy RunCopy just made, with a 64 subfolder on
                // 64-bit systems; edit runs before the program starts, so the script is in place
                // when it looks.
                string folder = Path.Combine(Path.GetTempPath(), "telestat-update", "update", Environment.Is64BitOperatingSystem ? "64" : "");
                Directory.CreateDirectory(folder);
                script = Path.Combine(folder, "update.sh");
                // The script writes its arguments to an updated file beside itself, recording both
                // that it ran and what it received.
                File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/updated\"\n");
                Process.Start("chmod", "+x " + script).WaitForExit();
                // Version 1.1 plus UpdateForce=true makes the start a forced update; the append
                // relies on the cfg ending with a line break.
                return t.Replace("Version=1.0", "Version=1.1") + "UpdateForce=true\n";
            });
            string marker = Path.Combine(Path.GetDirectoryName(script), "updated");
            // Polls up to about 5 seconds for the script's marker; its single expected argument is
            // TeleStat.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("TeleStat", File.ReadAllText(marker).Trim());
        }

        [Fact]
        public void AnUpdateWithNoScriptIsLoggedAndEndsTheProgram()
        {
            string dir = RunCopy(t => t.Replace("Version=1.0", "Version=1.1") + "UpdateForce=true\n");
            Lic.SqlClass sql = new Lic.SqlClass { ConnectionStringTemlate = "Data Source=" + Path.Combine(dir, "PhoneStat.db") };
            // Skip(1) drops the header row that Read returns first; the program logs the missing
            // script under the Обновление value.
            Assert.Contains(sql.Read("SELECT [Param] FROM [Log] WHERE [Value]='Обновление'").Skip(1), r => r[0].EndsWith("Не задан скрипт обновлений!"));
        }

        [Fact]
        public void MissingSettingsEndTheProgram()
        {
            // With no cfg the program exits cleanly before creating the database that RunCopy
            // deleted.
            string dir = RunCopy(t => null);
            Assert.False(File.Exists(Path.Combine(dir, "PhoneStat.db")));
        }
    }
}
