namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// hDlg is passed as a 32-bit int, the width the interface declares.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_FileChangeEventHandler([In] int hDlg);
}
