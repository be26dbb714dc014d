using System;
using System.Collections.Generic;
using System.Text;

namespace Minerex.SOLBERIX.Obverix.WebServices.Security
{
	/// <summary>
	/// A distinguished name such as "o=org, ou=unit, uid=user, userPassword=secret". Parsing accepts
	/// ",", "/" and ";" as separators, quoted and backslash-escaped text, and "#" plus hex for
	/// names and values; attribute names match regardless of case.
	/// </summary>
	public class X500Name
	{
		static readonly string[] _builtOrder = { X500Elements.Organization, X500Elements.OrganizationalUnit, X500Elements.UserName, X500Elements.UserPassword };
		const string _specialChars = ",/;+=\"\\<>#";

		readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		string _distinguishedName = null;

		public X500Name()
		{
		}

		public X500Name(string distinguishedName)
		{
			foreach (string rdn in Split(distinguishedName, ",/;", int.MaxValue))
			{
				List<string> pair = Split(rdn, "=", 2);
				if (pair.Count == 2)
					_values[Decode(pair[0])] = Decode(pair[1]);
			}
			_distinguishedName = distinguishedName;
		}

		public string Organization
		{
			get { return GetValue(X500Elements.Organization); }
			set { SetValue(X500Elements.Organization, value); }
		}

		public string OrganizationalUnit
		{
			get { return GetValue(X500Elements.OrganizationalUnit); }
			set { SetValue(X500Elements.OrganizationalUnit, value); }
		}

		public string UserID
		{
			get { return GetValue(X500Elements.UserName); }
			set { SetValue(X500Elements.UserName, value); }
		}

		public string UserPassword
		{
			get { return GetValue(X500Elements.UserPassword); }
			set { SetValue(X500Elements.UserPassword, value); }
		}

		/// <summary>
		/// A parsed name gives its text unchanged; a built one, or one changed since parsing, is
		/// written anew in the order o, ou, uid, userPassword.
		/// </summary>
		public string DistinguishedName
		{
			get
			{
				if (_distinguishedName != null)
					return _distinguishedName;

				List<string> rdns = new List<string>();
				foreach (string name in _builtOrder)
				{
					string value = GetValue(name);
					if (value != null)
						rdns.Add(name + "=" + Encode(value));
				}
				return String.Join(", ", rdns.ToArray());
			}
		}

		string GetValue(string name)
		{
			string value;
			_values.TryGetValue(name, out value);
			return value;
		}

		void SetValue(string name, string value)
		{
			_values[name] = value;
			_distinguishedName = null;
		}

		/// <summary>
		/// Splits at the delimiters that stand outside quotes and are not escaped, into at most
		/// maxParts parts.
		/// </summary>
		static List<string> Split(string text, string delimiters, int maxParts)
		{
			List<string> parts = new List<string>();
			bool quoted = false;
			int start = 0;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\\')
					i++;
				else if (c == '"')
					quoted = !quoted;
				else if (!quoted  &&  delimiters.IndexOf(c) >= 0  &&  parts.Count < maxParts - 1)
				{
					parts.Add(text.Substring(start, i - start));
					start = i + 1;
				}
			}
			parts.Add(text.Substring(start));
			return parts;
		}

		static string Decode(string text)
		{
			text = text.Trim();
			if (text.StartsWith("#"))
			{
				byte[] bytes = new byte[(text.Length - 1) / 2];
				for (int i = 0; i < bytes.Length; i++)
					bytes[i] = Convert.ToByte(text.Substring(1 + 2 * i, 2), 16);
				return Encoding.UTF8.GetString(bytes);
			}

			StringBuilder decoded = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\\'  &&  i + 1 < text.Length)
					decoded.Append(text[++i]);
				else if (text[i] != '"')
					decoded.Append(text[i]);
			}
			return decoded.ToString();
		}

		/// <summary>
		/// A value holding a separator or special character is written whole as "#" plus hex.
		/// </summary>
		static string Encode(string value)
		{
			if (value.IndexOfAny(_specialChars.ToCharArray()) < 0)
				return value;

			StringBuilder encoded = new StringBuilder("#");
			foreach (byte b in Encoding.UTF8.GetBytes(value))
				encoded.Append(b.ToString("x2"));
			return encoded.ToString();
		}
	} // X500Name
} // Minerex.SOLBERIX.Obverix.WebServices.Security
