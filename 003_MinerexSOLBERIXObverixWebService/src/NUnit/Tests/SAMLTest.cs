/*
 * NUnit fixtures that pin down the visible behaviour of two security classes. The first fixture
 * builds SAML1Identity objects from a plain name, from a name with a qualifier and a format, from
 * the current Windows account, and from a NameIdentifier element. It then checks the element that
 * GetNameIdentifierXml writes back, including how the Format URI changes with the version string
 * passed in. The second fixture feeds distinguished-name strings to X500Name and checks the parsed
 * fields. It also sets the fields one by one and checks the string that X500Name rebuilds. Each
 * test creates its own objects, so no state is shared and the empty SetUp and TearDown impose no
 * order.
 */
using System;
using System.Security.Principal;
using Minerex.SOLBERIX.Obverix.WebServices.Security;
using Minerex.SOLBERIX.Obverix.WebServices.Security.NUnit.Tests;
using NUnit.Framework;
using System.Xml;

namespace Minerex.SOLBERIX.Obverix.WebServices.Security.NUnit.Tests
{
	[TestFixture]
	public class TestSAML1Identity
	{
		[SetUp]
		public void Init()
		{
		}

		[TearDown]
		public void Finish()
		{
		}

		/// <summary>
		/// The two-argument form with an empty second argument must keep the given name unchanged
		/// in Name. It must also yield a NameIdentifier element with non-empty content for version
		/// "1".
		/// </summary>
		[Test]
		public void TestSamlIdentitySimple()
		{
			string strUserName = "TestSAMLUserName";
			SAML1Identity objIdentity = new SAML1Identity( strUserName, "" );
			Assert.IsTrue( objIdentity != null );
			Assert.IsTrue( objIdentity.Name == strUserName );

			XmlDocument objDom = new XmlDocument();	// for making nodes
			// The second argument is the SAML minor version as a string; TestNameFormatMapping
			// shows that "0" and "1" give different Format URIs for the same identity.
			XmlElement objNameID = objIdentity.GetNameIdentifierXml( objDom, "1" );
			
			// The printed XML only appears in the NUnit output; the asserts below decide the
			// result.
			Console.WriteLine( objNameID.OuterXml );

			Assert.IsTrue( objNameID != null );
			Assert.IsTrue( objNameID.OuterXml != "" );
			Assert.IsTrue( objNameID.InnerXml != "" );
		}

		/// <summary>
		/// Repeats the checks with the three-argument form: the name, a qualifier URN and the SAML
		/// 1.1 email format URN. The name contains '@', and Name must still equal it exactly.
		/// </summary>
		[Test]
		public void TestSamlIdentitySimpleQualified()
		{
			string strUserName = "TestSAMLUserName@mail.example";
			SAML1Identity objIdentity = new SAML1Identity( strUserName, 
															"urn:Qualifier", "urn:oasis:names:tc:SAML:1.1:nameid-format:emailAddress" );
			Assert.IsTrue( objIdentity != null );
			Assert.IsTrue( objIdentity.Name == strUserName );

			XmlDocument objDom = new XmlDocument();	// for making nodes
			XmlElement objNameID = objIdentity.GetNameIdentifierXml( objDom, "1" );
			
			Console.WriteLine( objNameID.OuterXml );

			Assert.IsTrue( objNameID != null );
			Assert.IsTrue( objNameID.OuterXml != "" );
			Assert.IsTrue( objNameID.InnerXml != "" );
		}

		/// <summary>
		/// The result depends on the account the test runner runs under, so only non-empty output
		/// is checked and no exact Name is asserted.
		/// </summary>
		[Test]
		public void TestSamlIdentityWindows()
		{
			SAML1Identity objIdentity = new SAML1Identity( WindowsIdentity.GetCurrent() );
			Assert.IsTrue( objIdentity != null );

			XmlDocument objDom = new XmlDocument();	// for making nodes
			XmlElement objNameID = objIdentity.GetNameIdentifierXml( objDom, "1" );
			
			Console.WriteLine( objNameID.OuterXml );

			Assert.IsTrue( objNameID != null );
			Assert.IsTrue( objNameID.OuterXml != "" );
			Assert.IsTrue( objNameID.InnerXml != "" );
		}

