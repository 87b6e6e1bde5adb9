// Stand-in for what every native component does alike: the connection points that hold the
// sinks it fires its events to, the event providers the CLR would keep for it, the window its
// container hands it, and the licence check, which always refuses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Stubs
{
    public abstract class StubComponent : UCOMIConnectionPointContainer
    {
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private const int CLASS_E_NOTLICENSED = unchecked((int)0x80040112);

        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();
        private readonly Dictionary<Type, object> providers = new Dictionary<Type, object>();

        /// <param name="sourceInterfaces">the event interfaces the component fires</param>
        protected StubComponent(params Type[] sourceInterfaces)
        {
            foreach (Type source in sourceInterfaces)
            {
                points[source.GUID] = new ConnectionPoint(this, source.GUID);
            }
        }

        /// <summary>
        /// The window the container hosts the component in, if any.
        /// </summary>
        public Control Window { get; set; }

        /// <summary>
        /// No user and password are accepted.
        /// </summary>
        public void Register(string strUser, string strPassword)
        {
            throw new COMException("The licence is refused.", CLASS_E_NOTLICENSED);
        }

        internal ConnectionPoint Find(Guid iid)
        {
            points.TryGetValue(iid, out ConnectionPoint point);
            return point;
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            ppCP = Find(riid) ?? throw new COMException("No connection point.", CONNECT_E_NOCONNECTION);
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Calls every sink advised to the connection point of the event interface T.
        /// </summary>
        protected void Fire<T>(Action<T> call)
        {
            foreach (T sink in Find(typeof(T).GUID).Sinks)
            {
                call(sink);
            }
        }

        /// <summary>
        /// The event provider for the events interface T, created on first use.
        /// </summary>
        protected T Events<T>()
        {
            lock (providers)
            {
                if (!providers.TryGetValue(typeof(T), out object provider))
                {
                    providers[typeof(T)] = provider = ComHost.CreateEventProvider(typeof(T), this);
                }
                return (T)provider;
            }
        }
    }

    /// <summary>
    /// One outgoing interface's connection point: sinks are advised with a fresh cookie and
    /// unadvised by it.
    /// </summary>
    public sealed class ConnectionPoint : UCOMIConnectionPoint
    {
        private readonly UCOMIConnectionPointContainer container;
        private readonly Guid iid;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int lastCookie;

        internal ConnectionPoint(UCOMIConnectionPointContainer container, Guid iid)
        {
            this.container = container;
            this.iid = iid;
        }

        internal List<object> Sinks
        {
            get { lock (sinks) return sinks.Values.ToList(); }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                if (!sinks.Remove(dwCookie))
                {
                    throw new COMException("No such connection.", StubComponent.CONNECT_E_NOCONNECTION);
                }
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = iid;
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void EnumConnections(out UCOMIEnumConnections ppenum)
        {
            throw new NotImplementedException();
        }
    }
}
