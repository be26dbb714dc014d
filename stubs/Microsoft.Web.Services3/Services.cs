// Stand-in for the addressing, policy and XML types of Microsoft.Web.Services3, which no
// registry serves. It holds only the members that the SAML part calls or implements.
using System;
using System.Xml;

namespace Microsoft.Web.Services3.Addressing
{
	public class EndpointReference
	{
		readonly Uri _address;

		public EndpointReference(Uri address)
		{
			_address = address;
		}

		public static explicit operator EndpointReference(Uri address)
		{
			return new EndpointReference(address);
		}

		public override string ToString()
		{
			return _address.ToString();
		}
	}
}

namespace Microsoft.Web.Services3.Design
{
	public class AppliesTo
	{
	}
}

namespace Microsoft.Web.Services3.Xml
{
	public interface IXmlElement
	{
		XmlElement GetXml(XmlDocument document);

		void LoadXml(XmlElement element);
	}
}
