namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Like the file change event, it carries only the dialog handle as an int.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_FolderChangeEventHandler([In] int hDlg);
}
