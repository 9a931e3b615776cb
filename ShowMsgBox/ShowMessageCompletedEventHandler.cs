#pragma warning disable 1591

namespace ValraNex.ShowMsgBox {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ShowMessageCompletedEventHandler(object sender, ShowMessageCompletedEventArgs e);
}

#pragma warning restore 1591
