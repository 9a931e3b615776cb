namespace ValraNex.ShowMsgBox {

    /// <summary>
    /// Event data of ShowMessageCompletedEventHandler (ShowMegBox.cs), the completion of an
    /// asynchronous ShowMessage call.
    /// </summary>
    public class ShowMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        public ShowMessageCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
