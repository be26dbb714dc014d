/*
 * Turns calls on the HTMLElementEvents interface into .NET delegate calls. Each event method reads
 * the one delegate field named after it and, if that field is not null, calls it with no
 * arguments. Methods declared void do nothing when their field is null. Methods declared bool
 * return the delegate's result, or false when there is no delegate. The internal constructor sets
 * every delegate field to null and m_dwCookie to 0, so a new instance ignores void events and
 * answers false to bool events until delegates are assigned.
 */
using System.Runtime.InteropServices;

namespace MSHTML {
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class HTMLElementEvents_SinkHelper : HTMLElementEvents {
        
        /// <summary>
        /// handler for ondragleave
        /// </summary>
        public void ondragleave() {
            // A null field means no handler is attached, so the event is dropped without error.
            // Being void, this method gives the event source nothing back either way.
            if ((this.m_ondragleaveDelegate != null)) {
                // The delegate is called with no arguments, so a handler learns only that
                // ondragleave fired, with no details of the event from this call.
                this.m_ondragleaveDelegate();
            }
        }
        
        /// <summary>
        /// handler for ondrop
        /// </summary>
        public bool ondrop() {
            // The null check comes first because calling a null delegate throws
            // NullReferenceException, which would then reach whatever raised ondrop.
            if ((this.m_ondropDelegate != null)) {
                // For a multicast delegate every handler runs in turn, but only the bool from the
                // last one is returned.
                return this.m_ondropDelegate();
            }
            else {
                // False is the answer with no handler, for example on a new instance, whose
                // constructor sets m_ondropDelegate to null.
                return false;
            }
        }
        
        /// <summary>
        /// handler for onbeforecut
        /// </summary>
        public bool onbeforecut() {
            // As with ondrop, an attached handler chooses the returned bool, and the method falls
            // back to false otherwise.
            if ((this.m_onbeforecutDelegate != null)) {
                // Exceptions from the handler are not caught here, so they pass out of onbeforecut
                // to its caller.
                return this.m_onbeforecutDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for oncut
        /// </summary>
        public bool oncut() {
            if ((this.m_oncutDelegate != null)) {
                // The handler's return value is passed back unchanged; this method adds no logic
                // of its own.
                return this.m_oncutDelegate();
            }
            else {
                // No handler means false, the same fallback used by every bool method in this
                // class.
                return false;
            }
        }
        
        /// <summary>
        /// handler for onbeforecopy
        /// </summary>
        public bool onbeforecopy() {
            // The field is read fresh on each call, so assigning a new delegate to
            // m_onbeforecopyDelegate changes which handler runs on the next call.
            if ((this.m_onbeforecopyDelegate != null)) {
                return this.m_onbeforecopyDelegate();
            }
            else {
                // Because the fallback is false, a caller cannot tell an event with no handler
                // from one whose handler returned false.
                return false;
            }
        }
        
        /// <summary>
        /// handler for oncopy
        /// </summary>
        public bool oncopy() {
            // oncopy has its own delegate field apart from onbeforecopy, so the two events can
            // have different handlers or none.
            if ((this.m_oncopyDelegate != null)) {
                return this.m_oncopyDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onbeforepaste
        /// </summary>
        public bool onbeforepaste() {
            if ((this.m_onbeforepasteDelegate != null)) {
                // Whatever bool the attached handler gives becomes the result of onbeforepaste.
                return this.m_onbeforepasteDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onpaste
        /// </summary>
        public bool onpaste() {
            if ((this.m_onpasteDelegate != null)) {
                // With several combined handlers on m_onpasteDelegate, only the last one's result
                // is returned from onpaste.
                return this.m_onpasteDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for oncontextmenu
        /// </summary>
        public bool oncontextmenu() {
            // oncontextmenu is one of the bool events: its handler's result goes back to the
            // caller, and with no handler the caller gets false.
            if ((this.m_oncontextmenuDelegate != null)) {
                return this.m_oncontextmenuDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onrowsdelete
        /// </summary>
        public void onrowsdelete() {
            // onrowsdelete, onrowsinserted and oncellchange are void, so anything their handlers
            // do is a side effect; nothing is reported back.
            if ((this.m_onrowsdeleteDelegate != null)) {
                this.m_onrowsdeleteDelegate();
            }
        }
        
        /// <summary>
        /// handler for onrowsinserted
        /// </summary>
        public void onrowsinserted() {
            if ((this.m_onrowsinsertedDelegate != null)) {
                this.m_onrowsinsertedDelegate();
            }
        }
        
        /// <summary>
        /// handler for oncellchange
        /// </summary>
        public void oncellchange() {
            // Nothing runs when m_oncellchangeDelegate is null.
            if ((this.m_oncellchangeDelegate != null)) {
                this.m_oncellchangeDelegate();
            }
        }
        
        /// <summary>
        /// handler for onreadystatechange
        /// </summary>
        public void onreadystatechange() {
            // Each call reads the field again, so a handler attached between two
            // onreadystatechange calls runs from the second call on.
            if ((this.m_onreadystatechangeDelegate != null)) {
                this.m_onreadystatechangeDelegate();
            }
        }
        
        /// <summary>
        /// handler for onbeforeeditfocus
        /// </summary>
        public void onbeforeeditfocus() {
            // onbeforeeditfocus is void despite its "before" name, so unlike onbeforecut its
            // handler has no way to return a value from here.
            if ((this.m_onbeforeeditfocusDelegate != null)) {
                this.m_onbeforeeditfocusDelegate();
            }
        }
        
        /// <summary>
        /// handler for onlayoutcomplete
        /// </summary>
        public void onlayoutcomplete() {
            if ((this.m_onlayoutcompleteDelegate != null)) {
                // With no delegate set, onlayoutcomplete does nothing and returns.
                this.m_onlayoutcompleteDelegate();
            }
        }
        
        /// <summary>
        /// handler for onpage
        /// </summary>
        public void onpage() {
            // onpage forwards the call with no arguments and returns no result.
            if ((this.m_onpageDelegate != null)) {
                this.m_onpageDelegate();
            }
        }
        
        /// <summary>
        /// handler for onbeforedeactivate
        /// </summary>
        public bool onbeforedeactivate() {
            // onbeforedeactivate and onbeforeactivate return bool, so their handlers' results
            // reach the caller. The matching onactivate and ondeactivate further down are void.
            if ((this.m_onbeforedeactivateDelegate != null)) {
                return this.m_onbeforedeactivateDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onbeforeactivate
        /// </summary>
        public bool onbeforeactivate() {
            if ((this.m_onbeforeactivateDelegate != null)) {
                return this.m_onbeforeactivateDelegate();
            }
            else {
                // With no onbeforeactivate handler the caller receives false.
                return false;
            }
        }
        
        /// <summary>
        /// handler for onmove
        /// </summary>
        public void onmove() {
            // onmove is void, while onmovestart below returns bool; of the move events only
            // onmovestart hands a result back.
            if ((this.m_onmoveDelegate != null)) {
                this.m_onmoveDelegate();
            }
        }
        
        /// <summary>
        /// handler for oncontrolselect
        /// </summary>
        public bool oncontrolselect() {
            // oncontrolselect returns the handler's bool, or false when no handler is attached.
            if ((this.m_oncontrolselectDelegate != null)) {
                return this.m_oncontrolselectDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onmovestart
        /// </summary>
        public bool onmovestart() {
            if ((this.m_onmovestartDelegate != null)) {
                // The result of the onmovestart handler goes straight back to the caller.
                return this.m_onmovestartDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onmoveend
        /// </summary>
        public void onmoveend() {
            // onmoveend is void, like onmove, so its handler's work is not reported back.
            if ((this.m_onmoveendDelegate != null)) {
                this.m_onmoveendDelegate();
            }
        }
        
        /// <summary>
        /// handler for onresizestart
        /// </summary>
        public bool onresizestart() {
            // onresizestart returns the handler's value, but the matching onresizeend is void.
            if ((this.m_onresizestartDelegate != null)) {
                return this.m_onresizestartDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onresizeend
        /// </summary>
        public void onresizeend() {
            // With no onresizeend handler the call simply returns.
            if ((this.m_onresizeendDelegate != null)) {
                this.m_onresizeendDelegate();
            }
        }
        
        /// <summary>
        /// handler for onmouseenter
        /// </summary>
        public void onmouseenter() {
            // onmouseenter and onmouseleave are void, so handlers are notified but nothing is
            // returned.
            if ((this.m_onmouseenterDelegate != null)) {
                this.m_onmouseenterDelegate();
            }
        }
        
        /// <summary>
        /// handler for onmouseleave
        /// </summary>
        public void onmouseleave() {
            if ((this.m_onmouseleaveDelegate != null)) {
                this.m_onmouseleaveDelegate();
            }
        }
        
        /// <summary>
        /// handler for onmousewheel
        /// </summary>
        public bool onmousewheel() {
            // onmousewheel is the only method named onmouse… with a bool result; the other
            // onmouse… methods here are void.
            if ((this.m_onmousewheelDelegate != null)) {
                return this.m_onmousewheelDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onactivate
        /// </summary>
        public void onactivate() {
            // onactivate runs its handler when one is set and otherwise does nothing.
            if ((this.m_onactivateDelegate != null)) {
                this.m_onactivateDelegate();
            }
        }
        
        /// <summary>
        /// handler for ondeactivate
        /// </summary>
        public void ondeactivate() {
            if ((this.m_ondeactivateDelegate != null)) {
                this.m_ondeactivateDelegate();
            }
        }
        
        /// <summary>
        /// handler for onfocusin
        /// </summary>
        public void onfocusin() {
            // onfocusin and onfocusout use fields separate from onfocus and onblur below, so a
            // handler must be attached to each event it should hear.
            if ((this.m_onfocusinDelegate != null)) {
                this.m_onfocusinDelegate();
            }
        }
        
        /// <summary>
        /// handler for onfocusout
        /// </summary>
        public void onfocusout() {
            if ((this.m_onfocusoutDelegate != null)) {
                this.m_onfocusoutDelegate();
            }
        }
        
        /// <summary>
        /// handler for onhelp
        /// </summary>
        public bool onhelp() {
            // onhelp passes back the handler's bool, or false when m_onhelpDelegate is null.
            if ((this.m_onhelpDelegate != null)) {
                return this.m_onhelpDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onclick
        /// </summary>
        public bool onclick() {
            // onclick returns the handler's bool, and a click with no handler gives false.
            if ((this.m_onclickDelegate != null)) {
                return this.m_onclickDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for ondblclick
        /// </summary>
        public bool ondblclick() {
            // ondblclick has its own delegate, separate from onclick's, so attaching an onclick
            // handler does not make double clicks return its value.
            if ((this.m_ondblclickDelegate != null)) {
                return this.m_ondblclickDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onkeypress
        /// </summary>
        public bool onkeypress() {
            // onkeypress returns bool, while onkeydown and onkeyup below are void, so among the
            // key events only a keypress handler's result reaches the caller.
            if ((this.m_onkeypressDelegate != null)) {
                return this.m_onkeypressDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onkeydown
        /// </summary>
        public void onkeydown() {
            // With no delegate, onkeydown returns at once.
            if ((this.m_onkeydownDelegate != null)) {
                this.m_onkeydownDelegate();
            }
        }
        
        /// <summary>
        /// handler for onkeyup
        /// </summary>
        public void onkeyup() {
            if ((this.m_onkeyupDelegate != null)) {
                this.m_onkeyupDelegate();
            }
        }
        
        /// <summary>
        /// handler for onmouseout
        /// </summary>
        public void onmouseout() {
            // onmouseout, onmouseover, onmousemove, onmousedown and onmouseup are all void and run
            // their handlers only when one is set.
            if ((this.m_onmouseoutDelegate != null)) {
                this.m_onmouseoutDelegate();
            }
        }
        
        /// <summary>
        /// handler for onmouseover
        /// </summary>
        public void onmouseover() {
            if ((this.m_onmouseoverDelegate != null)) {
                this.m_onmouseoverDelegate();
            }
        }
        
        /// <summary>
        /// handler for onmousemove
        /// </summary>
        public void onmousemove() {
            if ((this.m_onmousemoveDelegate != null)) {
                this.m_onmousemoveDelegate();
            }
        }
        
        /// <summary>
        /// handler for onmousedown
        /// </summary>
        public void onmousedown() {
            if ((this.m_onmousedownDelegate != null)) {
                // A handler assigned to m_onmousedownDelegate is called here with no arguments, so
                // it gets no position or button data from this call.
                this.m_onmousedownDelegate();
            }
        }
        
        /// <summary>
        /// handler for onmouseup
        /// </summary>
        public void onmouseup() {
            if ((this.m_onmouseupDelegate != null)) {
                this.m_onmouseupDelegate();
            }
        }
        
        /// <summary>
        /// handler for onselectstart
        /// </summary>
        public bool onselectstart() {
            // onselectstart returns the handler's bool, or false when there is no handler.
            if ((this.m_onselectstartDelegate != null)) {
                return this.m_onselectstartDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onfilterchange
        /// </summary>
        public void onfilterchange() {
            // onfilterchange is void; a missing handler means the call has no effect.
            if ((this.m_onfilterchangeDelegate != null)) {
                this.m_onfilterchangeDelegate();
            }
        }
        
        /// <summary>
        /// handler for ondragstart
        /// </summary>
        public bool ondragstart() {
            // ondragstart returns bool, but the ondragend that closes a drag is void.
            if ((this.m_ondragstartDelegate != null)) {
                return this.m_ondragstartDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onbeforeupdate
        /// </summary>
        public bool onbeforeupdate() {
            // onbeforeupdate returns the handler's bool, while onafterupdate below is void.
            if ((this.m_onbeforeupdateDelegate != null)) {
                return this.m_onbeforeupdateDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onafterupdate
        /// </summary>
        public void onafterupdate() {
            if ((this.m_onafterupdateDelegate != null)) {
                this.m_onafterupdateDelegate();
            }
        }
        
        /// <summary>
        /// handler for onerrorupdate
        /// </summary>
        public bool onerrorupdate() {
            // onerrorupdate, unlike onafterupdate, returns a bool taken from its handler, or false
            // without one.
            if ((this.m_onerrorupdateDelegate != null)) {
                return this.m_onerrorupdateDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onrowexit
        /// </summary>
        public bool onrowexit() {
            // onrowexit returns bool, but onrowenter below is void.
            if ((this.m_onrowexitDelegate != null)) {
                return this.m_onrowexitDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for onrowenter
        /// </summary>
        public void onrowenter() {
            if ((this.m_onrowenterDelegate != null)) {
                this.m_onrowenterDelegate();
            }
        }
        
        /// <summary>
        /// handler for ondatasetchanged
        /// </summary>
        public void ondatasetchanged() {
            // ondatasetchanged, ondataavailable and ondatasetcomplete are void and forward only
            // when their own field is set.
            if ((this.m_ondatasetchangedDelegate != null)) {
                this.m_ondatasetchangedDelegate();
            }
        }
        
        /// <summary>
        /// handler for ondataavailable
        /// </summary>
        public void ondataavailable() {
            if ((this.m_ondataavailableDelegate != null)) {
                this.m_ondataavailableDelegate();
            }
        }
        
        /// <summary>
        /// handler for ondatasetcomplete
        /// </summary>
        public void ondatasetcomplete() {
            if ((this.m_ondatasetcompleteDelegate != null)) {
                this.m_ondatasetcompleteDelegate();
            }
        }
        
        /// <summary>
        /// handler for onlosecapture
        /// </summary>
        public void onlosecapture() {
            // onlosecapture does nothing unless m_onlosecaptureDelegate is set.
            if ((this.m_onlosecaptureDelegate != null)) {
                this.m_onlosecaptureDelegate();
            }
        }
        
        /// <summary>
        /// handler for onpropertychange
        /// </summary>
        public void onpropertychange() {
            // The handler receives no arguments, so this call does not say which property changed.
            if ((this.m_onpropertychangeDelegate != null)) {
                this.m_onpropertychangeDelegate();
            }
        }
        
        /// <summary>
        /// handler for onscroll
        /// </summary>
        public void onscroll() {
            // onscroll calls its handler if one is set; there is no result to return.
            if ((this.m_onscrollDelegate != null)) {
                this.m_onscrollDelegate();
            }
        }
        
        /// <summary>
        /// handler for onfocus
        /// </summary>
        public void onfocus() {
            // onfocus and onblur are void and independent of onfocusin and onfocusout.
            if ((this.m_onfocusDelegate != null)) {
                this.m_onfocusDelegate();
            }
        }
        
        /// <summary>
        /// handler for onblur
        /// </summary>
        public void onblur() {
            if ((this.m_onblurDelegate != null)) {
                this.m_onblurDelegate();
            }
        }
        
        /// <summary>
        /// handler for onresize
        /// </summary>
        public void onresize() {
            // onresize is void, unlike onresizestart, which returns its handler's bool.
            if ((this.m_onresizeDelegate != null)) {
                this.m_onresizeDelegate();
            }
        }
        
        /// <summary>
        /// handler for ondrag
        /// </summary>
        public bool ondrag() {
            // ondrag returns the handler's bool, or false below when no handler is set.
            if ((this.m_ondragDelegate != null)) {
                return this.m_ondragDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for ondragend
        /// </summary>
        public void ondragend() {
            // ondragend is void: its handler runs if present, and nothing goes back.
            if ((this.m_ondragendDelegate != null)) {
                this.m_ondragendDelegate();
            }
        }
        
        /// <summary>
        /// handler for ondragenter
        /// </summary>
        public bool ondragenter() {
            // ondragenter and ondragover return their handlers' results, while ondragleave at the
            // top of the class is void.
            if ((this.m_ondragenterDelegate != null)) {
                return this.m_ondragenterDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// handler for ondragover
        /// </summary>
        public bool ondragover() {
            if ((this.m_ondragoverDelegate != null)) {
                return this.m_ondragoverDelegate();
            }
            else {
                // With no ondragover handler the caller receives false, as for every other bool
                // event here.
                return false;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create the sink; the body only sets starting
        /// values.
        /// </summary>
        internal HTMLElementEvents_SinkHelper() {
            // m_dwCookie starts at 0; none of the event methods here read it.
            this.m_dwCookie = 0;
            // Setting each delegate to null repeats the defaults C# already gives reference
            // fields, and puts every event method on its no-handler path: void methods return at
            // once, bool methods return false.
            this.m_ondragleaveDelegate = null;
            this.m_ondropDelegate = null;
            this.m_onbeforecutDelegate = null;
            this.m_oncutDelegate = null;
            this.m_onbeforecopyDelegate = null;
            this.m_oncopyDelegate = null;
            this.m_onbeforepasteDelegate = null;
            this.m_onpasteDelegate = null;
            this.m_oncontextmenuDelegate = null;
            this.m_onrowsdeleteDelegate = null;
            this.m_onrowsinsertedDelegate = null;
            this.m_oncellchangeDelegate = null;
            this.m_onreadystatechangeDelegate = null;
            this.m_onbeforeeditfocusDelegate = null;
            this.m_onlayoutcompleteDelegate = null;
            this.m_onpageDelegate = null;
            this.m_onbeforedeactivateDelegate = null;
            this.m_onbeforeactivateDelegate = null;
            this.m_onmoveDelegate = null;
            this.m_oncontrolselectDelegate = null;
            this.m_onmovestartDelegate = null;
            this.m_onmoveendDelegate = null;
            this.m_onresizestartDelegate = null;
            this.m_onresizeendDelegate = null;
            this.m_onmouseenterDelegate = null;
            this.m_onmouseleaveDelegate = null;
            this.m_onmousewheelDelegate = null;
            this.m_onactivateDelegate = null;
            this.m_ondeactivateDelegate = null;
            this.m_onfocusinDelegate = null;
            this.m_onfocusoutDelegate = null;
            this.m_onhelpDelegate = null;
            // After construction onclick, like every bool method, returns false until
            // m_onclickDelegate is assigned.
            this.m_onclickDelegate = null;
            this.m_ondblclickDelegate = null;
            this.m_onkeypressDelegate = null;
            this.m_onkeydownDelegate = null;
            this.m_onkeyupDelegate = null;
            this.m_onmouseoutDelegate = null;
            this.m_onmouseoverDelegate = null;
            this.m_onmousemoveDelegate = null;
            this.m_onmousedownDelegate = null;
            this.m_onmouseupDelegate = null;
            this.m_onselectstartDelegate = null;
            this.m_onfilterchangeDelegate = null;
            this.m_ondragstartDelegate = null;
            this.m_onbeforeupdateDelegate = null;
            this.m_onafterupdateDelegate = null;
            this.m_onerrorupdateDelegate = null;
            this.m_onrowexitDelegate = null;
            this.m_onrowenterDelegate = null;
            this.m_ondatasetchangedDelegate = null;
            this.m_ondataavailableDelegate = null;
            this.m_ondatasetcompleteDelegate = null;
            this.m_onlosecaptureDelegate = null;
            this.m_onpropertychangeDelegate = null;
            this.m_onscrollDelegate = null;
            this.m_onfocusDelegate = null;
            this.m_onblurDelegate = null;
            this.m_onresizeDelegate = null;
            this.m_ondragDelegate = null;
            this.m_ondragendDelegate = null;
            this.m_ondragenterDelegate = null;
            // This is the last reset. With every delegate null, the new sink does nothing until
            // handlers are assigned.
            this.m_ondragoverDelegate = null;
        }
    }
}
