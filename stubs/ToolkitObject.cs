// A stand-in for one of the toolkit's COM objects that raise events, and for the runtime's wrapper
// around it: neither exists off Windows. It plays the toolkit's connection point and IDispatch
// calls, and the runtime's creation of an event provider; nothing else of the toolkit is here.
namespace WelraVan.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// An object that raises the events of one source interface through its one connection point.
    /// </summary>
    public sealed class ToolkitObject : IConnectionPointContainer
    {
        private Type m_SourceInterface;
        private ConnectionPoint m_ConnectionPoint;
        private Dictionary<Type, object> m_Providers;

        public ToolkitObject(Type sourceInterface)
        {
            this.m_SourceInterface = sourceInterface;
            this.m_ConnectionPoint = new ConnectionPoint();
            this.m_Providers = new Dictionary<Type, object>();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = (riid == this.m_SourceInterface.GUID) ? this.m_ConnectionPoint : null;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The runtime's part: the event provider that T's ComEventInterface attribute names, made
        /// once for this object and T, with this object as its wrapper.
        /// </summary>
        public T As<T>()
        {
            object provider;
            if (!this.m_Providers.TryGetValue(typeof(T), out provider))
            {
                ComEventInterfaceAttribute attribute = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
                provider = Activator.CreateInstance(attribute.EventProvider, this);
                this.m_Providers.Add(typeof(T), provider);
            }
            return (T) provider;
        }

        /// <summary>
        /// The toolkit's part, as IDispatch::Invoke does it: calls the method with this DispId on
        /// every advised sink. By-ref arguments come back changed in args.
        /// </summary>
        public void Raise(int dispId, params object[] args)
        {
            MethodInfo method = this.m_SourceInterface.GetMethods().First(m => m.GetCustomAttribute<DispIdAttribute>().Value == dispId);
            foreach (object sink in this.m_ConnectionPoint.m_Sinks.Values.ToList())
            {
                method.Invoke(sink, args);
            }
        }

        /// <summary>
        /// Keeps the advised sinks by cookie, in the order they were advised.
        /// </summary>
        private sealed class ConnectionPoint : IConnectionPoint
        {
            public SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();
            private int m_LastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++this.m_LastCookie;
                this.m_Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                this.m_Sinks.Remove(dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotSupportedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotSupportedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }
        }
    }
}
