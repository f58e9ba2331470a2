using System;
using System.Globalization;
using System.Xml;

namespace ElsaFen.General
{
    /// <summary>
    /// Writes values as child elements and reads them back by path. Numbers are written and read
    /// in the invariant culture, so a document reads back the same whatever the thread culture.
    /// </summary>
    public static class ReadPath
    {
        public static void AddValueToElement(ref XmlElement element, string name, string value)
        {
            XmlElement child = element.OwnerDocument.CreateElement(name);
            child.InnerText = value == null ? "" : value;
            element.AppendChild(child);
        }

        public static void AddValueToElement(ref XmlElement element, string name, int value)
        {
            AddValueToElement(ref element, name, XmlConvert.ToString(value));
        }

        public static void AddValueToElement(ref XmlElement element, string name, decimal value)
        {
            AddValueToElement(ref element, name, XmlConvert.ToString(value));
        }

        /// <summary>
        /// The text of the node at path, or "" when there is none.
        /// </summary>
        public static string ToString(string path, XmlNode node)
        {
            XmlNode value = node.SelectSingleNode(path);
            return value == null ? "" : value.InnerText;
        }

        /// <summary>
        /// A decimal comma, as a value written with ToString() in a Dutch culture has, is read as
        /// the decimal point. Missing or unreadable values give 0.
        /// </summary>
        public static decimal ToDecimal(string path, XmlNode node)
        {
            decimal result;
            decimal.TryParse(ToString(path, node).Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out result);
            return result;
        }

        public static short ToInt16(string path, XmlNode node)
        {
            return (short)ToDecimal(path, node);
        }

        public static bool ToBoolean(string path, XmlNode node)
        {
            string s = ToString(path, node).Trim();
            return s == "1" || string.Compare(s, "true", StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
