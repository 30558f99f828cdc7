// Stand-in for the maker's text box with a prompt (WFCLibCommon.textBoxYuK): shows InitString in
// InitColor while empty and unfocused; Content is what the user typed, and each change of it raises
// ContentChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WFCLibCommon
{
    public class textBoxYuK : UserControl
    {
        public delegate void SelectedModeChanged();
        public event SelectedModeChanged ContentChanged;

        readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        bool prompt;
        string initString = "";

        public Color InitColor { get; set; }
        public Color TextColor { get; set; }
        public bool Multiline { get { return box.Multiline; } set { box.Multiline = value; } }
        public string[] Lines { get { return box.Lines; } set { box.Lines = value; } }
        /// <summary>
        /// Unlike Control.BackColor, which paints the control itself, this reads and sets the
        /// colour of the inner text box.
        /// </summary>
        public override Color BackColor { get { return box.BackColor; } set { box.BackColor = value; } }
        public string InitString { get { return initString; } set { initString = value; ShowPrompt(); } }

        public string Content
        {
            get { return prompt ? "" : box.Text; }
            set { prompt = false; box.ForeColor = TextColor; box.Text = value; ShowPrompt(); }
        }

        public textBoxYuK()
        {
            InitColor = Color.Gray;
            TextColor = Color.Black;
            Controls.Add(box);
            box.Enter += delegate { if (prompt) { prompt = false; box.Text = ""; box.ForeColor = TextColor; } };
            box.Leave += delegate { ShowPrompt(); };
            box.TextChanged += delegate { if (!prompt && ContentChanged != null) ContentChanged(); };
        }

        void ShowPrompt()
        {
            if (!box.Focused && (prompt || box.Text.Length == 0))
            {
                prompt = true;
                box.ForeColor = InitColor;
                box.Text = initString;
            }
        }
    }
}
