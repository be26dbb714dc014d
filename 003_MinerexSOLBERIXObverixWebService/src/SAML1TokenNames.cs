/*
 * Holds the string constants for building and reading SAML 1.x assertions. These are the element
 * and attribute local names under one namespace, the version numbers, and the URI values for
 * authentication methods, subject confirmation and name identifier formats, plus custom format
 * URIs and web addresses. Everything is a compile-time constant in nested static classes, so there
 * is no state and no call order. Callers combine a prefix and NamespaceURI with a local name, as
 * the tests do when they create a NameIdentifier element.
 */
using System;

namespace Minerex.SOLBERIX.Obverix.WebServices.Security
{

	[System.Diagnostics.DebuggerStepThrough()]
	public static class SAML1TokenNames
	{
		public const string Prefix = "saml";
		/// <summary>
		/// This is the 1.0 assertion namespace; each 1.0 name format URI below is this string
		/// followed by its short '#' form.
		/// </summary>
		public const string NamespaceURI = "urn:oasis:names:tc:SAML:1.0:assertion";

		/// <summary>
		/// These are local names only: they carry no prefix and must be paired with NamespaceURI
		/// when elements are created or looked up.
		/// </summary>
		public static class ElementNames
		{
			public const string Assertion = "Assertion";
			public const string AuthenticationStatement = "AuthenticationStatement";
			public const string AttributeStatement = "AttributeStatement";
			public const string Conditions = "Conditions";
			public const string AudienceRestrictionCondition = "AudienceRestrictionCondition";
			public const string Audience = "Audience";
			public const string Subject = "Subject";
			public const string NameIdentifier = "NameIdentifier";
			public const string SubjectConfirmation = "SubjectConfirmation";
			public const string ConfirmationMethod = "ConfirmationMethod";
			public const string SubjectConfirmationData = "SubjectConfirmationData";
			public const string Attribute = "Attribute";
			public const string AttributeValue = "AttributeValue";
			public const string AuthorityBinding = "AuthorityBinding";
		} // class ElementNames

		/// <summary>
		/// These are unprefixed attribute names, set directly on the element as the tests do with
		/// Format.
		/// </summary>
		public static class AttributeNames
		{
			public const string MajorVersion = "MajorVersion";
			public const string MinorVersion = "MinorVersion";
			public const string AssertionID = "AssertionID";
			public const string Issuer = "Issuer";
			public const string IssueInstant = "IssueInstant";
			public const string AuthenticationMethod = "AuthenticationMethod";
			public const string AuthenticationInstant = "AuthenticationInstant";
			public const string NotBefore = "NotBefore";
			public const string NotOnOrAfter = "NotOnOrAfter";
			public const string NameQualifier = "NameQualifier";
			public const string Format = "Format";
			public const string AttributeName = "AttributeName";
			public const string AttributeNamespace = "AttributeNamespace";
		} // class AttributeNames

		/// <summary>
		/// The values 0 and 1 match the version strings "0" and "1" that GetNameIdentifierXml takes
		/// in the tests.
		/// </summary>
		public enum MinorVersions
		{
			Zero = 0,
			One = 1
		} // enum MinorVersions


		/// <summary>
		/// These do not share one prefix: some are SAML 1.0 "am:" URNs and others are
		/// "urn:ietf:rfc:" URNs, so a match must compare the whole string.
		/// </summary>
		public static class AuthenticationMethodURIs
		{
			public const string Unspecified = "urn:oasis:names:tc:SAML:1.0:am:unspecified";
			public const string Password = "urn:oasis:names:tc:SAML:1.0:am:password";
			public const string Kerberos = "urn:ietf:rfc:1510";
			public const string SecureRemotePassword = "urn:ietf:rfc:2945";
			public const string HardwareToken = "urn:oasis:names:tc:SAML:1.0:am:HardwareToken";
			public const string SSLTLSClientCertificate = "urn:ietf:rfc:2246";
			public const string X509PublicKey = "urn:oasis:names:tc:SAML:1.0:am:X509-PKI";
			public const string PGPPublicKey = "urn:oasis:names:tc:SAML:1.0:am:PGP";
			public const string SPKIPublicKey = "urn:oasis:names:tc:SAML:1.0:am:SPKI";
			public const string XKMSPublicKey = "urn:oasis:names:tc:SAML:1.0:am:XKMS";
			public const string XMLDigSig = "urn:ietf:rfc:3075";
		} // class AuthenticationMethodURIs


