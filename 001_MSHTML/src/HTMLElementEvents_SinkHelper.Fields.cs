/*
 * Holds the per-event handler slots of the sink that HTMLElementEvents_EventProvider.Advise
 * creates and returns. Advise fills m_dwCookie with the connection point's cookie and Unadvise
 * reads it back. Between those two calls the caller assigns whichever delegate fields it needs,
 * and the element reaches the sink by invoking HTMLElementEvents members on it by name. The fields
 * are public and may be set or cleared at any time, including after Advise. The test shows that a
 * field left null makes a bool event give false and a void event do nothing.
 */
namespace MSHTML {
    
    public sealed partial class HTMLElementEvents_SinkHelper {
        
        /// <summary>
        /// The cookie the element's connection point gave when this sink was advised.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// There is one field per event, named m_ plus the event name plus Delegate and typed with
        /// that event's delegate; null means no handler.
        /// </summary>
        public HTMLElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;
        
        /// <summary>
        /// A bool event's field also decides what Fire returns: the test gets false for ondrop
        /// while this field is null.
        /// </summary>
        public HTMLElementEvents_ondropEventHandler m_ondropDelegate;
        
        public HTMLElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;
        
        public HTMLElementEvents_oncutEventHandler m_oncutDelegate;
        
        public HTMLElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;
        
        public HTMLElementEvents_oncopyEventHandler m_oncopyDelegate;
        
        public HTMLElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;
        
        public HTMLElementEvents_onpasteEventHandler m_onpasteDelegate;
        
        public HTMLElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;
        
        public HTMLElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        
        public HTMLElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        
        public HTMLElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;
        
        public HTMLElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        
        public HTMLElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;
        
        public HTMLElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        
        public HTMLElementEvents_onpageEventHandler m_onpageDelegate;
        
        public HTMLElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        
        public HTMLElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        
        public HTMLElementEvents_onmoveEventHandler m_onmoveDelegate;
        
        public HTMLElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;
        
        public HTMLElementEvents_onmovestartEventHandler m_onmovestartDelegate;
        
        public HTMLElementEvents_onmoveendEventHandler m_onmoveendDelegate;
        
        public HTMLElementEvents_onresizestartEventHandler m_onresizestartDelegate;
        
        public HTMLElementEvents_onresizeendEventHandler m_onresizeendDelegate;
        
        public HTMLElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;
        
        public HTMLElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;
        
        public HTMLElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;
        
        public HTMLElementEvents_onactivateEventHandler m_onactivateDelegate;
        
        public HTMLElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;
        
        public HTMLElementEvents_onfocusinEventHandler m_onfocusinDelegate;
        
        public HTMLElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;
        
        public HTMLElementEvents_onhelpEventHandler m_onhelpDelegate;
        
        /// <summary>
        /// The test sets this to a lambda that counts calls and returns a captured flag, and two
        /// Fire calls give true then false. After Unadvise, a third Fire leaves the count at 2
        /// because the element no longer holds the sink, even though this field is still set.
        /// </summary>
        public HTMLElementEvents_onclickEventHandler m_onclickDelegate;
        
        public HTMLElementEvents_ondblclickEventHandler m_ondblclickDelegate;
        
        public HTMLElementEvents_onkeypressEventHandler m_onkeypressDelegate;
        
        /// <summary>
        /// The test assigns () =&gt; keyDowns++ here; Fire("onkeydown") then gives null and the
        /// count becomes 1.
        /// </summary>
        public HTMLElementEvents_onkeydownEventHandler m_onkeydownDelegate;
        
        public HTMLElementEvents_onkeyupEventHandler m_onkeyupDelegate;
        
        public HTMLElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;
        
        /// <summary>
        /// Program sets only this field and the onclick one, so Fire("onmouseover") prints the
        /// handler's line and gives null, which is printed as "nothing".
        /// </summary>
        public HTMLElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;
        
        public HTMLElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;
        
        public HTMLElementEvents_onmousedownEventHandler m_onmousedownDelegate;
        
        public HTMLElementEvents_onmouseupEventHandler m_onmouseupDelegate;
        
        public HTMLElementEvents_onselectstartEventHandler m_onselectstartDelegate;
        
        public HTMLElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;
        
        public HTMLElementEvents_ondragstartEventHandler m_ondragstartDelegate;
        
        public HTMLElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        
        public HTMLElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;
        
        public HTMLElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;
        
        public HTMLElementEvents_onrowexitEventHandler m_onrowexitDelegate;
        
        public HTMLElementEvents_onrowenterEventHandler m_onrowenterDelegate;
        
        public HTMLElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        
        public HTMLElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;
        
        public HTMLElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        
        public HTMLElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;
        
        public HTMLElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;
        
        public HTMLElementEvents_onscrollEventHandler m_onscrollDelegate;
        
        public HTMLElementEvents_onfocusEventHandler m_onfocusDelegate;
        
        public HTMLElementEvents_onblurEventHandler m_onblurDelegate;
        
        public HTMLElementEvents_onresizeEventHandler m_onresizeDelegate;
        
        public HTMLElementEvents_ondragEventHandler m_ondragDelegate;
        
        public HTMLElementEvents_ondragendEventHandler m_ondragendDelegate;
        
        public HTMLElementEvents_ondragenterEventHandler m_ondragenterDelegate;
        
        /// <summary>
        /// A delegate held here keeps its target and any captured variables reachable for as long
        /// as the sink is reachable, which includes the whole time the element holds it as an
        /// advised sink.
        /// </summary>
        public HTMLElementEvents_ondragoverEventHandler m_ondragoverDelegate;
    }
}
