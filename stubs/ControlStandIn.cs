// Stand-in for the ActiveX control, a Windows COM server that these machines lack. It holds one
// connection point for each event interface it is created with; tests and the example raise the
// control's events through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ImageUploaderControlLibrary.Stubs
{
    public sealed class ControlStandIn : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();
        private readonly Dictionary<Guid, int> lookups = new Dictionary<Guid, int>();

        public ControlStandIn(params Type[] eventInterfaces)
        {
            foreach (Type type in eventInterfaces)
                points[type.GUID] = new ConnectionPoint();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            lookups[riid] = Lookups(riid) + 1;
            ConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            // Handed out as a COM object, as the control's would be, so Marshal.ReleaseComObject accepts it.
            IntPtr unknown = Marshal.GetIUnknownForObject(point);
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointObject));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>Calls every sink advised on T's connection point through T.</summary>
        public void Raise<T>(Action<T> call)
        {
            foreach (object sink in points[typeof(T).GUID].Sinks.Values.ToList())
                call((T)sink);
        }

        public int Advised<T>()
        {
            return points[typeof(T).GUID].Sinks.Count;
        }

        public int Lookups<T>()
        {
            return Lookups(typeof(T).GUID);
        }

        private int Lookups(Guid iid)
        {
            int count;
            lookups.TryGetValue(iid, out count);
            return count;
        }

        [ComImport, Guid("B7F0E1A4-3C2D-4E5F-8A9B-0C1D2E3F4A5B")]
        private class ConnectionPointObject
        {
        }

        private sealed class ConnectionPoint : IConnectionPoint
        {
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            private int lastCookie;

            /// <summary>
            /// Stores any sink as given, whereas a COM connection point first queries the sink for
            /// its event interface and refuses a sink that lacks it.
            /// </summary>
            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++lastCookie;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            /// <summary>
            /// An unknown cookie is ignored here, while COM's Unadvise fails with
            /// CONNECT_E_NOCONNECTION for it.
            /// </summary>
            public void Unadvise(int dwCookie)
            {
                Sinks.Remove(dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
        }
    }
}
