/*
 * Shows a progress dialog on its own thread, so the calling thread stays free. startProgress must
 * come before stopProgress. stopProgress posts Close to the dialog's thread and waits for that
 * thread to end.
 */
using System.Threading;
using System.Windows.Forms;

using ValraNex.Forms;

namespace ValraNex
{
public static class clsProgress
{
    static  Thread th=new Thread(showProgressForm);
    static volatile frmProgress progressForm;

    public static void startProgress()
    {
         // Clearing the shared reference first keeps stopProgress from closing a form left over
         // from an earlier run.
         progressForm = null;
         th = new Thread(showProgressForm);
        th.Name="first";
        th.Start();
    }

    public static void showProgressForm()
    {
        frmProgress obj = new frmProgress();
        progressForm = obj;
        obj.ShowDialog();
        progressForm = null;
        obj.Dispose();
      
    }

    /// <summary>
    /// Does nothing when the window is already stopped, because th is null afterwards.
    /// </summary>
    public static void stopProgress()
    {
        if (th == null) return;
        // Polls every 10 ms until the dialog's handle exists, because BeginInvoke needs one. The
        // loop also ends if the thread has already finished.
        while (th.IsAlive)
        {
            frmProgress f = progressForm;
            if (f != null && f.IsHandleCreated)
            {
                // The exception is ignored when the handle goes away between the check and the
                // call.
                try { f.BeginInvoke(new MethodInvoker(f.Close)); }
                catch (System.InvalidOperationException) { }
                break;
            }
            Thread.Sleep(10);
        }
        th.Join();
        th = null; ;
        frmProgress obj = new frmProgress();
        obj.Close();
    }
}
}