		/// <summary>
		/// An element whose Format is the short "#emailAddress" form is read back with NameFormat
		/// set to the 1.1 email URN. Writing it with version "0" gives the full 1.0 URI, and with
		/// "1" the 1.1 URN. So a short 1.0 spelling is stored as its 1.1 equivalent, and the
		/// written form depends only on the version argument.
		/// </summary>
		[Test]
		public void TestNameFormatMapping()
		{
			XmlDocument objDom = new XmlDocument();
			// Built by hand with the saml prefix and the assertion namespace; it has a Format
			// attribute but no text content.
			XmlElement objNameID = objDom.CreateElement( "saml", "NameIdentifier", SAML1TokenNames.NamespaceURI );
			objNameID.SetAttribute( "Format", SAML1TokenNames.NameIdentifierFormatURIs.EmailAddress10Short );
			SAML1Identity objIdentity = new SAML1Identity( objNameID );
			Assert.AreEqual( SAML1TokenNames.NameIdentifierFormatURIs.EmailAddress11, objIdentity.NameFormat );
			// The "0" write comes first and the "1" write after it still yields the 1.1 URN, so
			// writing the older form leaves the stored format as it was.
			Assert.AreEqual( SAML1TokenNames.NameIdentifierFormatURIs.EmailAddress10, objIdentity.GetNameIdentifierXml( objDom, "0" ).GetAttribute( "Format" ) );
			Assert.AreEqual( SAML1TokenNames.NameIdentifierFormatURIs.EmailAddress11, objIdentity.GetNameIdentifierXml( objDom, "1" ).GetAttribute( "Format" ) );
			// "unspecified" has no SAML 1.0 form, so no Format is written
			Assert.IsFalse( new SAML1Identity( "TestSAMLUserName", "" ).GetNameIdentifierXml( objDom, "0" ).HasAttribute( "Format" ) );
		}
	}


	/// <summary>
	/// Checks X500Name both ways: parsing keeps DistinguishedName exactly as given and fills the
	/// fields, while setting the fields rebuilds the string.
	/// </summary>
	[TestFixture]
	public class TestX500Name
	{
		[SetUp]
		public void Init()
		{
		}

		[TearDown]
		public void Finish()
		{
		}

