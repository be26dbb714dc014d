/*
 * Tests SAML1Token across its life cycle: the fault raised by an empty token, tokens built from
 * the current Windows principal or from a SAML1Identity, and round trips through GetXml and the
 * XmlElement constructor that must give identical XML. It also loads sample assertions, whose
 * NotOnOrAfter Current first moves past now, and covers signature checks through
 * VerifySignedTokenXml, holder-of-key loading, refusal of wrong elements, and the renewal window.
 * Failures are read from the thrown SecurityFault, by its Message or Code.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Principal;
using Minerex.SOLBERIX.Obverix.WebServices.Security;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Web.Services3.Security;
using NUnit.Framework;

namespace Minerex.SOLBERIX.Obverix.WebServices.Security.NUnit.Tests
{
	/// <summary>
	/// Test fixture class for SAML Assertion
	/// </summary>
	[TestFixture]
	public class TestSAML1Token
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
		public void TestEmptyTokenGetXml()
		{
			SAML1Token saml = new SAML1Token();
			XmlDocument doc = new XmlDocument();
			// With no Principal set, the test expects GetXml to throw InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => saml.GetXml(doc));
		}


		[Test]
		public void TestEmptyTokenVerifyToken()
		{
			SAML1Token saml = new SAML1Token();
			// Assert.Throws returns the caught fault, so its exact Message can be compared; any
			// change to that text breaks this test.
			SecurityFault fault = Assert.Throws<SecurityFault>(saml.VerifyToken);
			Assert.AreEqual("The security token could not be authenticated or authorized", fault.Message);
		}

		[Test]
		public void TestToken()
		{
			SAML1Token saml = new SAML1Token();

			// We use the Windows user identity context for principal purposes
			saml.Principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
			// No LifeTime is set here, so the test relies on a new token being valid at the moment
			// it is created.
			Assert.IsTrue(saml.IsCurrent);

			// A token with a principal and its default lifetime must pass VerifyToken without
			// throwing.
			saml.VerifyToken();

			XmlDocument doc = new XmlDocument();
			XmlElement element = saml.GetXml(doc);
			Console.WriteLine(element.OuterXml);

			Assert.IsTrue(element != null);
			Assert.IsTrue(element.OuterXml != "");
		}

		[Test]
		public void TestTokenWithAttributes()
		{
			SAML1Token saml = new SAML1Token();

			// We use the Windows user identity context for principal purposes
			saml.Principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
			Assert.IsTrue(saml.IsCurrent);
			// The attribute is added before VerifyToken and GetXml, so both run on a token that
			// carries an attribute statement.
			saml.AddAttribute(new SAML1Attribute("Role", "urn:TestNameSpace", "TestValue"));
			saml.VerifyToken();

			XmlDocument doc = new XmlDocument();
			XmlElement element = saml.GetXml(doc);
			Console.WriteLine(element.OuterXml);

			Assert.IsTrue(element != null);
			Assert.IsTrue(element.OuterXml != "");
		}

		[Test]
		public void TestSamlLoadXml()
		{
			SAML1Token saml = new SAML1Token();

			// We use the Windows user identity context for principal purposes
			saml.Principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
			Assert.IsTrue(saml.IsCurrent);

			XmlDocument doc = new XmlDocument();
			XmlElement element = saml.GetXml(doc);

			// The second token is built only from the XML the first one wrote.
			SAML1Token saml2 = new SAML1Token(element);
			Assert.IsTrue(saml2 != null);

			saml2.VerifyToken();

			// Process the assertion
			XmlDocument doc2 = new XmlDocument();
			XmlElement element2 = saml2.GetXml(doc2);
			Console.WriteLine(element.OuterXml);
			Console.WriteLine(element2.OuterXml);
			Assert.IsTrue(element2 != null);
			Assert.IsTrue(element2.OuterXml != "");
			// Equal strings mean the reload keeps every value written, such as the assertion ID
			// and instants, instead of creating new ones.
			Assert.IsTrue(element2.OuterXml == element.OuterXml);
		}

		[Test]
		public void TestSamlLoadXmlWithAttributes()
		{
			SAML1Token saml = new SAML1Token();

			// We use the Windows user identity context for principal purposes
			saml.Principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
			Assert.IsTrue(saml.IsCurrent);

			saml.AddAttribute(new SAML1Attribute("Role", "urn:TestNameSpace", "TestValue"));

			XmlDocument doc = new XmlDocument();
			XmlElement element = saml.GetXml(doc);

			Console.WriteLine(element.OuterXml);
			SAML1Token saml2 = new SAML1Token(element);
			Assert.IsTrue(saml2 != null);

			// Process the assertion
			XmlDocument doc2 = new XmlDocument();
			XmlElement element2 = saml2.GetXml(doc2);
			Console.WriteLine(element2.OuterXml);
			Assert.IsTrue(element2 != null);
			Assert.IsTrue(element2.OuterXml != "");
			Assert.IsTrue(element2.OuterXml == element.OuterXml);
			// Besides identical XML, Equals must also treat the original and the reloaded token as
			// the same.
			Assert.IsTrue(saml.Equals(saml2));
		}

		[Test]
		public void TestSamlAudience()
		{
			SAML1Token saml = new SAML1Token();

			// We use the Windows user identity context for principal purposes
			saml.Principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
			string aud = "http://my.audience.com";
			saml.AddAudience(aud);
			Assert.IsTrue(saml.IsCurrent);

			XmlDocument doc = new XmlDocument();
			XmlElement element = saml.GetXml(doc);

			SAML1Token saml2 = new SAML1Token(element);
			Assert.IsTrue(saml2 != null);
			// The audience must be read back as the first entry of Audiences, in the order it was
			// added.
			Assert.AreEqual(saml2.Audiences[0], aud);
			saml2.VerifyToken();

			// Process the assertion
			XmlDocument doc2 = new XmlDocument();
			XmlElement element2 = saml2.GetXml(doc2);
			Console.WriteLine(element.OuterXml);
			Console.WriteLine(element2.OuterXml);
			Assert.IsTrue(element2 != null);
			Assert.IsTrue(element2.OuterXml != "");
			Assert.IsTrue(element2.OuterXml == element.OuterXml);
		}

		[Test]
		public void TestUserConfirmDataAttached()
		{
			// This sample uses the 1.0 short format "#X509SubjectName" and carries
			// SubjectConfirmationData.
			string xml = "<Assertion xmlns=\"urn:oasis:names:tc:SAML:1.0:assertion\" MajorVersion=\"1\" MinorVersion=\"0\" AssertionID=\"RXFIDKNMEWS\" Issuer=\"10.0.101.61\" IssueInstant=\"2005-08-12T21:08:32Z\"><Conditions xmlns=\"urn:oasis:names:tc:SAML:1.0:assertion\" NotBefore=\"2005-08-12T21:08:32Z\" NotOnOrAfter=\"2025-08-12T21:13:32Z\"/><AuthenticationStatement AuthenticationMethod=\"urn:ietf:rfc:2246\" AuthenticationInstant=\"2005-08-12T21:08:32Z\"><Subject><NameIdentifier Format=\"#X509SubjectName\">/C=US/ST=Somestate/L=Sometown/O=Sample Vendor Inc./OU=Operations/CN=Sample Vendor Inc./emailAddress=operations@vendor.example</NameIdentifier><SubjectConfirmation><ConfirmationMethod>urn:oasis:names:tc:SAML:1.0:cm:bearer</ConfirmationMethod><SubjectConfirmationData>abc123</SubjectConfirmationData></SubjectConfirmation></Subject></AuthenticationStatement></Assertion>";
			XmlDocument doc = new XmlDocument();
			// Current moves NotOnOrAfter to an hour from now, so VerifyToken later does not reject
			// the sample as expired. FirstChild is the Assertion because the string has no XML
			// declaration.
			doc.LoadXml(Current(xml));
			XmlElement assertion = (XmlElement)doc.FirstChild;

			// Process the assertion
			System.Console.WriteLine(assertion.OuterXml);
			SAML1Token saml2 = new SAML1Token(assertion);
			Assert.IsTrue(saml2 != null);
			// ConfirmationData is the text of SubjectConfirmationData in the sample.
			Assert.AreEqual("abc123", saml2.ConfirmationData);

			// regenerate the xml and verify all are still in good order
			assertion = saml2.GetXml(doc);
			System.Console.WriteLine(assertion.OuterXml);
			SAML1Token saml3 = new SAML1Token(assertion);
			Assert.IsTrue(saml3 != null);
			saml3.VerifyToken();
			Assert.AreEqual("abc123", saml3.ConfirmationData);
		}

		[Test]
		public void LoadExampleReactivityUnsigned()
		{
			// Unsigned assertion
			string xml = "<Assertion xmlns=\"urn:oasis:names:tc:SAML:1.0:assertion\" MajorVersion=\"1\" MinorVersion=\"0\" AssertionID=\"RXFIDKNMEWS\" Issuer=\"10.0.101.61\" IssueInstant=\"2005-08-12T21:08:32Z\"><Conditions xmlns=\"urn:oasis:names:tc:SAML:1.0:assertion\" NotBefore=\"2005-08-12T21:08:32Z\" NotOnOrAfter=\"2025-08-12T21:13:32Z\"/><AuthenticationStatement AuthenticationMethod=\"urn:ietf:rfc:2246\" AuthenticationInstant=\"2005-08-12T21:08:32Z\"><Subject><NameIdentifier Format=\"#X509SubjectName\">/C=US/ST=Somestate/L=Sometown/O=Sample Vendor Inc./OU=Operations/CN=Sample Vendor Inc./emailAddress=operations@vendor.example</NameIdentifier><SubjectConfirmation><ConfirmationMethod>urn:oasis:names:tc:SAML:1.0:cm:sender-vouches</ConfirmationMethod></SubjectConfirmation></Subject></AuthenticationStatement></Assertion>";
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Current(xml));
			XmlElement assertion = (XmlElement)doc.FirstChild;

			// Process the assertion
			System.Console.WriteLine(assertion.OuterXml);
			SAML1Token saml2 = new SAML1Token(assertion);
			Assert.IsTrue(saml2 != null);
			saml2.VerifyToken();
			// Once its NotOnOrAfter has passed, the token is refused as expired
			saml2.LifeTime = new LifeTime(DateTime.Now.AddHours(-2), DateTime.Now.AddHours(-1));
			StringAssert.Contains("has expired", Assert.Throws<SecurityFault>(saml2.VerifyToken).Message);

			doc = new XmlDocument();
			assertion = saml2.GetXml(doc);
			System.Console.WriteLine(assertion.OuterXml);
		}

		[Test]
		public void LoadExampleReactivitySigned()
		{
			// Signed assertion
			string xml = "<Assertion xmlns=\"urn:oasis:names:tc:SAML:1.0:assertion\" xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\" MajorVersion=\"1\" MinorVersion=\"0\" AssertionID=\"RXFIDOUAHXNE\" Issuer=\"10.0.101.61\" IssueInstant=\"2005-08-12T21:03:15Z\"><Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignedInfo><CanonicalizationMethod Algorithm=\"http://www.w3.org/2001/10/xml-exc-c14n#\"/><SignatureMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#rsa-sha1\"/><Reference URI=\"#RXFIDOUAHXNE\"><Transforms><Transform Algorithm=\"http://www.w3.org/2000/09/xmldsig#enveloped-signature\"/><Transform Algorithm=\"http://www.w3.org/2001/10/xml-exc-c14n#\"/></Transforms><DigestMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#sha1\"/><DigestValue>/0Rv8lG7iyIhAQF+IQ+sPsIkBmA=</DigestValue></Reference><Reference URI=\"#RXFIDPUAHXNE\"><Transforms><Transform Algorithm=\"http://www.w3.org/2001/10/xml-exc-c14n#\"/></Transforms><DigestMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#sha1\"/><DigestValue>IrGGJU/taJgeCItYJ0Y2zxbT3ZI=</DigestValue></Reference></SignedInfo><SignatureValue>ODy3Cei0sJ78HXf0l9Xx1S+M+DfQ967NghAFrxcF/peFNIHN4i8Ke6osw5rEHMtqh9yJAUR4FrOKKSUm2fR828bxMMwHbpChzpisnplUqIyRAxAbr9flO8a53jkPByPUsySjHi9PwJjy2B7kd4dIXMVzUji3U37b4nJQhCMYyQI=</SignatureValue><KeyInfo><X509Data><X509Certificate>MIIENTCCA56gAwIBAgIBEDANBgkqhkiG9w0BAQQFADCBxjELMAkGA1UEBhMCVVMxFjAUBgNVBAgTDU5ldyBIYW1wc2hpcmUxEzARBgNVBAcTCk1hbmNoZXN0ZXIxHjAcBgNVBAoTFU9hayBJbnN1cmFuY2UgQ29tcGFueTEfMB0GA1UECxMWSW5mb3JtYXRpb24gVGVjaG5vbG9neTEiMCAGA1UEAxMZT2FrIENlcnRpZmljYXRlIEF1dGhvcml0eTElMCMGCSqGSIb3DQEJARYWYWRtaW5Ab2FraW5zdXJhbmNlLmNvbTAeFw0wNDAzMDUxNzM5MjFaFw0wOTAzMDQxNzM5MjFaMIGvMQswCQYDVQQGEwJVUzERMA8GA1UECBMIVmlyZ2luaWExEDAOBgNVBAcTB0hhbXB0b24xHjAcBgNVBAoTFU9hayBJbnN1cmFuY2UgQ29tcGFueTERMA8GA1UECxMIU2VjdXJpdHkxHTAbBgNVBAMTFHhtbC5vYWtpbnN1cmFuY2UuY29tMSkwJwYJKoZIhvcNAQkBFhphZG1pbkB4bWwub2FraW5zdXJhbmNlLmNvbTCBnzANBgkqhkiG9w0BAQEFAAOBjQAwgYkCgYEA5dE79ncBrIGJeJi1apRpXS3VKf2t23M9BAG30qFh9CNgZYszLVq+vryfDvWtox6l3K28Cy+0leu8TjTrQFLZrY6VdGeWaeIx8ynqZzjtpiOBXGP1bnMyHSPyKGXL3EAhgFDalLa2q0st0isIWb5wsOM/Wkg8fgVBDSKYW0c2+xsCAwEAAaOCAUYwggFCMAkGA1UdEwQCMAAwHQYDVR0OBBYEFHnoewRT6uPpmKYt3Nop39e20NowMIHzBgNVHSMEgeswgeiAFEqcuxYoPcsmqFU2yf9w67vzPHSRoYHMpIHJMIHGMQswCQYDVQQGEwJVUzEWMBQGA1UECBMNTmV3IEhhbXBzaGlyZTETMBEGA1UEBxMKTWFuY2hlc3RlcjEeMBwGA1UEChMVT2FrIEluc3VyYW5jZSBDb21wYW55MR8wHQYDVQQLExZJbmZvcm1hdGlvbiBUZWNobm9sb2d5MSIwIAYDVQQDExlPYWsgQ2VydGlmaWNhdGUgQXV0aG9yaXR5MSUwIwYJKoZIhvcNAQkBFhZhZG1pbkBvYWtpbnN1cmFuY2UuY29tggEAMAsGA1UdDwQEAwIE8DATBgNVHSUEDDAKBggrBgEFBQcDATANBgkqhkiG9w0BAQQFAAOBgQAgHrRx5bKSIJcsxRj5bMouYn45inFFI1zz05j/XfFp/97aieJxwCmWrAQ2fBe2DyVW64xuuAuDg/oOyarZdIPUsSQHsu6vST3ud6i/DaH/HbWZDUL3LIjouThTlvNeC5z1EFiBX2G73OMDiGtvtn0Aw23h1X794zgAH12unuWYWQ==</X509Certificate></X509Data></KeyInfo></Signature><Conditions xmlns=\"urn:oasis:names:tc:SAML:1.0:assertion\" NotBefore=\"2005-08-12T21:03:15Z\" NotOnOrAfter=\"2025-08-12T21:08:15Z\"/><AuthenticationStatement AuthenticationMethod=\"urn:ietf:rfc:2246\" AuthenticationInstant=\"2005-08-12T21:03:15Z\"><Subject><NameIdentifier Format=\"#X509SubjectName\">/C=US/ST=Somestate/L=Sometown/O=Sample Vendor Inc./OU=Operations/CN=Sample Vendor Inc./emailAddress=operations@vendor.example</NameIdentifier><SubjectConfirmation xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\"><ConfirmationMethod>urn:oasis:names:tc:SAML:1.0:cm:holder-of-key</ConfirmationMethod><ds:KeyInfo><ds:X509Data><ds:X509Certificate>MIIENTCCA56gAwIBAgIBEDANBgkqhkiG9w0BAQQFADCBxjELMAkGA1UEBhMCVVMxFjAUBgNVBAgTDU5ldyBIYW1wc2hpcmUxEzARBgNVBAcTCk1hbmNoZXN0ZXIxHjAcBgNVBAoTFU9hayBJbnN1cmFuY2UgQ29tcGFueTEfMB0GA1UECxMWSW5mb3JtYXRpb24gVGVjaG5vbG9neTEiMCAGA1UEAxMZT2FrIENlcnRpZmljYXRlIEF1dGhvcml0eTElMCMGCSqGSIb3DQEJARYWYWRtaW5Ab2FraW5zdXJhbmNlLmNvbTAeFw0wNDAzMDUxNzM5MjFaFw0wOTAzMDQxNzM5MjFaMIGvMQswCQYDVQQGEwJVUzERMA8GA1UECBMIVmlyZ2luaWExEDAOBgNVBAcTB0hhbXB0b24xHjAcBgNVBAoTFU9hayBJbnN1cmFuY2UgQ29tcGFueTERMA8GA1UECxMIU2VjdXJpdHkxHTAbBgNVBAMTFHhtbC5vYWtpbnN1cmFuY2UuY29tMSkwJwYJKoZIhvcNAQkBFhphZG1pbkB4bWwub2FraW5zdXJhbmNlLmNvbTCBnzANBgkqhkiG9w0BAQEFAAOBjQAwgYkCgYEA5dE79ncBrIGJeJi1apRpXS3VKf2t23M9BAG30qFh9CNgZYszLVq+vryfDvWtox6l3K28Cy+0leu8TjTrQFLZrY6VdGeWaeIx8ynqZzjtpiOBXGP1bnMyHSPyKGXL3EAhgFDalLa2q0st0isIWb5wsOM/Wkg8fgVBDSKYW0c2+xsCAwEAAaOCAUYwggFCMAkGA1UdEwQCMAAwHQYDVR0OBBYEFHnoewRT6uPpmKYt3Nop39e20NowMIHzBgNVHSMEgeswgeiAFEqcuxYoPcsmqFU2yf9w67vzPHSRoYHMpIHJMIHGMQswCQYDVQQGEwJVUzEWMBQGA1UECBMNTmV3IEhhbXBzaGlyZTETMBEGA1UEBxMKTWFuY2hlc3RlcjEeMBwGA1UEChMVT2FrIEluc3VyYW5jZSBDb21wYW55MR8wHQYDVQQLExZJbmZvcm1hdGlvbiBUZWNobm9sb2d5MSIwIAYDVQQDExlPYWsgQ2VydGlmaWNhdGUgQXV0aG9yaXR5MSUwIwYJKoZIhvcNAQkBFhZhZG1pbkBvYWtpbnN1cmFuY2UuY29tggEAMAsGA1UdDwQEAwIE8DATBgNVHSUEDDAKBggrBgEFBQcDATANBgkqhkiG9w0BAQQFAAOBgQAgHrRx5bKSIJcsxRj5bMouYn45inFFI1zz05j/XfFp/97aieJxwCmWrAQ2fBe2DyVW64xuuAuDg/oOyarZdIPUsSQHsu6vST3ud6i/DaH/HbWZDUL3LIjouThTlvNeC5z1EFiBX2G73OMDiGtvtn0Aw23h1X794zgAH12unuWYWQ==</ds:X509Certificate></ds:X509Data></ds:KeyInfo></SubjectConfirmation></Subject></AuthenticationStatement></Assertion>";
			XmlDocument doc = new XmlDocument();
			// Whitespace nodes are kept so the loaded content matches the form the signature was
			// computed over.
			doc.PreserveWhitespace = true;
			doc.LoadXml(Current(xml));
			XmlElement assertion = (XmlElement)doc.FirstChild;

			// Process the assertion
			System.Console.WriteLine(assertion.OuterXml);
			SAML1Token saml2 = new SAML1Token(assertion);
			Assert.IsTrue(saml2 != null);
			saml2.VerifyToken();
			// Besides the token checks, the signature on the original element is verified. The
			// sample's content, its moved NotOnOrAfter among it, no longer matches its signature,
			// so the check refuses it.
			SecurityFault fault = Assert.Throws<SecurityFault>(() => saml2.VerifySignedTokenXml(assertion, true));
			// The signature failure is reported with FailedCheckCode rather than another fault
			// code.
			Assert.AreEqual(SecurityFault.FailedCheckCode, fault.Code);

			doc = new XmlDocument();
			assertion = saml2.GetXml(doc);
			System.Console.WriteLine(assertion.OuterXml);
		}

		/// <summary>
		/// Moves a sample's NotOnOrAfter an hour past now, so that the test does not hang on the
		/// date it runs.
		/// </summary>
		static string Current(string xml)
		{
			// Every NotOnOrAfter attribute, whatever its quoted value, gets the UTC time an hour
			// ahead; a run at 14:30:05 UTC writes a value ending in T15:30:05Z. The clock is UTC,
			// so the trailing Z is correct.
			return Regex.Replace(xml, "NotOnOrAfter=\"[^\"]*\"",
				"NotOnOrAfter=\"" + XmlConvert.ToString(DateTime.UtcNow.AddHours(1), "yyyy-MM-ddTHH:mm:ssZ") + "\"");
		}

		/// <summary>
		/// Builds a token from a GenericPrincipal with no roles, over a SAML1Identity with a name
		/// qualifier, e-mail format, authenticated state, password method and a fixed UTC instant.
		/// The fixed instant makes the serialized AuthenticationInstant predictable for the reload
		/// test.
		/// </summary>
		static SAML1Token NewSamlToken()
		{
			SAML1Token saml = new SAML1Token();
			saml.Principal = new GenericPrincipal(new SAML1Identity("alice@mail.example", "urn:q",
				SAML1TokenNames.NameIdentifierFormatURIs.EmailAddress11, true,
				SAML1TokenNames.AuthenticationMethodURIs.Password, new DateTime(2026, 12, 13, 10, 0, 0, DateTimeKind.Utc)), null);
			return saml;
		}

		[Test]
		public void TestHolderOfKeyReload()
		{
			SAML1Token saml = NewSamlToken();
			// Holder-of-key confirmation needs a key, so ConfirmationKey is filled with a single
			// named-key clause before serializing.
			saml.ConfirmationMethod = SAML1TokenNames.SubjectConfirmationURIs.HolderOfKey;
			saml.ConfirmationKey = new KeyInfo();
			saml.ConfirmationKey.AddClause(new KeyInfoName("alice-key"));
			XmlElement element = saml.GetXml(new XmlDocument());

			SAML1Token saml2 = new SAML1Token(element);
			saml2.VerifyToken();
			// The key loaded from XML must serialize exactly like the one that was set.
			Assert.AreEqual(saml.ConfirmationKey.GetXml().OuterXml, saml2.ConfirmationKey.GetXml().OuterXml);

			// Without its ds:KeyInfo a holder-of-key assertion holds no key
			XmlNode keyInfo = element.GetElementsByTagName("KeyInfo", "http://www.w3.org/2000/09/xmldsig#")[0];
			keyInfo.ParentNode.RemoveChild(keyInfo);
			SecurityFault fault = Assert.Throws<SecurityFault>(new SAML1Token(element).VerifyToken);
			// A missing key gives InvalidSecurityTokenCode, while the signature cases in this
			// fixture give FailedCheckCode.
			Assert.AreEqual(SecurityFault.InvalidSecurityTokenCode, fault.Code);
		}

		[Test]
		public void TestNameQualifierAndAuthenticationInstantSurviveReload()
		{
			SAML1Token saml = NewSamlToken();
			XmlElement element = saml.GetXml(new XmlDocument());

			SAML1Token saml2 = new SAML1Token();
			// The values pass through two steps, parsing and then CopyToken into a blank token,
			// and the qualifier and instant must survive both.
			saml2.CopyToken(new SAML1Token(element));
			string xml2 = saml2.GetXml(new XmlDocument()).OuterXml;
			StringAssert.Contains("NameQualifier=\"urn:q\"", xml2);
			// This string follows from the fixed instant set in NewSamlToken, written in UTC with
			// second precision.
			StringAssert.Contains("AuthenticationInstant=\"2026-12-13T10:00:00Z\"", xml2);
			Assert.IsTrue(saml.Equals(saml2));
		}

		[Test]
		public void TestVerifySignedTokenXmlRefusesUnsigned()
		{
			SAML1Token saml = NewSamlToken();
			XmlElement element = saml.GetXml(new XmlDocument());
			// With false the unsigned element is accepted; only a demand for a signature makes the
			// same element fail.
			saml.VerifySignedTokenXml(element, false);
			SecurityFault fault = Assert.Throws<SecurityFault>(() => saml.VerifySignedTokenXml(element, true));
			Assert.AreEqual(SecurityFault.FailedCheckCode, fault.Code);
		}

		[Test]
		public void TestVerifySignedTokenXmlChecksSignature()
		{
			SAML1Token saml = NewSamlToken();
			XmlDocument doc = new XmlDocument();
			XmlElement element = saml.GetXml(doc);
			// Appending makes the element the document root, so the reference can be resolved
			// inside its owner document.
			doc.AppendChild(element);

			// Signed as SAML 1.x signs an assertion: a reference to its AssertionID
			RSA key = RSA.Create();
			SignedXml signer = new SAML1Token.AssertionSignedXml(element);
			signer.SigningKey = key;
			// The reference points at the assertion's own ID, so the whole assertion is signed.
			Reference reference = new Reference("#" + saml.AssertionID);
			// The enveloped transform leaves out the Signature element, which is later inserted
			// into the signed element; without it the digest would no longer match after
			// insertion.
			reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
			reference.AddTransform(new XmlDsigExcC14NTransform());
			signer.AddReference(reference);
			// The public key goes into the signature's KeyInfo together with the signature.
			signer.KeyInfo.AddClause(new RSAKeyValue(key));
			signer.ComputeSignature();
			// SignedXml.GetXml builds the Signature in a document of its own, so it is imported
			// into doc before PrependChild places it first inside the assertion.
			element.PrependChild(doc.ImportNode(signer.GetXml(), true));
			// Right after signing, the untouched element must pass with a signature required.
			saml.VerifySignedTokenXml(element, true);

			// Altered content no longer matches the signature
			element.GetElementsByTagName("NameIdentifier", SAML1TokenNames.NamespaceURI)[0].InnerText = "mallory@mail.example";
			SecurityFault fault = Assert.Throws<SecurityFault>(() => saml.VerifySignedTokenXml(element, true));
			Assert.AreEqual(SecurityFault.FailedCheckCode, fault.Code);
		}

		[Test]
		public void TestLoadXmlRefusesOtherElements()
		{
			XmlDocument doc = new XmlDocument();
			// An element in the SAML namespace that is not an Assertion is refused while the token
			// is constructed.
			Assert.Throws<SecurityFault>(() => new SAML1Token(doc.CreateElement("saml", "Statement", SAML1TokenNames.NamespaceURI)));
			XmlElement element = NewSamlToken().GetXml(doc);
			element.SetAttribute("MajorVersion", "2");
			// A valid assertion whose MajorVersion is changed to 2 is also refused, so the version
			// is checked on load.
			Assert.Throws<SecurityFault>(() => new SAML1Token(element));
		}

		[Test]
		public void TestRequiresRenewal()
		{
			SAML1Token saml = NewSamlToken();
			// With the default windows, a freshly built token is not yet due for renewal.
			Assert.IsFalse(saml.RequiresRenewal);

			// Expires now lies within the 60 second RenewalWindow, then outside a 10 second one
			saml.ExpirationWindow = TimeSpan.FromSeconds(30);
			// After renewal the token expires about 30 seconds from now: 30 is less than the 60
			// second RenewalWindow, so renewal is due; once the window shrinks to 10 seconds, 30
			// lies outside it and renewal is no longer due.
			saml.RenewLifetime();
			Assert.IsTrue(saml.RequiresRenewal);
			saml.RenewalWindow = TimeSpan.FromSeconds(10);
			Assert.IsFalse(saml.RequiresRenewal);
		}

	}
}
