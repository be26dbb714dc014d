using System.Runtime.InteropServices.ComTypes;

namespace MSHTML {
    
    /// <summary>
    /// Connects sinks to an element's HTMLElementEvents connection point. The caller sets the
    /// delegate fields of the sink it gets back.
    /// </summary>
    public sealed class HTMLElementEvents_EventProvider {
        
        private readonly IConnectionPoint m_ConnectionPoint;
        
        public HTMLElementEvents_EventProvider(IConnectionPointContainer element) {
            global::System.Guid eventsGuid = typeof(HTMLElementEvents).GUID;
            element.FindConnectionPoint(ref eventsGuid, out this.m_ConnectionPoint);
        }
        
        /// <summary>
        /// Creates a sink and advises it; its cookie is kept in m_dwCookie.
        /// </summary>
        public HTMLElementEvents_SinkHelper Advise() {
            HTMLElementEvents_SinkHelper sink = new HTMLElementEvents_SinkHelper();
            this.m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
            return sink;
        }
        
        public void Unadvise(HTMLElementEvents_SinkHelper sink) {
            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
        }
    }
}