		/// <summary>
		/// Attribute names are matched without regard to case: "UID" and "USERpassword" fill UserID
		/// and UserPassword.
		/// </summary>
		[Test]
		public void TestBasicParsingCommaDelimiter()
		{
			X500Name objName = new X500Name( "o=testorg,ou=testou,UID=testuid,USERpassword=testpassword" );
			Assert.AreEqual( objName.DistinguishedName, "o=testorg,ou=testou,UID=testuid,USERpassword=testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "testuid" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		/// <summary>
		/// '/' separates pairs just as ',' does, with identical field results.
		/// </summary>
		[Test]
		public void TestBasicParsingForwardSlashDelimiter()
		{
			X500Name objName = new X500Name( "o=testorg/ou=testou/UID=testuid/USERpassword=testpassword" );
			Assert.AreEqual( objName.DistinguishedName, "o=testorg/ou=testou/UID=testuid/USERpassword=testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "testuid" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		[Test]
		public void TestBasicParsingSemicolonDelimiter()
		{
			X500Name objName = new X500Name( "o=testorg;ou=testou;UID=testuid;USERpassword=testpassword" );
			Assert.AreEqual( objName.DistinguishedName, "o=testorg;ou=testou;UID=testuid;USERpassword=testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "testuid" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		/// <summary>
		/// Delimiters need not be consistent within one string; each of ',', '/' and ';' ends a
		/// pair wherever it appears unescaped and unquoted.
		/// </summary>
		[Test]
		public void TestBasicParsingMixedDelimiters()
		{
			X500Name objName = new X500Name( "o=testorg;ou=testou/UID=testuid,USERpassword=testpassword" );
			Assert.AreEqual( objName.DistinguishedName, "o=testorg;ou=testou/UID=testuid,USERpassword=testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "testuid" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		/// <summary>
		/// A backslash escapes the next character, so "\/" inside a value is not a delimiter. The
		/// backslash is dropped from UserPassword but kept in DistinguishedName.
		/// </summary>
		[Test]
		public void TestEmbeddedSpecialChar()
		{
			X500Name objName = new X500Name( @"o=testorg,ou=testou,UID=testuid,USERpassword=test\/password" );
			Assert.AreEqual( objName.DistinguishedName, @"o=testorg,ou=testou,UID=testuid,USERpassword=test\/password" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "testuid" );
			Assert.AreEqual( objName.UserPassword, "test/password" );
		}


		/// <summary>
		/// Surrounding double quotes are removed from the value, while DistinguishedName keeps
		/// them.
		/// </summary>
		[Test]
		public void TestQuotedString()
		{
			X500Name objName = new X500Name( "o=testorg,ou=testou,UID=\"testuid\",USERpassword=testpassword" );
			Assert.AreEqual( objName.DistinguishedName, "o=testorg,ou=testou,UID=\"testuid\",USERpassword=testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "testuid" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		/// <summary>
		/// Inside quotes, ',', '/' and ';' are ordinary characters, so "te,st/ui;d" stays one
		/// value.
		/// </summary>
		[Test]
		public void TestQuotedStringWithEmbeddedDelimiterChars()
		{
			X500Name objName = new X500Name( "o=testorg,ou=testou,UID=\"te,st/ui;d\",USERpassword=testpassword" );
			Assert.AreEqual( objName.DistinguishedName, "o=testorg,ou=testou,UID=\"te,st/ui;d\",USERpassword=testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "te,st/ui;d" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		/// <summary>
		/// Spaces on either side of '=' are trimmed from names and values. For example,
		/// "USERpassword=   testpassword" yields "testpassword", and a quoted value after " = " is
		/// still unquoted. DistinguishedName keeps all the spaces.
		/// </summary>
		[Test]
		public void TestDelimiterSpacing()
		{
			X500Name objName = new X500Name( "o =testorg,ou= testou,UID = \"te,st/ui;d\",USERpassword=   testpassword" );
			Assert.AreEqual( objName.DistinguishedName, "o =testorg,ou= testou,UID = \"te,st/ui;d\",USERpassword=   testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "te,st/ui;d" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		/// <summary>
		/// A leading '#' marks a hex-encoded name or value, in lowercase or uppercase digits, and a
		/// name may itself be quoted; the asserts show which field each such pair fills.
		/// </summary>
		[Test]
		public void TestQuotedAndHexEncodedNamesAndHexEncodedValues()
		{
			X500Name objName = new X500Name( "#6f=testorg,#6F75=testou,UID=#74657374756964,\"USERpassword\"=testpassword" );
			Assert.AreEqual( objName.DistinguishedName, "#6f=testorg,#6F75=testou,UID=#74657374756964,\"USERpassword\"=testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "testuid" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		/// <summary>
		/// An '=' with nothing after it gives an empty string, not null, and the next delimiter or
		/// the end of input still ends the pair.
		/// </summary>
		[Test]
		public void TestEmptyValuesMixedDelimiters()
		{
			X500Name objName = new X500Name( "o=testorg;ou=testou/UID=,USERpassword=" );
			Assert.AreEqual( objName.DistinguishedName, "o=testorg;ou=testou/UID=,USERpassword=" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "" );
			Assert.AreEqual( objName.UserPassword, "" );
		}


		/// <summary>
		/// After the fields are set on an empty X500Name, DistinguishedName is rebuilt as o, ou,
		/// uid and userPassword pairs joined by a comma and a space. The attribute names are
		/// spelled as in X500Elements rather than in any parsed form.
		/// </summary>
		[Test]
		public void TestNormalCreationByParameters()
		{
			X500Name objName = new X500Name();
			objName.Organization = "testorg";
			objName.OrganizationalUnit = "testou";
			objName.UserID = "testuid";
			objName.UserPassword = "testpassword";
			Assert.AreEqual( objName.DistinguishedName, "o=testorg, ou=testou, uid=testuid, userPassword=testpassword" );
			Assert.AreEqual( objName.Organization, "testorg" );
			Assert.AreEqual( objName.OrganizationalUnit, "testou" );
			Assert.AreEqual( objName.UserID, "testuid" );
			Assert.AreEqual( objName.UserPassword, "testpassword" );
		}


		/// <summary>
		/// Values holding '+', ',', ';' or '/' are written as '#' followed by lowercase hex of the
		/// whole value, instead of being quoted or escaped. The getters still return the original
		/// text, so the fields round-trip.
		/// </summary>
		[Test]
		public void TestCreationByParametersWithSpecialChars()
		{
			X500Name objName = new X500Name();
			objName.Organization = "test+org";
			objName.OrganizationalUnit = "test,ou";
			objName.UserID = "test;uid";
			objName.UserPassword = "test/password";
			Assert.AreEqual( objName.DistinguishedName, "o=#746573742b6f7267, ou=#746573742c6f75, uid=#746573743b756964, userPassword=#746573742f70617373776f7264" );
			Assert.AreEqual( objName.Organization, "test+org" );
			Assert.AreEqual( objName.OrganizationalUnit, "test,ou" );
			Assert.AreEqual( objName.UserID, "test;uid" );
			Assert.AreEqual( objName.UserPassword, "test/password" );
		}
	}
}
