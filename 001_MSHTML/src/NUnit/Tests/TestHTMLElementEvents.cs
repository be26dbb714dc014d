/*
 * Checks that handlers set on an advised sink receive element events, that bool results pass back
 * through Fire, and that Unadvise stops delivery.
 */
using NUnit.Framework;

namespace MSHTML.NUnit.Tests {
    
    [TestFixture]
    public class TestHTMLElementEvents {
        
        [Test]
        public void TestEventsReachRegisteredHandlers() {
            HTMLElement element = new HTMLElement();
            HTMLElementEvents_EventProvider provider = new HTMLElementEvents_EventProvider(element);
            HTMLElementEvents_SinkHelper sink = provider.Advise();
            bool clickResult = true;
            int clicks = 0, keyDowns = 0;
            // The lambda captures clickResult as a variable, so changing it later alters what this
            // same handler returns.
            sink.m_onclickDelegate = () => { clicks++; return clickResult; };
            sink.m_onkeydownDelegate = () => keyDowns++;
            
            Assert.AreEqual(true, element.Fire("onclick"));
            clickResult = false;
            Assert.AreEqual(false, element.Fire("onclick"));
            Assert.IsNull(element.Fire("onkeydown"));
            Assert.AreEqual(1, keyDowns);
            // A returning event without a handler gives false; a void one does nothing
            Assert.AreEqual(false, element.Fire("ondrop"));
            Assert.IsNull(element.Fire("onmousemove"));
            
            provider.Unadvise(sink);
            element.Fire("onclick");
            // Still 2, because the Fire after Unadvise found no sink to call.
            Assert.AreEqual(2, clicks);
        }
    }
}
