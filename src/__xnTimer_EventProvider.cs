namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// Maps OnTimer add and remove to Advise and Unadvise, with one sink and one cookie for each
    /// handler, all under a lock on this object.
    /// </summary>
    internal sealed class __xnTimer_EventProvider : __xnTimer_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs on the first add, and again after the last removal has cleared the connection point
        /// and the list.
        /// </summary>
        private void Init()
        {
            Guid iID = new Guid(new byte[] { 0x4b, 0xba, 0xf7, 60, 0x83, 0x45, 0xcf, 0x4b, 0x80, 0x24, 0x2c, 1, 0xaf, 0x60, 0x59, 0x76 });
            IConnectionPoint ppCP = null;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iID, out ppCP);
            this.m_ConnectionPoint = (IConnectionPoint) ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnTimer(__xnTimer_OnTimerEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnTimer_SinkHelper element = new __xnTimer_SinkHelper();
                int num = 0;
                // Advise happens before the delegate is set, so a tick in between is ignored.
                this.m_ConnectionPoint.Advise(element, out num);
                element.m_dwCookie = num;
                element.m_OnTimerDelegate = value;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the first matching sink is removed. If count was 1, the connection point is
        /// released and reset to null.
        /// </summary>
        public void remove_OnTimer(__xnTimer_OnTimerEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnTimer_SinkHelper helper = (__xnTimer_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnTimerDelegate != null) && helper.m_OnTimerDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public __xnTimer_EventProvider(object RCWObject)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWObject;
        }

        /// <summary>
        /// Dispose does not unadvise any remaining sinks.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        event __xnTimer_OnTimerEventHandler __xnTimer_Event.OnTimer
        {
            add { this.add_OnTimer(value); }
            remove { this.remove_OnTimer(value); }
        }
    }
}
