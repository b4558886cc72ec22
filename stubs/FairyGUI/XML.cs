// Stands in for the FairyGUI library (FairyGUI.Utils.XML): a read-only view of an XML element.
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace FairyGUI.Utils
{
    public class XML
    {
        readonly XElement _element;

        public XML(string XmlString)
        {
            _element = XElement.Parse(XmlString);
        }

        internal XML(XElement element)
        {
            _element = element;
        }

        public string name
        {
            get { return _element.Name.LocalName; }
        }

        public string GetAttribute(string attrName, string defValue = null)
        {
            XAttribute a = _element.Attribute(attrName);
            return a != null ? a.Value : defValue;
        }

        public int GetAttributeInt(string attrName, int defValue = 0)
        {
            int v;
            return int.TryParse(GetAttribute(attrName), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defValue;
        }

        public float GetAttributeFloat(string attrName, float defValue = 0)
        {
            float v;
            return float.TryParse(GetAttribute(attrName), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defValue;
        }

        public bool GetAttributeBool(string attrName, bool defValue = false)
        {
            string s = GetAttribute(attrName);
            return s == null ? defValue : s == "true";
        }

        /// <summary>
        /// Builds a new List&lt;XML&gt; on each call, where FairyGUI's Elements returns an XMLList.
        /// </summary>
        public List<XML> Elements()
        {
            List<XML> list = new List<XML>();
            foreach (XElement e in _element.Elements())
                list.Add(new XML(e));
            return list;
        }
    }
}
