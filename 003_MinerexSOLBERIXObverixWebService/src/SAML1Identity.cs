using System;
using System.Xml;
using Microsoft.Web.Services3.Design;
using System.Security.Principal;
using System.Diagnostics;

namespace Minerex.SOLBERIX.Obverix.WebServices.Security
{
    /// <summary>
    /// Saml Identity class object
    /// </summary>        
    [DebuggerStepThrough()]
    public class SAML1Identity : IIdentity
    {
        /// <summary>
        /// All string fields start empty, so the getters return "" rather than null unless a caller
        /// passes null in.
        /// </summary>
        private string _nameId = "";
        private string _nameQualifier = "";
        private string _nameFormat = "";
        private string _authMethod = "";
        private bool _authenticated = false;
        /// <summary>
        /// Without an explicit instant, the authentication time defaults to construction time in
        /// local time.
        /// </summary>
        private DateTime _authInstant = DateTime.Now;

        /// <summary>
        /// Create an Identity object from constituent parts
        /// </summary>
        /// <param name="nameId">Name of the identity</param>
        /// <param name="nameFormat">Format of the name</param>
        public SAML1Identity(string nameId, string nameFormat)
        {
            _nameId = nameId;
            // A null or empty format becomes the 1.1 "unspecified" URN, so NameFormat is never
            // blank after construction.
            if (null == nameFormat || nameFormat == "")
                _nameFormat = "urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified";
            else
                _nameFormat = nameFormat;
        }

        /// <summary>
        /// Create an Identity object from constituent parts
        /// </summary>
        /// <param name="nameId">Name of the identity</param>
        /// <param name="nameQualifier">Qualifier for the name (context namespace)</param>
        /// <param name="nameFormat">Format of the name</param>
        public SAML1Identity(string nameId, string nameQualifier, string nameFormat)
        {
            _nameId = nameId;
            _nameQualifier = nameQualifier;
            if (null == nameFormat || nameFormat == "")
                _nameFormat = "urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified";
            else
                _nameFormat = nameFormat;
        }

        /// <summary>
        /// Create an Identity object from constituent parts
        /// </summary>
        /// <param name="nameId">Name of the identity</param>
        /// <param name="nameFormat">Format of the name</param>
        /// <param name="isAuthenticated">True if identity has been authenticated</param>
        /// <param name="authMethod">Authentication method used</param>
        /// <param name="authInstant">Instant when the identity was authenticated</param>
        public SAML1Identity(string nameId, string nameFormat, bool isAuthenticated, string authMethod, DateTime authInstant)
        {
            _nameId = nameId;
            if (null == nameFormat || nameFormat == "")
                _nameFormat = "urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified";
            else
                _nameFormat = nameFormat;
            _authenticated = isAuthenticated;
            _authMethod = authMethod;
            _authInstant = authInstant;
        }

        /// <summary>
        /// Create an Identity object from constituent parts
        /// </summary>
        /// <param name="nameId">Name of the identity</param>
        /// <param name="nameQualifier">Qualifier for the name (context namespace)</param>
        /// <param name="nameFormat">Format of the name</param>
        /// <param name="isAuthenticated">True if identity has been authenticated</param>
        /// <param name="authMethod">Authentication method used</param>
        /// <param name="authInstant">Instant when the identity was authenticated</param>
        public SAML1Identity(string nameId, string nameQualifier, string nameFormat, bool isAuthenticated, string authMethod, DateTime authInstant)
        {
            _nameId = nameId;
            _nameQualifier = nameQualifier;
            if (null == nameFormat || nameFormat == "")
                _nameFormat = "urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified";
            else
                _nameFormat = nameFormat;
            _authenticated = isAuthenticated;
            _authMethod = authMethod;
            _authInstant = authInstant;
        }

        /// <summary>
        /// Create an Identity object from an IIdentity object
        /// </summary>
        /// <param name="id">Identity to copy from</param>
        public SAML1Identity(IIdentity id)
        {
            _nameId = id.Name;
            // Exact type comparison: subclasses of SAML1Identity or WindowsIdentity fall to the
            // unspecified branch.
            if (id.GetType() == typeof(SAML1Identity))
            {
                // Copy over the format, qualifier and authentication instant since we know they
                // are good already
                _nameFormat = ((SAML1Identity)id).NameFormat;
                _nameQualifier = ((SAML1Identity)id).NameQualifier;
                _authInstant = ((SAML1Identity)id).AuthenticationInstant;
            }
            else if (id.GetType() == typeof(WindowsIdentity))
            {
                // This is a valid windows identity, set the nameFormat accordingly.
                _nameFormat = @"urn:oasis:names:tc:SAML:1.1:nameid-format:WindowsDomainQualifiedName";
            }
            else
            {
                // Unknown type, format is left unspecified
                _nameFormat = "urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified";
            }

            _authenticated = id.IsAuthenticated;
            // NTLM and an empty type both map to the 1.0 "unspecified" method URN; any other type
            // string is passed through as is. A null type also takes the else branch and stays
            // null.
            if (id.AuthenticationType == "" || id.AuthenticationType == "NTLM")
            {
                _authMethod = "urn:oasis:names:tc:SAML:1.0:am:unspecified";
            }
            else
            {
                _authMethod = id.AuthenticationType;
            }
        }

