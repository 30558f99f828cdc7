using System;
using System.Windows.Forms;

namespace TeleStat
{
    public partial class FTeleStat : Form
    {
        private bool ClosedRaised = false;

        /// <summary>
        /// Mono's Application.Exit raises FormClosing but never FormClosed, so under Mono the
        /// closing work (the log line and a requested update) is started from here, once.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel && !ClosedRaised && e.CloseReason == CloseReason.ApplicationExitCall && Type.GetType("Mono.Runtime") != null)
            {
                ClosedRaised = true;
                OnFormClosed(new FormClosedEventArgs(e.CloseReason));
            }
        }
    }
}
