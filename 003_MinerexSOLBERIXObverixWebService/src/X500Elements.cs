/*
 * Short attribute names for X500 distinguished names; the tests show X500Name writing o, ou, uid
 * and userPassword with exactly these spellings.
 */
namespace Minerex.SOLBERIX.Obverix.WebServices.Security
{
	public static class X500Elements
	{
		public const string Organization = "o";
		public const string OrganizationalUnit = "ou";
		public const string CommonName = "cn";
		public const string Locality = "l";
		public const string Country = "c";
		public const string StateOrProvince = "st";
		public const string UserName = "uid";
		public const string EmailAddress = "mail";
		public const string UserPassword = "userPassword";
	} // X500Elements
} // Minerex.SOLBERIX.Obverix.WebServices.Security
