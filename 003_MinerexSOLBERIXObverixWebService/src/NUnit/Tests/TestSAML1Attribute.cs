/*
 * Checks that SAML1Attribute turns into XML and back without loss. One test builds an attribute
 * and checks that GetXml gives a non-empty element. The other parses that element with the
 * XmlElement constructor and serializes it again into a second document. It then requires the two
 * strings to be identical.
 */
using NUnit.Framework;
using Minerex.SOLBERIX.Obverix.WebServices.Security;
using System;
using System.Xml;

namespace Minerex.SOLBERIX.Obverix.WebServices.Security.NUnit.Tests
{
    /// <summary>
    /// Test fixture class for SAML Attribute
    /// </summary>
    [TestFixture] 
    public class TestSAML1Attribute
    {
        [SetUp]
        public void Init()
        {
        }

        [TearDown]
        public void Finish()
        {
        }

		[Test]
		public void TestAttributeGetXml()
		{
			SAML1Attribute attr = new SAML1Attribute("Role", "urn:TestNameSpace", "TestValue");

			XmlDocument doc = new XmlDocument();
			XmlElement element = attr.GetXml(doc);
			Console.WriteLine(element.OuterXml);

			Assert.IsTrue(element != null);
			Assert.IsTrue(element.OuterXml != "");
		}

		[Test]
		public void TestAttributeFromXml()
		{
			SAML1Attribute saml = new SAML1Attribute("Role", "urn:TestNameSpace", "TestValue");

			XmlDocument doc = new XmlDocument();
			XmlElement element = saml.GetXml(doc);

			// The element is never added to the document, which the parsing constructor does not
			// need; it reads AttributeName, AttributeNamespace and the element's InnerText.
			SAML1Attribute saml2 = new SAML1Attribute(element);
			Assert.IsTrue(saml2 != null);

			// Process the assertion
			XmlDocument doc2 = new XmlDocument();
			XmlElement element2 = saml2.GetXml(doc2);
			Console.WriteLine(element.OuterXml);
			Console.WriteLine(element2.OuterXml);
			Assert.IsTrue(element2 != null);
			Assert.IsTrue(element2.OuterXml != "");
			// This holds because GetXml writes one saml:AttributeValue child, so the parent's
			// InnerText is exactly "TestValue".
			Assert.IsTrue(element2.OuterXml == element.OuterXml);
		}
    } 
}
