using System.Threading;
using System.Windows.Forms;

using ValraNex.Forms;

namespace ValraNex
{
public static class clsProgress
{
    static  Thread th=new Thread(showProgressForm);

    /// <summary>
    /// Each call creates a new thread, so the dialog runs its own message loop and does not block
    /// the caller.
    /// </summary>
    public static void startProgress()
    {
         th = new Thread(showProgressForm);
        th.Name="first";
        th.Start();
    }

    public static void showProgressForm()
    {
        frmProgress obj = new frmProgress();
        obj.ShowDialog();
      
    }

    /// <summary>
    /// Does nothing when the window is already stopped, because th is null afterwards.
    /// </summary>
    public static void stopProgress()
    {
        if (th == null) return;
        th.Abort();
        th = null; ;
        frmProgress obj = new frmProgress();
        obj.Close();
    }
}
}
