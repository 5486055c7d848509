namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This delegate is hidden from COM. It exists only for .NET subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_DialogCloseEventHandler();
}
