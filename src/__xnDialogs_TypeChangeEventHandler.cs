namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// It receives the dialog handle as an int, matching DispId 6.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_TypeChangeEventHandler([In] int hDlg);
}
