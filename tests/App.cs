using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeleStat.Tests
{
    /// <summary>
    /// Starts the program's form as Main does, on a new copy of the stand-in database (schema and
    /// sample data), and reaches its members and handlers.
    /// </summary>
    static class App
    {
        public static string Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Starts the form; fresh starts on a new database, else on the one the last start left.</summary>
        public static FTeleStat Start(bool fresh = true)
        {
            if (fresh) File.Delete(Path.Combine(Dir, "PhoneStat.db"));
            FTeleStat f = new FTeleStat(new string[0]);
            f.Show();
            Call(f, "timerReselect_Tick", null, EventArgs.Empty);
            Application.DoEvents();
            return f;
        }

        /// <summary>Starts the form for a user whose account has admin rights.</summary>
        public static FTeleStat StartAdmin()
        {
            using (FTeleStat f = Start())
            {
                long aid = Get<Lic.clAccount>(f, "Acc").IdAccount;
                Get<Lic.SqlClass>(f, "clSQL").Exec("UPDATE [Accounts] SET [MaskAdmin]=1 WHERE [Id]=@p0", aid);
                Get<Lic.SqlClass>(f, "clSQL").Exec("INSERT INTO [AccProps] ([AId],[Key],[Value]) VALUES (@p0,'SOW','0')", aid);
            }
            return Start(false);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Runs the action, answers each message box it shows with the button whose text is one of the answers, and returns the boxes' captions.</summary>
        public static List<string> Answer(Action action, params string[] answers)
        {
            List<string> captions = new List<string>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().FullName.Contains("MessageBox")).ToList())
                {
                    captions.Add(box.Text);
                    Button b = box.Controls.OfType<Button>().FirstOrDefault(x => answers.Contains(x.Text.Replace("&", ""))) ?? box.Controls.OfType<Button>().First();
                    b.PerformClick();
                }
            };
            t.Start();
            try { action(); } finally { t.Stop(); t.Dispose(); }
            return captions;
        }

        /// <summary>Runs open, which shows a dialog of type T, and plays the script on that dialog; the script closes it.</summary>
        public static void Dialog<T>(Action open, Action<T> script) where T : Form
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                T d = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (d != null)
                {
                    t.Stop();
                    script(d);
                }
            };
            t.Start();
            try { open(); } finally { t.Stop(); t.Dispose(); }
        }

        public static void Click(object o, string button)
        {
            Get<Button>(o, button).PerformClick();
        }
    }
}
