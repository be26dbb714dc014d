/*
 * Runs three small demonstrations in turn and prints their results. The first builds a SAML 1.x
 * assertion, writes it to XML, reads it back, verifies it and parses a distinguished name. The
 * second attaches handlers to an element's events and fires them, and the third maps a few font
 * names to family values.
 */
using System;
using System.Security.Principal;
using System.Xml;
using Infragistics.Documents.Excel;
using Minerex.SOLBERIX.Obverix.WebServices.Security;
using MSHTML;

namespace Security.Example
{
	/// <summary>
	/// Runs one short job of each part of the library and prints what it gives.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			IssueAndReadAssertion();
			FireElementEvents();
			LookUpFontFamilies();
		}

		static void IssueAndReadAssertion()
		{
			Console.WriteLine("== SAML 1.x assertion ==");
			SAML1Token token = new SAML1Token();
			token.Principal = new GenericPrincipal(new SAML1Identity("alice@mail.example", "urn:example:users",
				SAML1TokenNames.NameIdentifierFormatURIs.EmailAddress11, true,
				SAML1TokenNames.AuthenticationMethodURIs.Password, DateTime.Now), null);
			token.AddAttribute(new SAML1Attribute("Role", "urn:example:roles", "Auditor"));
			token.AddAudience("urn:example:service");
			XmlElement assertion = token.GetXml(new XmlDocument());
			Console.WriteLine(assertion.OuterXml);

			// The reloaded token is built from the XML alone, so the lines below show what
			// survives the round trip.
			SAML1Token reloaded = new SAML1Token(assertion);
			reloaded.VerifyToken();
			Console.WriteLine("verified subject: " + reloaded.Principal.Identity.Name);
			foreach (SAML1Attribute attribute in reloaded.Attributes)
				Console.WriteLine("attribute: " + attribute.Namespace + " " + attribute.Name + " = " + attribute.Value);
			foreach (string audience in reloaded.Audiences)
				Console.WriteLine("audience: " + audience);

			// This name mixes ",", ";" and "/" as separators. The quotes keep "se,cret" whole and
			// Decode strips them, so UserPassword gives se,cret while DistinguishedName prints
			// this text unchanged.
			X500Name name = new X500Name("o=Example Org, ou=Audit; uid=alice/userPassword=\"se,cret\"");
			Console.WriteLine("distinguished name: " + name.DistinguishedName);
			Console.WriteLine("o={0} | ou={1} | uid={2} | userPassword={3}",
				name.Organization, name.OrganizationalUnit, name.UserID, name.UserPassword);
		}

		static void FireElementEvents()
		{
			Console.WriteLine("== HTML element events ==");
			HTMLElement element = new HTMLElement();
			HTMLElementEvents_EventProvider provider = new HTMLElementEvents_EventProvider(element);
			HTMLElementEvents_SinkHelper sink = provider.Advise();
			sink.m_onclickDelegate = () => { Console.WriteLine("click handler called"); return true; };
			sink.m_onmouseoverDelegate = () => Console.WriteLine("mouse-over handler called");
			// Expected output: onclick gives True, onmouseover runs its handler and gives nothing,
			// ondrop gives False with no handler set, and onkeyup gives nothing.
			foreach (string eventName in new string[] { "onclick", "onmouseover", "ondrop", "onkeyup" })
				Console.WriteLine(eventName + " gives " + (element.Fire(eventName) ?? "nothing"));

			provider.Unadvise(sink);
			// This prints nothing, since Fire returns null once no sink is left.
			Console.WriteLine("after unadvising, onclick gives " + (element.Fire("onclick") ?? "nothing"));
		}

		static void LookUpFontFamilies()
		{
			Console.WriteLine("== Font families ==");
			foreach (string fontName in new string[] { "Calibri", "Times New Roman", "Courier New", System.Drawing.FontFamily.GenericMonospace.Name, "No Such Font" })
				Console.WriteLine(fontName + ": " + Utilities.GetFontFamilyInternal(fontName));
		}
	}
}
