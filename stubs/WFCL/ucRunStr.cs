// Stand-in for the maker's running line (WFCLibRunStr.ucRunStr): the text given through AddText
// moves from right to left in tBRun, one character every RunStringSpeed milliseconds.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WFCLibRunStr
{
    public class ucRunStr : UserControl
    {
        public TextBox tBRun = new TextBox { Dock = DockStyle.Fill, ReadOnly = true, BorderStyle = BorderStyle.None };
        readonly Timer timer = new Timer();
        string text = "";
        int pos;

        public string RunStringAdd { get; set; }
        public int RunStringSpeed { get { return timer.Interval; } set { timer.Interval = Math.Max(1, value); } }
        public bool RunStringStart { get { return timer.Enabled; } set { timer.Enabled = value; } }

        public ucRunStr()
        {
            Controls.Add(tBRun);
            timer.Tick += delegate { Step(); };
        }

        /// <summary>Shows the lines one after another (after the current text unless bNew).</summary>
        public void AddText(List<string> lines, bool bNew)
        {
            string s = string.Join("   ***   ", lines ?? new List<string>());
            text = bNew || text.Length == 0 ? s : text + "   ***   " + s;
            pos = 0;
            Step();
        }

        void Step()
        {
            if (text.Length == 0) return;
            string loop = text + "      ";
            tBRun.Text = loop.Substring(pos) + loop.Substring(0, pos);
            pos = (pos + 1) % loop.Length;
        }
    }
}
