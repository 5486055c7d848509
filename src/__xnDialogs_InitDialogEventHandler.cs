namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// It receives the dialog handle as an int, matching DispId 2.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_InitDialogEventHandler([In] int hDlg);
}
