// Stand-in for the security types of Microsoft.Web.Services3, which no registry serves.
// It holds only the members that the SAML part calls or overrides.
using System;
using System.Collections.ObjectModel;
using System.Security.Principal;
using System.Xml;
using Microsoft.Web.Services3.Security.Cryptography;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security
{
	public class SecurityFault : Exception
	{
		const string WSSecurityNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

		public static readonly XmlQualifiedName FailedCheckCode = new XmlQualifiedName("FailedCheck", WSSecurityNamespace);
		public static readonly XmlQualifiedName InvalidSecurityTokenCode = new XmlQualifiedName("InvalidSecurityToken", WSSecurityNamespace);
		public static readonly XmlQualifiedName FailedAuthenticationCode = new XmlQualifiedName("FailedAuthentication", WSSecurityNamespace);

		public SecurityFault(string message, XmlQualifiedName code) : base(message)
		{
			Code = code;
		}

		public XmlQualifiedName Code { get; }
	}

	/// <summary>
	/// The span in which a token is valid. A past Expires is accepted, so that an expired token can
	/// still be read and then refused.
	/// </summary>
	public class LifeTime
	{
		public LifeTime(DateTime created, DateTime expires)
		{
			Created = created;
			Expires = expires;
		}

		public DateTime Created { get; }

		public DateTime Expires { get; }

		public bool IsCurrent
		{
			get
			{
				DateTime now = DateTime.Now;
				return now >= Created && now < Expires;
			}
		}
	}

	public class RequestedProofToken
	{
	}
}

namespace Microsoft.Web.Services3.Security.Cryptography
{
	public abstract class KeyAlgorithm
	{
	}
}

namespace Microsoft.Web.Services3.Security.Tokens
{
	public abstract class SecurityToken : IXmlElement
	{
		protected SecurityToken(string valueType)
		{
			ValueType = valueType;
		}

		public string ValueType { get; }

		public IPrincipal Principal { get; set; }

		public virtual string Id { get; set; }

		public bool IsExpired
		{
			get { return !IsCurrent; }
		}

		public abstract bool IsCurrent { get; }

		public abstract bool RequiresRenewal { get; }

		public abstract KeyAlgorithm Key { get; }

		public abstract bool SupportsDataEncryption { get; }

		public abstract bool SupportsDigitalSignature { get; }

		public abstract bool Equals(SecurityToken token);

		public abstract XmlElement GetXml(XmlDocument document);

		public abstract void LoadXml(XmlElement element);

		public abstract void VerifySignedTokenXml(XmlElement element, bool throwIfNoSignature);
	}

	/// <summary>
	/// Marks a token that a token service issues.
	/// </summary>
	public interface IIssuedToken
	{
	}

	public class SecurityTokenCollection : Collection<SecurityToken>
	{
	}
}
