using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// Mono's DataGridView keeps FirstDisplayedScrollingRowIndex without moving the view; moving
        /// its current cell does, so under Mono the current cell goes to row i and the selected rows
        /// stay selected.
        /// </summary>
        private void MonoShowRow(DataGridView dgv, int i)
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                List<DataGridViewRow> selected = dgv.SelectedRows.Cast<DataGridViewRow>().ToList();
                dgv.CurrentCell = dgv.Rows[i].Cells[0];
                selected.ForEach(r => r.Selected = true);
            }
        }
    }
}
