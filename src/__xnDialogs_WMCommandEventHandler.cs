namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// wParam and lParam are by-ref, so changes made by the handler flow back.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_WMCommandEventHandler([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);
}
