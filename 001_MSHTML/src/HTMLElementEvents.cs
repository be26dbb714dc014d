/*
 * Declares the event interface through which an HTML element notifies listeners, plus one delegate
 * type per event with the same signature. The interface is IDispatch-based. HTMLElement.Fire looks
 * a member up by name on this interface with reflection and invokes it on each advised sink, so
 * the member names here are the event names callers pass to Fire. Each delegate type is the type
 * of the matching m_...Delegate field on HTMLElementEvents_SinkHelper, which lets a caller attach
 * one lambda per event. The provider finds the connection point by this interface's GUID, and
 * HTMLElement compares against the same value.
 */
namespace MSHTML {
    
    /// <summary>
    /// The HTML element's event dispinterface: the browser calls one of these methods each time
    /// the element fires that event.
    /// </summary>
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLElementEvents {
        /// <summary>
        /// Fire finds members with Type.GetMethod(name), which matches case-sensitively and throws
        /// AmbiguousMatchException on two members of one name, so renaming a member or adding an
        /// overload breaks every Fire call for that event. Void events hand nothing back, and Fire
        /// yields null for them, as the test checks for onkeydown and onmousemove.
        /// </summary>
        void ondragleave();
        
        /// <summary>
        /// A bool event hands its result back to whoever fired it. Fire returns the value from the
        /// last sink it called, so with two sinks advised only one answer survives. In the test,
        /// ondrop with no handler set gives false.
        /// </summary>
        bool ondrop();
        
        bool onbeforecut();
        
        bool oncut();
        
        bool onbeforecopy();
        
        bool oncopy();
        
        bool onbeforepaste();
        
        bool onpaste();
        
        bool oncontextmenu();
        
        void onrowsdelete();
        
        void onrowsinserted();
        
        void oncellchange();
        
        void onreadystatechange();
        
        void onbeforeeditfocus();
        
        void onlayoutcomplete();
        
        void onpage();
        
        bool onbeforedeactivate();
        
        bool onbeforeactivate();
        
        void onmove();
        
        bool oncontrolselect();
        
        bool onmovestart();
        
        void onmoveend();
        
        bool onresizestart();
        
        void onresizeend();
        
        void onmouseenter();
        
        void onmouseleave();
        
        bool onmousewheel();
        
        void onactivate();
        
        void ondeactivate();
        
        void onfocusin();
        
        void onfocusout();
        
        bool onhelp();
        
        /// <summary>
        /// In the test, a handler that returns a captured flag makes Fire("onclick") give true, and
        /// then false once the flag changes, without the handler being attached again.
        /// </summary>
        bool onclick();
        
        bool ondblclick();
        
        bool onkeypress();
        
        /// <summary>
        /// onkeydown is void while onkeypress above is bool, and each delegate must match its
        /// event, so the sink field for this one takes a no-result lambda such as () =&gt;
        /// keyDowns++.
        /// </summary>
        void onkeydown();
        
        void onkeyup();
        
        void onmouseout();
        
        void onmouseover();
        
        void onmousemove();
        
        void onmousedown();
        
        void onmouseup();
        
        bool onselectstart();
        
        void onfilterchange();
        
        bool ondragstart();
        
        bool onbeforeupdate();
        
        void onafterupdate();
        
        bool onerrorupdate();
        
        bool onrowexit();
        
        void onrowenter();
        
        void ondatasetchanged();
        
        void ondataavailable();
        
        void ondatasetcomplete();
        
        void onlosecapture();
        
        void onpropertychange();
        
        void onscroll();
        
        void onfocus();
        
        void onblur();
        
        void onresize();
        
        bool ondrag();
        
        void ondragend();
        
        bool ondragenter();
        
        /// <summary>
        /// A new event needs a member here and a delegate below with the same return type, so that
        /// a sink field of that delegate type can hold its handler.
        /// </summary>
        bool ondragover();
    }
    
    /// <summary>
    /// Each delegate is parameterless and returns what its event returns, void or bool. Fire
    /// invokes members with no arguments, so a delegate given parameters would no longer fit its
    /// event.
    /// </summary>
    public delegate void HTMLElementEvents_ondragleaveEventHandler();
    
    /// <summary>
    /// ondrop's delegate returns bool, so a handler for it must return a value; a lambda such as ()
    /// =&gt; { count++; return true; } fits, as the onclick handler in the test shows.
    /// </summary>
    public delegate bool HTMLElementEvents_ondropEventHandler();
    
    public delegate bool HTMLElementEvents_onbeforecutEventHandler();
    
    public delegate bool HTMLElementEvents_oncutEventHandler();
    
    public delegate bool HTMLElementEvents_onbeforecopyEventHandler();
    
