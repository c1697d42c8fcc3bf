/*
 * Adds declarations for the controls, dataInput, generic and controlsToolkit prefixes and for the
 * default XAML presentation namespace to one element, as ordinary attributes, so it can act as the
 * root of a generated fragment.
 */
using System.Linq;
using System.Web;
using System.Xml;

namespace SysaLio.Web
{
    public static class XAMLUtil
    {
        public static void SetXmlns(XmlDocument doc, ref XmlElement element)
        {
            // doc must be the element's owner document, since attributes from another document
            // cannot be appended; element is passed by ref but never replaced.
            XmlAttribute attr = doc.CreateAttribute("xmlns:controls");
            attr.Value = "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls";
            element.Attributes.Append(attr);

            attr = doc.CreateAttribute("xmlns:dataInput");
            attr.Value = "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data.Input";
            element.Attributes.Append(attr);

            attr = doc.CreateAttribute("xmlns:generic");
            attr.Value = "clr-namespace:SysaLio;assembly=SysaLio";
            element.Attributes.Append(attr);

            attr = doc.CreateAttribute("xmlns:controlsToolkit");
            attr.Value = "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Toolkit";
            element.Attributes.Append(attr);

            attr = doc.CreateAttribute("xmlns");
            attr.Value = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            element.Attributes.Append(attr);
        }
    }
}
