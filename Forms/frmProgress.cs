using System;
using System.Threading;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Busy window that clsProgress shows on its own thread around long e-file runs and closes
    /// when the run ends. Under Mono, whose windowing code now and then ends or hangs the whole program
    /// when a second thread shows a window, it is not shown: the e-file runs alone.
    /// </summary>
    public class frmProgress : Form
    {
        private Label LblWait;
        private ProgressBar PrgBusy;

        /// <summary>The thread that shows the latest busy window.</summary>
        private static Thread thWindow;

        /// <summary>
        /// clsProgress.stopProgress makes one right after it closes the window: waiting here until the
        /// busy window is gone keeps the caller's next window from meeting it half closed.
        /// </summary>
        public frmProgress()
        {
            if (thWindow != null)
            {
                thWindow.Join(2000);
            }
            this.InitializeComponent();
        }

        /// <summary>Set when the thread that clsProgress started is ended; the window then closes.</summary>
        private volatile bool bStopped;

        /// <summary>
        /// Waits on the caller's thread, the one clsProgress starts, while the window is shown on a
        /// thread of its own, until the window is closed.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Thread.CurrentThread.IsBackground = true;
            Thread thShow = new Thread(this.ShowUntilStopped);
            thShow.IsBackground = true;
            try
            {
                thShow.Start();
                thWindow = thShow;
                while (thShow.IsAlive)
                {
                    Thread.Sleep(50);
                }
                return DialogResult.OK;
            }
            finally
            {
                this.bStopped = true;
            }
        }

        /// <summary>
        /// Shows the window and keeps its messages moving until it is closed or stopped; the
        /// window is disposed on this same thread either way.
        /// </summary>
        private void ShowUntilStopped()
        {
            try
            {
                if (Type.GetType("Mono.Runtime") != null)
                {
                    return;
                }
                this.Show();
                while (this.Visible && !this.bStopped)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(50);
                }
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
