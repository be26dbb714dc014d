// Stand-in for a browser's HTML element, since no browser runs here. It offers one connection
// point, for HTMLElementEvents, and Fire calls an event on every advised sink by name, as the
// browser's IDispatch call would.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace MSHTML {
    
    public class HTMLElement : IConnectionPointContainer, IConnectionPoint {
        
        private readonly Dictionary<int, object> m_sinks = new Dictionary<int, object>();
        private int m_lastCookie;
        
        /// <summary>
        /// Calls the HTMLElementEvents method of that name on each advised sink and returns what
        /// the last one returned: a bool, or null for a void event or when no sink is advised.
        /// </summary>
        public object Fire(string eventName) {
            object result = null;
            foreach (object sink in m_sinks.Values) {
                result = typeof(HTMLElementEvents).GetMethod(eventName).Invoke(sink, null);
            }
            return result;
        }
        
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            ppCP = riid == typeof(HTMLElementEvents).GUID ? this : null;
        }
        
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            throw new NotSupportedException("The element stand-in does not enumerate its connection points.");
        }
        
        public void GetConnectionInterface(out Guid pIID) {
            pIID = typeof(HTMLElementEvents).GUID;
        }
        
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
            ppCPC = this;
        }
        
        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = ++m_lastCookie;
            m_sinks.Add(pdwCookie, pUnkSink);
        }
        
        public void Unadvise(int dwCookie) {
            m_sinks.Remove(dwCookie);
        }
        
        public void EnumConnections(out IEnumConnections ppEnum) {
            throw new NotSupportedException("The element stand-in does not enumerate its connections.");
        }
    }
}
