/*
 * Wraps one XmlElement made by a given XmlDocument, so XAML is built by adding string attributes
 * and namespace declarations to it. The element exists only when the document is non-null;
 * otherwise Element stays null and the other methods throw.
 */
using System.Linq;
using System.Web;
using System.Xml;

namespace SysaLio.Web
{
    public class XAMLElement
    {
        public XmlElement Element
        {
            get
            {
                return element;
            }
        }

        private XmlElement element = null;
        private XmlDocument doc = null;

        public XAMLElement(string elementName, XmlDocument doc)
        {
            this.doc = doc;
            if (doc != null)
            {
                element = doc.CreateElement(elementName);
            }
        }

        public XAMLElement(string elementName, string prefix, string uri, XmlDocument doc)
        {
            this.doc = doc;
            if (doc != null)
            {
                element = doc.CreateElement(prefix, elementName, uri);
            }
        }

        public void AppendAttribute(string attribute, string attributeValue)
        {
            // The attribute is created by the same document that made the element, which its
            // collection requires.
            XmlAttribute xml = doc.CreateAttribute(attribute);
            xml.Value = attributeValue;

            element.Attributes.Append(xml);
        }

        public void SetXmlns()
        {
            XAMLUtil.SetXmlns(doc, ref element);
        }
    }
}
