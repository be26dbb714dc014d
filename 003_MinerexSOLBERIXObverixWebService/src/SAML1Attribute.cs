using System;
using System.Xml;
using Microsoft.Web.Services3.Design;
using System.Security.Principal;
using System.Diagnostics;

namespace Minerex.SOLBERIX.Obverix.WebServices.Security
{
    /// <summary>
    /// Saml Attribute class object
    /// </summary>
    [DebuggerStepThrough()]   
    public class SAML1Attribute
    {
        /// <summary>
        /// Fields default to empty strings so GetXml never writes a null value.
        /// </summary>
        public string Name = "";
        public string Namespace = "";
        public string Value = "";

        /// <summary>
        /// Constructor for creating an attribute from scratch
        /// </summary>
        /// <param name="name">Name of the attribute</param>
        /// <param name="nspace">Namespace of the attribute</param>
        /// <param name="val">Value of the attribute</param>
        public SAML1Attribute(string name, string nspace, string val)
        {
            // Name and namespace are required; only the value may be null or empty.
            if (null == name) throw (new ArgumentNullException("name"));
            if (null == nspace) throw (new ArgumentNullException("nspace"));
            if (name == "") throw (new ArgumentException("Attribute name cannot be blank.", "name"));
            if (nspace == "") throw (new ArgumentException("Attribute namespace cannot be blank.", "nspace"));

            Name = name;
            Namespace = nspace;
            Value = val;
        }

        /// <summary>
        /// Constructor to create attribute with Xml element
        /// </summary>
        /// <param name="element"></param>
        public SAML1Attribute(XmlElement element)
        {
            if (null == element) throw (new ArgumentNullException("element"));
            // Only the local name is checked, so any namespace prefix is accepted.
            if (element.LocalName != "Attribute") throw (new ArgumentException("Invalid XML, saml:Attribute element required.", "element"));

            Name = element.GetAttribute("AttributeName");
            // GetAttribute returns an empty string, not null, when the attribute is missing, so
            // the blank test is the one that rejects it.
            if (null == Name || Name == "") throw (new ArgumentException("Invalid XML, AttributeName cannot be blank.", "element"));
            Namespace = element.GetAttribute("AttributeNamespace");
            if (null == Namespace || Namespace == "") throw (new ArgumentException("Invalid XML, AttributeNamespace cannot be blank.", "element"));
            // InnerText joins the text of all child nodes, so several AttributeValue children
            // would be merged into one value.
            Value = element.InnerText;
            if (null == Value) Value = "";
        }

        /// <summary>
        /// Get XML implementation
        /// </summary>   
        /// <param name="document">An XMLDocument for creating nodes.</param>
        /// <returns>An XML element node.</returns>
        public XmlElement GetXml(XmlDocument document)
        {
            // Create the main 'saml:Attribute' element
            XmlElement elem = document.CreateElement("saml", "Attribute", "urn:oasis:names:tc:SAML:1.0:assertion");
            
            // Insert 'AttributeName' attribute
            XmlAttribute att = document.CreateAttribute("AttributeName");
            // InnerText on an XmlAttribute sets its value; null here would give an empty
            // attribute.
            att.InnerText = Name;
            elem.Attributes.Append(att);

            // Insert 'AttributeNamespace' attribute
            att = document.CreateAttribute("AttributeNamespace");
            att.InnerText = Namespace;
            elem.Attributes.Append(att);

            // Create and insert 'saml:AttributeValue' element
            XmlElement valueElem = document.CreateElement("saml", "AttributeValue", "urn:oasis:names:tc:SAML:1.0:assertion");
            valueElem.InnerText = Value;
            elem.AppendChild(valueElem);

            return elem;
        }
    } 
}
