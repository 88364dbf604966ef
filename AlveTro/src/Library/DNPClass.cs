/*
 * Collects DNP map settings into three keyed sets of DNPMap objects, one each for names starting
 * BI_MAP, BO_MAP and AI_MAP, and writes them out as child XML elements. ParseKVP routes each
 * name=value line by its name prefix. A map line creates or reuses the DNPMap stored under its
 * full name and replaces that map's flag list, while every other line goes to the SettingObject
 * base. FormatXml writes the base content first and then one element per stored map.
 */
namespace AlveTro.Library
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// Represents DNP class data
    /// </summary>
    public class DNPClass : SettingObject
    {
        /// <summary>
        /// Keyed by the full parameter name, so repeated lines for one name update a single DNPMap
        /// instead of adding another. ParseKVP fills the three dictionaries and FormatXml reads
        /// them.
        /// </summary>
        private Dictionary<string, DNPMap> vBIDetector = new Dictionary<string, DNPMap>();
        private Dictionary<string, DNPMap> vBODetector = new Dictionary<string, DNPMap>();
        private Dictionary<string, DNPMap> vAIDetector = new Dictionary<string, DNPMap>();

        public DNPClass(string name) : base("", 1) 
        { 
            // The base receives an empty name and id 1; the given name is then set on the base's
            // Data object.
            this.Data.Name = name; 
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] a = kvp.Split('=');

            string paramsName = a[0].Trim();
            string paramVal = a.Count() > 1 ? a[1].Trim() : "";

            // DNPMap object
            if (paramsName.StartsWith("BI_MAP"))
            {
                if (!this.vBIDetector.ContainsKey(paramsName))
                    this.vBIDetector.Add(paramsName, new DNPMap(paramsName));

                var a_DNPMap = this.vBIDetector[paramsName];
                if (a_DNPMap != null)
                {
                    long lParam = 0;
                    // The value must fit a long. The text from ConvertDecimalToBinary with width
                    // 32 is reversed, and each '1' becomes 1 and any other character 0, so index 0
                    // of the list holds the last character of that text.
                    if (long.TryParse(paramVal, out lParam))
                    {
                        List<int> sFlags = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(paramVal), 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        a_DNPMap.bsFlags = sFlags;
                    }
                    else
                    {
                        // On a failed parse TryParse leaves lParam at 0, so the map gets the flags
                        // built from 0 and is marked with flagInvaild.
                        List<int> sFlags = CommonLib.ConvertDecimalToBinary(lParam, 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        a_DNPMap.bsFlags = sFlags;
                        a_DNPMap.flagInvaild = true;
                    }

                }
            }
            else if(paramsName.StartsWith("BO_MAP"))
            {
                if (!this.vBODetector.ContainsKey(paramsName))
                    this.vBODetector.Add(paramsName, new DNPMap(paramsName));

                var a_DNPMap = this.vBODetector[paramsName];
                if (a_DNPMap != null)
                {
                    long lParam = 0;
                    if (long.TryParse(paramVal, out lParam))
                    {
                        List<int> sFlags = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(paramVal), 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        a_DNPMap.bsFlags = sFlags;
                    }
                    else
                    {
                        List<int> sFlags = CommonLib.ConvertDecimalToBinary(lParam, 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        a_DNPMap.bsFlags = sFlags;
                        a_DNPMap.flagInvaild = true;
                    }

                }
            }
            else if(paramsName.StartsWith("AI_MAP"))
            {
                if (!this.vAIDetector.ContainsKey(paramsName))
                    this.vAIDetector.Add(paramsName, new DNPMap(paramsName));

                var a_DNPMap = this.vAIDetector[paramsName];
                if (a_DNPMap != null)
                {
                    long lParam = 0;
                    if (long.TryParse(paramVal, out lParam))
                    {
                        List<int> sFlags = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(paramVal), 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        a_DNPMap.bsFlags = sFlags;
                    }
                    else
                    {
                        List<int> sFlags = CommonLib.ConvertDecimalToBinary(lParam, 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        a_DNPMap.bsFlags = sFlags;
                        a_DNPMap.flagInvaild = true;
                    }

                }
            }
            else
                base.ParseKVP(kvp);
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
            var self = this;
            var doc = e.OwnerDocument;

            // Elements are written BI, then BO, then AI. Each map fills its own new element,
            // created from the owning document so it can be appended to e.
            foreach(var k in self.vBIDetector.Keys)
            {
                var detectorChild = self.vBIDetector[k];
                XmlElement detectorElement = doc.CreateElement("BIDetector");
                detectorChild.FormatXml(detectorElement);
                e.AppendChild(detectorElement);
            }

            foreach (var k in self.vBODetector.Keys)
            {
                var detectorChild = self.vBODetector[k];
                XmlElement detectorElement = doc.CreateElement("BODetector");
                detectorChild.FormatXml(detectorElement);
                e.AppendChild(detectorElement);
            }

            foreach (var k in self.vAIDetector.Keys)
            {
                var detectorChild = self.vAIDetector[k];
                XmlElement detectorElement = doc.CreateElement("AIDetector");
                detectorChild.FormatXml(detectorElement);
                e.AppendChild(detectorElement);
            }
        }
    }
}