		public static class SubjectConfirmationURIs
		{
			public const string HolderOfKey = "urn:oasis:names:tc:SAML:1.0:cm:holder-of-key";
			public const string SenderVouches = "urn:oasis:names:tc:SAML:1.0:cm:sender-vouches";
			public const string SAMLArtifact = "urn:oasis:names:tc:SAML:1.0:cm:artifact";
			public const string Bearer = "urn:oasis:names:tc:SAML:1.0:cm:bearer";
		}


		/// <summary>
		/// Each kind except the unspecified one has three spellings: the 1.1 URN, the 1.0 URI, and
		/// a short form equal to the 1.0 URI without NamespaceURI. For example, NamespaceURI +
		/// "#emailAddress" equals EmailAddress10. The tests show the short form read as the 1.1
		/// value and the 1.0 value written for minor version 0.
		/// </summary>
		public static class NameIdentifierFormatURIs
		{
			/// <summary>
			/// Only a 1.1 spelling exists here for this kind.
			/// </summary>
			public const string Unspecified11 = "urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified";

			public const string EmailAddress11 = "urn:oasis:names:tc:SAML:1.1:nameid-format:emailAddress";
			public const string EmailAddress10 = "urn:oasis:names:tc:SAML:1.0:assertion#emailAddress";
			public const string EmailAddress10Short = "#emailAddress";

			public const string X509SubjectName11 = "urn:oasis:names:tc:SAML:1.1:nameid-format:X509SubjectName";
			public const string X509SubjectName10 = "urn:oasis:names:tc:SAML:1.0:assertion#X509SubjectName";
			public const string X509SubjectName10Short = "#X509SubjectName";

			public const string WindowsDomainQualifiedName11 = "urn:oasis:names:tc:SAML:1.1:nameid-format:WindowsDomainQualifiedName";
			public const string WindowsDomainQualifiedName10 = "urn:oasis:names:tc:SAML:1.0:assertion#WindowsDomainQualifiedName";
			public const string WindowsDomainQualifiedName10Short = "#WindowsDomainQualifiedName";
		} // class NameIdentifierFormatURIs


		/// <summary>
		/// Every member except RIACustomPrefix is RIACustomPrefix followed by one final segment, so
		/// a prefix test against RIACustomPrefix recognises all of them. RIACustomPrefix itself
		/// ends in ':' and carries no format name.
		/// </summary>
		public static class RIACustomNameIdentifierFormatURIs
		{
			public const string GoSystemRS = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:GoSystemRS";
			public const string InSourceRS = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:InSourceRS";
			public const string InSourceCS = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:InSourceCS";
			public const string eFormRS = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:eFormRS";
			public const string SurePrep = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:SurePrep";
			public const string RIAFirm = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:RIAFirm";
			public const string RSSession = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:RSSession";
			public const string RIACustomPrefix = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:";
			public const string SOAFirm = "urn:Minerex:RIA:WebServices:names:SAML:1.0:nameid-format:SOAFirm";
		} // class RIACustomNameIdentifierFormatURIs


		/// <summary>
		/// Pairs web addresses with the first four member names of the custom format class above;
		/// the two lists line up by member name only.
		/// </summary>
		public static class RIACustomOtherURIs
		{
			public const string GoSystemRS = "https://portal-one.example";
			public const string InSourceRS = "https://portal-two.example";
			public const string InSourceCS = "https://portal-three.example";
			public const string eFormRS = "https://portal-four.example";
		} // class RIACustomOtherURIs


		public static class WSSecurityURIs
		{
			/// <summary>
			/// A complete URI ending in a "#SAMLAssertionID" fragment, compared as one whole
			/// string.
			/// </summary>
			public const string SAMLTokenReferenceValueType10 = "http://docs.oasis-open.org/wss/oasis-wss-saml-token-profile-1.0#SAMLAssertionID";
		} // class WSSecurityURIs

	} // class SAML1TokenNames

} // namespace Minerex.SOLBERIX.Obverix.WebServices.Security
