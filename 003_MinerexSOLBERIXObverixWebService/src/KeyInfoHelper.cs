using System.Xml;
using System.Security.Cryptography.Xml;

namespace Minerex.SOLBERIX.Obverix.WebServices.Security
{
	internal static class KeyInfoHelper
	{
		/// <summary>
		/// Loads a ds:KeyInfo element; a missing element gives null, so that VerifyToken refuses a
		/// holder-of-key token that carries no key.
		/// </summary>
		public static KeyInfo LoadXmlKeyInfo(XmlElement element)
		{
			if (element == null)
				return null;

			KeyInfo keyInfo = new KeyInfo();
			keyInfo.LoadXml(element);
			return keyInfo;
		}
	} // KeyInfoHelper
} // Minerex.SOLBERIX.Obverix.WebServices.Security
