using System;
using System.Threading;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Busy window that clsProgress shows on its own thread around long e-file runs and ends with
    /// Thread.Abort.
    /// </summary>
    public class frmProgress : Form
    {
        private Label LblWait;
        private ProgressBar PrgBusy;

        public frmProgress()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the window and keeps its messages moving until it is closed or its thread is
        /// aborted; the window is disposed on that same thread either way. A modal loop cut by
        /// Thread.Abort would leave the program unable to exit, hence this loop. Showing the window
        /// and moving its messages run in finally blocks, which an abort waits for: an abort in the
        /// middle of them would keep the windowing lock taken and hang the program.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Thread.CurrentThread.IsBackground = true;
            try
            {
                try { } finally { this.Show(); }
                while (this.Visible)
                {
                    try { } finally { System.Windows.Forms.Application.DoEvents(); }
                    Thread.Sleep(50);
                }
                return DialogResult.OK;
            }
            finally
            {
                this.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.LblWait = new Label();
            this.PrgBusy = new ProgressBar();
            this.SuspendLayout();
            this.LblWait.Location = new System.Drawing.Point(12, 9);
            this.LblWait.Size = new System.Drawing.Size(268, 20);
            this.LblWait.Text = "Please Wait...";
            this.LblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PrgBusy.Location = new System.Drawing.Point(12, 34);
            this.PrgBusy.Size = new System.Drawing.Size(268, 18);
            this.PrgBusy.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new System.Drawing.Size(292, 64);
            this.Controls.Add(this.LblWait);
            this.Controls.Add(this.PrgBusy);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Bravetix e MVAT";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