    public delegate bool HTMLElementEvents_oncopyEventHandler();
    
    public delegate bool HTMLElementEvents_onbeforepasteEventHandler();
    
    public delegate bool HTMLElementEvents_onpasteEventHandler();
    
    public delegate bool HTMLElementEvents_oncontextmenuEventHandler();
    
    public delegate void HTMLElementEvents_onrowsdeleteEventHandler();
    
    public delegate void HTMLElementEvents_onrowsinsertedEventHandler();
    
    public delegate void HTMLElementEvents_oncellchangeEventHandler();
    
    public delegate void HTMLElementEvents_onreadystatechangeEventHandler();
    
    public delegate void HTMLElementEvents_onbeforeeditfocusEventHandler();
    
    public delegate void HTMLElementEvents_onlayoutcompleteEventHandler();
    
    public delegate void HTMLElementEvents_onpageEventHandler();
    
    public delegate bool HTMLElementEvents_onbeforedeactivateEventHandler();
    
    public delegate bool HTMLElementEvents_onbeforeactivateEventHandler();
    
    public delegate void HTMLElementEvents_onmoveEventHandler();
    
    public delegate bool HTMLElementEvents_oncontrolselectEventHandler();
    
    public delegate bool HTMLElementEvents_onmovestartEventHandler();
    
    public delegate void HTMLElementEvents_onmoveendEventHandler();
    
    public delegate bool HTMLElementEvents_onresizestartEventHandler();
    
    public delegate void HTMLElementEvents_onresizeendEventHandler();
    
    public delegate void HTMLElementEvents_onmouseenterEventHandler();
    
    public delegate void HTMLElementEvents_onmouseleaveEventHandler();
    
    public delegate bool HTMLElementEvents_onmousewheelEventHandler();
    
    public delegate void HTMLElementEvents_onactivateEventHandler();
    
    public delegate void HTMLElementEvents_ondeactivateEventHandler();
    
    public delegate void HTMLElementEvents_onfocusinEventHandler();
    
    public delegate void HTMLElementEvents_onfocusoutEventHandler();
    
    public delegate bool HTMLElementEvents_onhelpEventHandler();
    
    /// <summary>
    /// This is the type of m_onclickDelegate; the test and the example assign lambdas of this shape
    /// straight to that field rather than through a C# event.
    /// </summary>
    public delegate bool HTMLElementEvents_onclickEventHandler();
    
    public delegate bool HTMLElementEvents_ondblclickEventHandler();
    
    public delegate bool HTMLElementEvents_onkeypressEventHandler();
    
    public delegate void HTMLElementEvents_onkeydownEventHandler();
    
    public delegate void HTMLElementEvents_onkeyupEventHandler();
    
    public delegate void HTMLElementEvents_onmouseoutEventHandler();
    
    public delegate void HTMLElementEvents_onmouseoverEventHandler();
    
    public delegate void HTMLElementEvents_onmousemoveEventHandler();
    
    public delegate void HTMLElementEvents_onmousedownEventHandler();
    
    public delegate void HTMLElementEvents_onmouseupEventHandler();
    
    public delegate bool HTMLElementEvents_onselectstartEventHandler();
    
    public delegate void HTMLElementEvents_onfilterchangeEventHandler();
    
    public delegate bool HTMLElementEvents_ondragstartEventHandler();
    
    public delegate bool HTMLElementEvents_onbeforeupdateEventHandler();
    
    public delegate void HTMLElementEvents_onafterupdateEventHandler();
    
    public delegate bool HTMLElementEvents_onerrorupdateEventHandler();
    
    public delegate bool HTMLElementEvents_onrowexitEventHandler();
    
    public delegate void HTMLElementEvents_onrowenterEventHandler();
    
    public delegate void HTMLElementEvents_ondatasetchangedEventHandler();
    
    public delegate void HTMLElementEvents_ondataavailableEventHandler();
    
    public delegate void HTMLElementEvents_ondatasetcompleteEventHandler();
    
    public delegate void HTMLElementEvents_onlosecaptureEventHandler();
    
    public delegate void HTMLElementEvents_onpropertychangeEventHandler();
    
    public delegate void HTMLElementEvents_onscrollEventHandler();
    
    public delegate void HTMLElementEvents_onfocusEventHandler();
    
    public delegate void HTMLElementEvents_onblurEventHandler();
    
    public delegate void HTMLElementEvents_onresizeEventHandler();
    
    public delegate bool HTMLElementEvents_ondragEventHandler();
    
    public delegate void HTMLElementEvents_ondragendEventHandler();
    
    public delegate bool HTMLElementEvents_ondragenterEventHandler();
    
    public delegate bool HTMLElementEvents_ondragoverEventHandler();
}
