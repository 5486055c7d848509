namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET face of the timer's tick. Subscribing through it on a toolkit object makes the
    /// runtime create the timer's event provider.
    /// </summary>
    [ComEventInterface(typeof(__xnTimer), typeof(__xnTimer_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __xnTimer_Event
    {
        event __xnTimer_OnTimerEventHandler OnTimer;
    }
}
