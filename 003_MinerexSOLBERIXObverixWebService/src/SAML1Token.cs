/*
 * Represents a SAML 1.x assertion as a WSE 3 security token. It can build the assertion XML from
 * its own fields and the base token's Principal, or rebuild those fields from received XML. GetXml
 * writes optional Conditions, an AuthenticationStatement and an AttributeStatement, and each
 * statement carries its own Subject made by GetSubjectElement. LoadXml does the reverse: it clears
 * all state, then restores the principal, lifetime, audiences, attributes and subject
 * confirmation. VerifySignedTokenXml checks a signature that points at the assertion by its
 * AssertionID, and VerifyToken then checks the lifetime, the principal's name and holder-of-key
 * material. A Principal must be set before serializing, and a loaded token keeps its source
 * element so that CopyToken can reload it unchanged.
 */
using System;
using System.Collections;
using System.Xml;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Runtime.InteropServices;
using System.Globalization;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Xml;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Cryptography;
using Microsoft.Web.Services3.Security.Tokens;


namespace Minerex.SOLBERIX.Obverix.WebServices.Security
{
	/// <summary>
	/// Every caller on the stack must hold unmanaged-code permission to use this class, and the
	/// debugger steps over its members instead of into them.
	/// </summary>
	[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
	[System.Diagnostics.DebuggerStepThrough()]
	public class SAML1Token : SecurityToken, IIssuedToken, IDisposable 
	{
		/// <summary>
		/// The type of token being extended by this class.
		/// </summary>
		public static readonly String TokenValueType = "urn:oasis:names:tc:SAML:1.0:assertion";

		/// <summary>
		/// The major version is fixed, so LoadXml rejects any assertion whose MajorVersion
		/// attribute differs from this value.
		/// </summary>
		const string _majorVersion		= "1";
		string _minorVersion			= "0";

		string _assertionID	= "";
		/// <summary>
		/// With the default, dots in the full type name become colons, giving
		/// "urn:Minerex:SOLBERIX:Obverix:WebServices:Security:SAML1Token".
		/// </summary>
		string _issuer		= "urn:" + typeof(SAML1Token).ToString().Replace(".", ":");
		/// <summary>
		/// Audiences and attributes are held in synchronized wrappers, so single Add or Clear calls
		/// are serialized across threads; enumeration in GetXml is not covered by that.
		/// </summary>
		ArrayList _audiences	= ArrayList.Synchronized( new ArrayList() );

		LifeTime _lifeTime	= null;
		DateTime _issueInstant	= DateTime.MinValue;
		/// <summary>
		/// The expiry window is read only by RenewLifetime, so changing it has no effect until the
		/// lifetime is renewed.
		/// </summary>
		TimeSpan _expiresWindow	= new TimeSpan(0,5,0); // 5 Minutes
		TimeSpan _renewalWindow	= new TimeSpan(0,0,60); // 60 Seconds

		ArrayList _attributes			= ArrayList.Synchronized( new ArrayList() );

		string _confirmationMethod		= "urn:oasis:names:tc:SAML:1.0:cm:sender-vouches";
		string _confirmationData		= null;
		KeyInfo _confirmationKey		= null;

		/// <summary>
		/// Set only by LoadXml. It stays null for tokens built in code until they are loaded, and
		/// CopyToken uses it to reload the exact received XML.
		/// </summary>
		XmlElement _sourceXML			= null;


		/// <summary>
		/// Gives each new token a unique AssertionID and a lifetime that starts now, so it can be
		/// serialized at once.
		/// </summary>
		public SAML1Token() : base(TokenValueType)
		{
			_assertionID = "SecurityToken-" + Guid.NewGuid().ToString();
			RenewLifetime();
		}

		/// <summary>
		/// Chains to the default constructor first, so the ID and lifetime are set before the
		/// version is checked.
		/// </summary>
		public SAML1Token(string minorVersion) : this()
		{
			if (minorVersion != "0"  &&  minorVersion != "1")
			{
				throw new ArgumentOutOfRangeException(
					"minorVersion", "SAML 1 minor version number must be 0 or 1");
			}

			_minorVersion = minorVersion;
		}

		public SAML1Token(SAML1TokenNames.MinorVersions minorVersion) : this()
		{
			if (minorVersion != SAML1TokenNames.MinorVersions.Zero  &&
				minorVersion != SAML1TokenNames.MinorVersions.One)
			{
				throw new ArgumentOutOfRangeException(
					"minorVersion", "SAML 1 minor version number must be Zero or One");
			}

			if (minorVersion == SAML1TokenNames.MinorVersions.Zero)
				_minorVersion = "0";
			else
				_minorVersion = "1";

		}

		/// <summary>
		/// Does not chain to the default constructor, so the assertion ID, issue instant and
		/// lifetime come only from the XML that LoadXml reads.
		/// </summary>
		public SAML1Token(XmlElement element) : base(TokenValueType)
		{
			LoadXml(element);
		}

		/// <summary>
		/// This and the other IIssuedToken members below that return null keep no state: their
		/// getters always return null and their setters discard the value.
		/// </summary>
		public AppliesTo AppliesTo 
		{ 
			get { return null; }
			set { }
		}

		public EndpointReference TokenIssuer 
		{ 
			get
			{
				Uri issuer;
				// An issuer that is already an absolute URI is used as it is. Otherwise the Uri
				// constructor throws, and the catch prefixes "urn:", so "MyIssuer" becomes
				// "urn:MyIssuer".
				try 
				{
					// backward compatibility
					// strictly speaking, issuer is unqualified element name
					issuer = new Uri(_issuer);
					return (EndpointReference)issuer;
				}
				catch 
				{
					issuer = new Uri("urn:" + _issuer);
					return (EndpointReference)issuer;
				}
			}
			set 
			{ 
				// Stores the endpoint's string form, so a later get parses that same text again.
				_issuer = value.ToString(); 
			}
		}

		public SecurityToken BaseToken
		{ 
			get { return null; }
			set { }
		}

		public SecurityTokenCollection SupportingTokens 
		{ 
			get { return null; }
			set { }
		}

		public RequestedProofToken ProofToken 
		{ 
			get { return null; }
			set { }
		}

		public XmlElement SourceXML
		{
			get { return _sourceXML; }
		}

		public string MinorVersion 
		{ 
			get { return _minorVersion; }
            set
			{
				if (value != "0"  &&  value != "1")
				{
					throw new ArgumentOutOfRangeException(
						"value", value, "Minor version must be 0 or 1.");
				}

				_minorVersion = value;
			}
		}

		public string Issuer
		{
			get { return _issuer; }
			set { _issuer = value; }
		}

		public string AssertionID
		{
			get { return _assertionID; }
			set { _assertionID = value; }
		}

		public override string Id
		{
			// The getter builds the ID from the issuer and the assertion ID and never reads
			// base.Id, so what is read back is always "issuer:assertionID".
			get { return _issuer + ":" + _assertionID ; }
			set { base.Id = value; }
		}

		public LifeTime LifeTime
		{
			get { return _lifeTime; }
			set { _lifeTime = value; }
		}

		public DateTime IssueInstant
		{
			get { return _issueInstant; }
			set { _issueInstant = value; }
		}

		public void AddAudience(string aud)
		{
			if (aud != null)
				_audiences.Add( aud );
		}

		public ArrayList Audiences
		{
			get { return _audiences; }
		}


		public string ConfirmationMethod
		{
			get { return _confirmationMethod; }
			set { _confirmationMethod = value; }
		}

		public string ConfirmationData
		{
			get { return _confirmationData; }
			set { _confirmationData = value; }
		}

		public KeyInfo ConfirmationKey
		{
			get { return _confirmationKey; }
			set { _confirmationKey = value; }
		}

		public void RenewLifetime()
		{
			// Uses local time; GetXml converts it to UTC when writing. NotBefore is set 120
			// seconds early, so if now is 10:00:00 and the window is the default 5 minutes, the
			// lifetime runs from 09:58:00 to 10:05:00.
			_issueInstant = DateTime.Now;
			_lifeTime = new LifeTime(_issueInstant.AddSeconds(-120), _issueInstant.Add( _expiresWindow ));
		} 

		public TimeSpan ExpirationWindow
		{
			get { return _expiresWindow; }
			set
			{
				// The 5-second floor keeps a renewed lifetime from ending almost as soon as it
				// begins.
				if (value.TotalSeconds < 5)
					throw new ArgumentOutOfRangeException(
						"value", value, "ExpirationWindow must be greater than or equal to 5 seconds.");

				_expiresWindow = value;
			}
		}

		public TimeSpan RenewalWindow 
		{
			get { return _renewalWindow; }
			set
			{
				if (value.TotalSeconds < 5)
					throw new ArgumentOutOfRangeException(
						"value", value, "RenewalWindow must be greater than or equal to 5 seconds.");
				_renewalWindow = value;
			}

		}

		public override bool RequiresRenewal
		{
			get
			{
				// A token with no lifetime, or with no expiry, is never reported as needing
				// renewal.
				if (_lifeTime == null  || _lifeTime.Expires == DateTime.MinValue)
					return false;

				if (IsExpired)
					return true;

				// Renewal is due once now plus the renewal window reaches the expiry. With expiry
				// 10:05:00 and the default 60 seconds, 10:04:00 gives true and 10:03:59 gives
				// false.
				if (DateTime.Compare(DateTime.Now.Add( _renewalWindow ), _lifeTime.Expires) >= 0)
					return true;

				return false;
			}
		}
  
		public void AddAttribute(SAML1Attribute attr)
		{
		  if (attr != null)
			  _attributes.Add( attr );
		}

		public ArrayList Attributes
		{
			get { return _attributes; }
		} 
  

		public override bool Equals(SecurityToken token)
		{
		  // Two tokens are equal only when their serialized assertions match character for
		  // character. Both must therefore have a Principal set, because GetXml throws otherwise.
		  if (token == null  ||  !(token is SAML1Token))
			  return false;

		  SAML1Token samlToken = (SAML1Token)token;
		  
		  XmlDocument xd = new XmlDocument();
		  // Both elements are created in the same scratch document so that their namespace
		  // prefixes and formatting match.
		  if (samlToken.GetXml(xd).OuterXml != GetXml(xd).OuterXml)
			  return false;

		  return true;
		}

		public override int GetHashCode()
		{
			// Hashes the composed Id, which is derived from the issuer and the assertion ID, so
			// tokens with those two values equal hash alike.
			int res = 0;
			if (Id != null)
				res += Id.GetHashCode();
			return res;
		}

		public override KeyAlgorithm Key
		{
		  get { return null; }
		}

		public override XmlElement GetXml(XmlDocument document)
		{
			if (document == null)
				throw new ArgumentNullException("document");

			// An assertion needs a subject, and the subject's NameIdentifier comes from the
			// principal's identity.
			if (this.Principal == null  ||  this.Principal.Identity == null)
				throw new InvalidOperationException("SAML1Token Principal Identity not set.");

			// Either an authentication statement or at least one attribute statement must be
			// produced; an unauthenticated identity with no attributes would give an assertion
			// with no statements.
			if (!this.Principal.Identity.IsAuthenticated  &&  _attributes.Count == 0)
				throw new InvalidOperationException("SAML1Token Principal Identity not authenticated.");



			XmlElement samlAssertion = document.CreateElement("saml", "Assertion", "urn:oasis:names:tc:SAML:1.0:assertion"); 
			XmlAttribute attr = null;

			//=========================================================
			// Add the required SAML Assertion attributes.
			attr = document.CreateAttribute("MajorVersion");
			attr.InnerText = _majorVersion;
			samlAssertion.Attributes.Append(attr);

			attr = document.CreateAttribute("MinorVersion");
			attr.InnerText = _minorVersion;
			samlAssertion.Attributes.Append(attr);

			if (_assertionID != null  &&  _assertionID.Length > 0)
			{
				attr = document.CreateAttribute("AssertionID");
				attr.InnerText = _assertionID;
				samlAssertion.Attributes.Append(attr);
			}

			if (_issuer != null  &&  _issuer.Length > 0)
			{
				attr = document.CreateAttribute("Issuer");
				attr.InnerText = _issuer;
				samlAssertion.Attributes.Append(attr);
			}

			if (_issueInstant != DateTime.MinValue)
			{
				attr = document.CreateAttribute("IssueInstant");
				// Times are written as UTC with whole seconds only, so fractions of a second are
				// lost on a round trip through LoadXml.
				attr.InnerText = XmlConvert.ToString(_issueInstant.ToUniversalTime(), "yyyy-MM-ddTHH:mm:ssZ");
				samlAssertion.Attributes.Append(attr);
			}

			XmlElement conditions;
			XmlElement aur; 
			XmlElement aud; 
			// Conditions are written only when the lifetime has at least one real bound. Audiences
			// live inside Conditions, so they are not written when there is no such lifetime.
			if (_lifeTime != null  &&  (_lifeTime.Expires != DateTime.MinValue  ||  _lifeTime.Created != DateTime.MinValue))
			{
				//=========================================================
				// Conditions - Optional
				conditions = document.CreateElement("saml", "Conditions", "urn:oasis:names:tc:SAML:1.0:assertion");

				if (_lifeTime.Created != DateTime.MinValue)
				{
					attr = document.CreateAttribute("NotBefore");
					attr.InnerText = XmlConvert.ToString(_lifeTime.Created.ToUniversalTime(), "yyyy-MM-ddTHH:mm:ssZ");
					conditions.Attributes.Append(attr);
				}

				if (_lifeTime.Expires != DateTime.MinValue)
				{
					attr = document.CreateAttribute("NotOnOrAfter");
					attr.InnerText = XmlConvert.ToString(_lifeTime.Expires.ToUniversalTime(), "yyyy-MM-ddTHH:mm:ssZ");
					conditions.Attributes.Append(attr);
				}

				// AudienceRestrictionCondition - Optional
				if (_audiences.Count > 0) 
				{
					aur = document.CreateElement("saml", "AudienceRestrictionCondition", "urn:oasis:names:tc:SAML:1.0:assertion");

					foreach (string s in _audiences) 
					{
						aud = document.CreateElement("saml", "Audience", "urn:oasis:names:tc:SAML:1.0:assertion");
						aud.InnerText = s;
						aur.AppendChild( aud );
					}

					conditions.AppendChild( aur );
				}

				samlAssertion.AppendChild( conditions );
			}


			//=====================================================
			// Add the Subject 
			SAML1Identity identity = new SAML1Identity( this.Principal.Identity );

			XmlElement statement;
			XmlElement subject;

			//=====================================================
			// Add the Authentication Statement
			statement = null;
			// Each statement gets its own Subject element, because a DOM node can have only one
			// parent and both statements need a subject.
			if ( this.Principal.Identity.IsAuthenticated )
			{
				statement = document.CreateElement("saml", "AuthenticationStatement", "urn:oasis:names:tc:SAML:1.0:assertion");

				attr = document.CreateAttribute("AuthenticationInstant");
				attr.InnerText = XmlConvert.ToString(identity.AuthenticationInstant.ToUniversalTime(), "yyyy-MM-ddTHH:mm:ssZ");
				statement.Attributes.Append(attr);

				attr = document.CreateAttribute("AuthenticationMethod");
				attr.InnerText = identity.AuthenticationType;
				statement.Attributes.Append(attr);

				subject = GetSubjectElement( document );
				statement.AppendChild( subject );

				samlAssertion.AppendChild( statement );
			}

			//=====================================================
			// Add the Attribute Statement
			if (_attributes.Count > 0)
			{
				statement = document.CreateElement("saml", "AttributeStatement", "urn:oasis:names:tc:SAML:1.0:assertion");

				subject = GetSubjectElement( document );
				statement.AppendChild( subject );

				foreach (SAML1Attribute samlAttr in _attributes)
				{
					// Each attribute serializes itself into the same document, so it can be
					// appended without importing it.
					XmlElement elemAttr = samlAttr.GetXml( document );
					statement.AppendChild( elemAttr );
				}

				samlAssertion.AppendChild( statement );
			}


			return samlAssertion;
		}




		public override void VerifySignedTokenXml( 
			XmlElement element, bool throwIfNoSignature)
		{
			NameTable nt = new NameTable();
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(nt);
			nsmgr.AddNamespace( "ds", "http://www.w3.org/2000/09/xmldsig#" );
			nsmgr.AddNamespace( "saml", "urn:oasis:names:tc:SAML:1.0:assertion" );
			nsmgr.AddNamespace( "wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd" );

			// The relative XPath matches only a Signature that is a direct child of the assertion,
			// not one nested deeper.
			XmlElement sig = (XmlElement) element.SelectSingleNode("ds:Signature", nsmgr);
			// When no signature is present and none is required, the method returns without doing
			// anything.
			if (sig == null  &&  throwIfNoSignature)
				throw new SecurityFault("The signature or decryption was invalid", SecurityFault.FailedCheckCode);

			if (sig != null)
			{
				// Uses the subclass below so that a Reference URI such as "#SecurityToken-..."
				// resolves against the AssertionID attribute.
				SignedXml signedXml = new AssertionSignedXml(element);
				bool valid;
				try
				{
					signedXml.LoadXml(sig);
					// The no-argument CheckSignature checks against the key carried in the
					// signature's own KeyInfo.
					valid = signedXml.CheckSignature();
				}
				catch (CryptographicException)
				{
					// Malformed signature markup is reported with the same fault as a signature
					// that fails the check.
					valid = false;
				}
				if (!valid)
					throw new SecurityFault("The signature or decryption was invalid", SecurityFault.FailedCheckCode);
			}
		}

		/// <summary>
		/// Resolves a signature's reference to the assertion by its AssertionID, which SAML 1.x
		/// signatures refer to.
		/// </summary>
		internal class AssertionSignedXml : SignedXml
		{
			/// <summary>
			/// The assertion element whose AssertionID is matched before the default Id lookup is
			/// used.
			/// </summary>
			readonly XmlElement _assertion;

			public AssertionSignedXml(XmlElement assertion) : base(assertion)
			{
				_assertion = assertion;
			}

			public override XmlElement GetIdElement(XmlDocument document, string idValue)
			{
				// Only the assertion passed to the constructor is matched this way; any other ID
				// value falls back to SignedXml's usual search of Id-style attributes.
				if (_assertion.GetAttribute("AssertionID") == idValue)
					return _assertion;
				return base.GetIdElement(document, idValue);
			}
		}




		public override void LoadXml(XmlElement element)
		{
			if (null == element) 
				throw new SecurityFault( "An invalid security token was provided", SecurityFault.InvalidSecurityTokenCode );

			if (element.LocalName != "Assertion")
				throw new SecurityFault( "An invalid security token was provided", SecurityFault.InvalidSecurityTokenCode );

			// Everything is reset first so that values from earlier content, including the
			// Principal, cannot survive into the newly loaded token.
			_minorVersion = "0";
			_assertionID = "";
			_issuer = "";
			_audiences.Clear();
			_attributes.Clear();
			_confirmationMethod = "";
			_confirmationData = null;
			_confirmationKey = null;
			_lifeTime = null;
			this.Principal = null;
			_sourceXML = element;

			DateTime notBefore		= DateTime.MinValue;
			// MinValue and MaxValue act as sentinels meaning "not present"; a lifetime is created
			// at the end only if either one was replaced.
			DateTime notOnOrAfter	= DateTime.MaxValue;
			DateTime authInstant	= DateTime.MinValue;
			string authType			= "";

			XmlAttribute att = null;

			//=====================================================
			// Get the required SAML Assertion attributes
			string majorVer = element.GetAttribute("MajorVersion");
			// GetAttribute returns an empty string for a missing attribute, so an assertion with
			// no MajorVersion also fails this check.
			if (majorVer == null  ||  majorVer != _majorVersion)
				throw new SecurityFault( "An invalid security token was provided", SecurityFault.InvalidSecurityTokenCode );

			_assertionID	= element.GetAttribute("AssertionID");
			_issuer			= element.GetAttribute("Issuer");
			// IssueInstant is required here: if it is missing or cannot be parsed, Convert throws
			// a FormatException rather than a SecurityFault.
			_issueInstant	= Convert.ToDateTime(element.GetAttribute("IssueInstant"), CultureInfo.InvariantCulture);
			_minorVersion	= element.GetAttribute("MinorVersion");




			//=====================================================
			// Read the Conditions - Optional

			NameTable nt = new NameTable();
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(nt);
			nsmgr.AddNamespace( "ds", "http://www.w3.org/2000/09/xmldsig#" );
			nsmgr.AddNamespace( "saml", "urn:oasis:names:tc:SAML:1.0:assertion" );


			// Only direct children are examined, and they are matched by local name, so their
			// namespace is not checked.
			foreach (XmlNode node in element.ChildNodes)
			{
				switch (node.LocalName)
				{
					case "Conditions":

						att = node.Attributes["NotOnOrAfter"];
						if (att != null)
						{
							string not = att.Value;
							if (not != null  &&  not.Length > 0)
								notOnOrAfter = Convert.ToDateTime(not, CultureInfo.InvariantCulture);
						}


						att = node.Attributes["NotBefore"];
						if (att != null)
						{
							string nb = att.Value;
							if (nb != null  &&  nb.Length > 0)
								notBefore = Convert.ToDateTime(nb, CultureInfo.InvariantCulture);
						}

						// Every Audience element anywhere under Conditions is collected, and
						// AddAudience skips nothing here because InnerText is never null.
						foreach (XmlElement el in node.SelectNodes("descendant::*") )
						{
							switch (el.LocalName)
							{
								case "Audience":
									AddAudience(el.InnerText);
									break;
							}
						}

						break;
	
					case "AuthenticationStatement":

						att = node.Attributes["AuthenticationInstant"];
						if (att != null)
						{
							string at = att.Value;
							if (at != null  &&  at.Length > 0)
								authInstant = Convert.ToDateTime(at, CultureInfo.InvariantCulture);
						}

						att = node.Attributes["AuthenticationMethod"];
						if (att != null)
							authType = att.Value;

						// An AuthenticationStatement also holds a Subject, so after reading its
						// attributes it falls through to the shared parsing of NameIdentifier,
						// SubjectConfirmation and Attribute.
						goto case "AttributeStatement";

					case "AttributeStatement":

						foreach (XmlElement x in node.SelectNodes("descendant::*") )
						{
							switch (x.LocalName)
							{
								case "NameIdentifier":
									// Each NameIdentifier found replaces the Principal, so when
									// both statements carry a subject, the last one in document
									// order wins.
									this.Principal = new GenericPrincipal( new SAML1Identity(x), null);
									break;

								case "SubjectConfirmation":
																									
									// The ConfirmationMethod child is required; without it
									// SelectSingleNode returns null and reading InnerText throws.
									_confirmationMethod = x.SelectSingleNode("saml:ConfirmationMethod", nsmgr).InnerText;
									if ( _confirmationMethod == "urn:oasis:names:tc:SAML:1.0:cm:holder-of-key")
									{
										XmlElement xKeyInfo = (XmlElement) x.SelectSingleNode("ds:KeyInfo", nsmgr);
										_confirmationKey = KeyInfoHelper.LoadXmlKeyInfo( xKeyInfo );
									}

									XmlElement xData = (XmlElement) x.SelectSingleNode("saml:SubjectConfirmationData", nsmgr);
									if (xData != null)
										_confirmationData = xData.InnerText;

									break;

								case "Attribute":

									SAML1Attribute attr = new SAML1Attribute( x );
									_attributes.Add( attr );

									break;

							} // switch
						} // foreach

						break;

				} // switch
			} // foreach


			// For example, Conditions with only NotOnOrAfter give a lifetime from MinValue to that
			// time, and no Conditions at all leave the lifetime null.
			if (notBefore != DateTime.MinValue  ||  notOnOrAfter != DateTime.MaxValue)
				_lifeTime = new LifeTime(notBefore, notOnOrAfter);

			// An identity is marked authenticated only when both the method and the instant were
			// read.
			if (authType != "" && authInstant != DateTime.MinValue)
			{
				if (this.Principal == null)
					throw new SecurityFault( "An invalid security token was provided", SecurityFault.InvalidSecurityTokenCode );
				// The cast holds because, during LoadXml, the Principal is set only with a
				// SAML1Identity built from a NameIdentifier.
				SAML1Identity samlIdentity = (SAML1Identity) this.Principal.Identity;
				samlIdentity.SetAuthenticated(authInstant, authType);
			}

		}

		public override bool IsCurrent
		{
		  get
		  {
			// A token without a lifetime is treated as always current.
			if (_lifeTime == null)
				return true;

			return _lifeTime.IsCurrent;
		  }
		}

		public override bool SupportsDataEncryption
		{
			get { return false; }
		}

		public override bool SupportsDigitalSignature
		{
			get { return false;  }
		}

		public void CopyToken(SAML1Token token)
		{
			XmlDocument xd = new XmlDocument();

			// Reloading the source element keeps the received XML as it is. Otherwise the other
			// token is serialized, which requires its Principal to be set. In both cases this
			// token's SourceXML then refers to that element.
			if (token.SourceXML != null)
				this.LoadXml( token.SourceXML );
			else 
				this.LoadXml( token.GetXml(xd) );

		}


		public void VerifyToken()
		{
			// Checks run in order: lifetime first, then a non-empty principal name, then key
			// material for holder-of-key. The signature is not checked here; that is
			// VerifySignedTokenXml's job.
			if (!this.IsCurrent)
			{
				throw new SecurityFault( 
					"The provided SAML1Token security token has expired.",
					SecurityFault.FailedAuthenticationCode );
			}

			if (this.Principal == null  ||  this.Principal.Identity == null  ||  this.Principal.Identity.Name == null  ||  this.Principal.Identity.Name == "")
			{
				throw new SecurityFault( 
					"The security token could not be authenticated or authorized",
					SecurityFault.FailedAuthenticationCode );
			}

			if (this.ConfirmationMethod == "urn:oasis:names:tc:SAML:1.0:cm:holder-of-key"  &&  this.ConfirmationKey == null)
				throw new SecurityFault( "An invalid security token was provided", SecurityFault.InvalidSecurityTokenCode );
		}


		XmlElement GetSubjectElement(XmlDocument document)
		{
			// Called once for each statement, so every call builds a new, separate Subject tree in
			// the target document.
			SAML1Identity identity = new SAML1Identity( this.Principal.Identity );

			XmlElement subject = document.CreateElement("saml", "Subject", "urn:oasis:names:tc:SAML:1.0:assertion");

			// The NameIdentifier is written with the token's minor version passed along.
			XmlElement nameId = identity.GetNameIdentifierXml( document, _minorVersion );
			subject.AppendChild( nameId );

			XmlElement subjectConfirmation = document.CreateElement("saml", "SubjectConfirmation", "urn:oasis:names:tc:SAML:1.0:assertion");
			XmlElement confirmationMethod = document.CreateElement("saml", "ConfirmationMethod", "urn:oasis:names:tc:SAML:1.0:assertion");
				confirmationMethod.InnerText = _confirmationMethod;
				subjectConfirmation.AppendChild( confirmationMethod );

			if (_confirmationMethod == "urn:oasis:names:tc:SAML:1.0:cm:holder-of-key")
			{
				if (_confirmationKey == null)
					throw new InvalidOperationException("SAML1Token ConfirmationKey is null, but ConfirmationMethod is holder-of-key.");

				// Insert the <ds:Keyinfo> element
				XmlElement ki = _confirmationKey.GetXml();
				XmlDocumentFragment fragment = document.CreateDocumentFragment();
				fragment.InnerXml = ki.OuterXml;
				subjectConfirmation.AppendChild( fragment );
			}

			// Null and empty confirmation data are treated the same: no SubjectConfirmationData
			// element is written.
			if (_confirmationData != null  &&  _confirmationData != "")
			{
				XmlElement confirmationData = document.CreateElement("saml", "SubjectConfirmationData", "urn:oasis:names:tc:SAML:1.0:assertion");
				confirmationData.InnerText = _confirmationData;
				subjectConfirmation.AppendChild( confirmationData );
			}
			subject.AppendChild( subjectConfirmation );

			return subject;
		}


		~SAML1Token()
		{
			// The finalizer calls Dispose(false), which releases nothing, because the token holds
			// only managed objects.
			Dispose(false);
		}

		public void Dispose()
 		{
			Dispose(true);
		}

 		protected void Dispose(bool disposing)
		{
			if(disposing)
			{
				// After disposal the collection fields are null, so members that use them, such as
				// AddAudience, AddAttribute and GetXml, can no longer be used on this instance.
				GC.SuppressFinalize(this);
				// free your own resources
				this.Principal = null;
				if (_attributes != null)
				{
					_attributes.Clear();
					_attributes = null;
				}
				if (_audiences != null)
				{
					_audiences.Clear();
					_audiences = null;
				}
				_lifeTime = null;
				_confirmationKey = null;
				_sourceXML = null;
			}
		}
	}
}