        /// <summary>
        /// Construct from XML element xml element 'saml:NameIdentifier'
        /// </summary>
        /// <param name="element"></param>
        public SAML1Identity(XmlElement element)
        {
            if (null == element) throw (new ArgumentNullException("element"));
            if (element.LocalName != "NameIdentifier") throw (new ArgumentException("Invalid XML, saml:NameIdentifier element required.", "element"));

            // Missing Format yields "", which is kept so that 1.0 output can omit the attribute
            // again.
            _nameFormat = element.GetAttribute("Format");
            if (null == _nameFormat) _nameFormat = "";
            // The 1.0 forms, full or short like "#emailAddress", are mapped to their 1.1 URNs so
            // the rest of the class only sees 1.1 values; unknown formats are stored unchanged.
            if (_nameFormat != "")
            {
                if (_nameFormat == "urn:oasis:names:tc:SAML:1.0:assertion#emailAddress" || _nameFormat == "#emailAddress")
                {
                    _nameFormat = "urn:oasis:names:tc:SAML:1.1:nameid-format:emailAddress";
                }
                else if (_nameFormat == "urn:oasis:names:tc:SAML:1.0:assertion#X509SubjectName" || _nameFormat == "#X509SubjectName")
                {
                    _nameFormat = "urn:oasis:names:tc:SAML:1.1:nameid-format:X509SubjectName";
                }
                else if (_nameFormat == "urn:oasis:names:tc:SAML:1.0:assertion#WindowsDomainQualifiedName" || _nameFormat == "#WindowsDomainQualifiedName")
                {
                    _nameFormat = "urn:oasis:names:tc:SAML:1.1:nameid-format:WindowsDomainQualifiedName";
                }
            }

            _nameQualifier = element.GetAttribute("NameQualifier");
            if (null == _nameQualifier) _nameQualifier = "";
            // Authentication data is not part of NameIdentifier, so an identity built here stays
            // unauthenticated until SetAuthenticated is called.
            _nameId = element.InnerText;
        }

        /// <summary>
        /// IIdentity implementation
        /// </summary>
        public string AuthenticationType
        {
            get
            {
                return _authMethod;
            }
        }

        /// <summary>
        /// IIdentity implementation
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                return _authenticated;
            }
        }

        /// <summary>
        /// IIdentity implementation
        /// </summary>
        public string Name
        {
            get
            {
                return _nameId;
            }
        }

        /// <summary>
        /// NameQualifier (context namespace) for the current name
        /// </summary>
        public string NameQualifier
        {
            get
            {
                return _nameQualifier;
            }
            set
            {
                _nameQualifier = value;
            }
        }

        /// <summary>
        /// Format of the current name.
        /// </summary>
        public string NameFormat
        {
            get
            {
                return _nameFormat;
            }
            set
            {
                _nameFormat = value;
            }
        }

        /// <summary>
        /// AuthenticationInstant of the identity
        /// </summary>
        public DateTime AuthenticationInstant
        {
            get
            {
                return _authInstant;
            }
        }

        #region Methods

        /// <summary>
        /// Add authentication info to the Identity
        /// </summary>
        /// <param name="authInstant">Authentication instant</param>
        /// <param name="authMethod">Authentication method</param>
        public void SetAuthenticated(DateTime authInstant, string authMethod)
        {
            // This always marks the identity authenticated; there is no way to undo that.
            _authenticated = true;
            _authInstant = authInstant;
            _authMethod = authMethod;
        }

        /// <summary>
        /// Generate and XmlElement for the identity.  This includes the qualifier and format if available
        /// </summary>
        /// <param name="doc">An owner Xml document for create element nodes</param> 
        /// <param name="samlMinorVer">Minor version of the SAML specification</param>
        /// <returns>An XML element node.</returns>
        public XmlElement GetNameIdentifierXml(XmlDocument doc, string samlMinorVer)
        {
            XmlElement elem = doc.CreateElement("saml", "NameIdentifier", "urn:oasis:names:tc:SAML:1.0:assertion");
            XmlAttribute att;
            // An empty or null qualifier writes no NameQualifier attribute.
            if (null != _nameQualifier && _nameQualifier != "")
            {
                att = doc.CreateAttribute("NameQualifier");
                att.InnerText = _nameQualifier;
                elem.Attributes.Append(att);
            }
            string nameFmt = _nameFormat;
            // Only minor version "0" maps formats back to 1.0; any other value writes the stored
            // 1.1 URN. Example: the X509SubjectName 1.1 URN becomes
            // "urn:oasis:names:tc:SAML:1.0:assertion#X509SubjectName", and "unspecified" becomes
            // "", so no Format attribute is written.
            if (samlMinorVer == "0")
            {
                // Asked to generate SAML v1.0, nameFmt may need changes
                if (_nameFormat == "urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified")
                    nameFmt = "";
                else if (_nameFormat == "urn:oasis:names:tc:SAML:1.1:nameid-format:emailAddress")
                    nameFmt = "urn:oasis:names:tc:SAML:1.0:assertion#emailAddress";
                else if (_nameFormat == "urn:oasis:names:tc:SAML:1.1:nameid-format:X509SubjectName")
                    nameFmt = "urn:oasis:names:tc:SAML:1.0:assertion#X509SubjectName";
                else if (_nameFormat == "urn:oasis:names:tc:SAML:1.1:nameid-format:WindowsDomainQualifiedName")
                    nameFmt = "urn:oasis:names:tc:SAML:1.0:assertion#WindowsDomainQualifiedName";
            }
            if (null != nameFmt && nameFmt != "")
            {
                att = doc.CreateAttribute("Format");
                att.InnerText = nameFmt;
                elem.Attributes.Append(att);                    
            }
            // Setting InnerText escapes markup in the name, so the name is stored as text.
            elem.InnerText = _nameId;
            return elem;
        }
        #endregion
    }
}
