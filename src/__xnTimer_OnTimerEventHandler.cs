namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The tick delegate takes no arguments and is used only by .NET subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnTimer_OnTimerEventHandler();
}
