/*
 * Parses key=value settings for a DNP point. Each BI_MAP, BO_MAP and AI_MAP key becomes its own
 * DNPMap holding a 32-entry list of bit flags, and every other key goes to the SettingObject base.
 * Only ParseKVP fills the three dictionaries and FormatXml reads them back, so all settings should
 * be parsed before the XML is written. FormatXml writes the base content first and then one
 * BIDetector, BODetector or AIDetector child per stored map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Xml;

namespace DravaDex.Library
{
    public class DNPPoint : SettingObject
    {
        /// <summary>
        /// Maps created from keys starting with BI_MAP, keyed by the full trimmed key, so repeated
        /// lines with the same key update one map instead of adding a second.
        /// </summary>
        private Dictionary<string, DNPMap> vBIDetector = new Dictionary<string, DNPMap>();
        /// <summary>
        /// Same keying as the BI maps, for keys starting with BO_MAP.
        /// </summary>
        private Dictionary<string, DNPMap> vBODetector = new Dictionary<string, DNPMap>();
        /// <summary>
        /// Same keying as the BI maps, for keys starting with AI_MAP.
        /// </summary>
        private Dictionary<string, DNPMap> vAIDetector = new Dictionary<string, DNPMap>();

        /// <summary>
        /// Passes an empty name and id 1 to the base and sets the point name afterwards through
        /// Data.Name.
        /// </summary>
        public DNPPoint(string name) : base("", 1) 
        {
            this.Data.Name = name;
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            // Only the text before the first '=' becomes the key, and only the text between the
            // first and second '=' becomes the value. A line without '=' gives an empty value,
            // which then fails the numeric parse.
            string[] strArrays = kvp.Split(new char[1] { '=' });
            string item = strArrays[0].Trim();
            string str = ((int)strArrays.Count<string>() <= 1 ? "" : strArrays[1].Trim());
            // Keys are matched by prefix, so any key beginning with BI_MAP lands in this branch
            // whatever its suffix.
            if (item.StartsWith("BI_MAP"))
            {
                // The map is created the first time a key appears and reused afterwards, so the
                // last valid value for a key wins.
                if (this.vBIDetector.ContainsKey(item) == false)
                {
                    this.vBIDetector.Add(item, new DNPMap(item));
                }
                DNPMap item1 = this.vBIDetector[item];
                if (item1 != null)
                {
                    long num = 0;
                    // An empty or non-numeric value, or one outside the long range, marks the map
                    // invalid and leaves any earlier bsFlags untouched.
                    if(long.TryParse(str, out num))
                    {
                        // CommonLib renders the value as a 32-digit binary string, which is then
                        // reversed. Index 0 of the resulting 0/1 list therefore holds the helper's
                        // last character, and every character other than '1' counts as 0.
                        List<int> list = (CommonLib.ConvertDecimalToBinary(Convert.ToInt64(str), 32).Reverse().Select<char, int>((char c) => (c == '1' ? 1 : 0))).ToList<int>();
                        item1.bsFlags = list;
                        return;
                    }
                    else
                    {
                        item1.flagInvaild = true;
                        return;
                    }
                }
            }
            else if (item.StartsWith("BO_MAP"))
            {
                if (this.vBODetector.ContainsKey(item) == false)
                {
                    this.vBODetector.Add(item, new DNPMap(item));
                }
                DNPMap dNPMap = this.vBODetector[item];
                if (dNPMap != null)
                {
                    long num1 = 0;
                    // Same parse and bit expansion as the BI_MAP branch, applied to the BO maps.
                    if(long.TryParse(str, out num1) == true)
                    {
                        List<int> list1 = (
                            from c in CommonLib.ConvertDecimalToBinary(Convert.ToInt64(str), 32).Reverse()
                            select (c == '1' ? 1 : 0)).ToList<int>();
                        dNPMap.bsFlags = list1;
                        return;
                    }
                    else
                    {
                        dNPMap.flagInvaild = true;
                        return;
                    }
                }
            }
            else if (item.StartsWith("AI_MAP"))
            {
                if (this.vAIDetector.ContainsKey(item) == false)
                {
                    this.vAIDetector.Add(item, new DNPMap(item));
                }
                DNPMap item2 = this.vAIDetector[item];
                if (item2 != null)
                {
                    long num2 = 0;
                    // Same parse and bit expansion again, for AI_MAP keys.
                    if (long.TryParse(str, out num2) == true)
                    {
                        List<int> list2 = (
                            from c in CommonLib.ConvertDecimalToBinary(Convert.ToInt64(str), 32).Reverse()
                            select (c == '1' ? 1 : 0)).ToList<int>();
                        item2.bsFlags = list2;
                        return;
                    }
                    else
                    {
                        item2.flagInvaild = true;
                        return;
                    }
                }
            }
            else
            {
                // Keys outside the three map prefixes are ordinary settings and always go to the
                // base with sequence 1.
                base.ParseKVP(kvp, 1);
                return;
            }
        }

        public override void FormatXml(XmlElement e)
        {
            // The base content is written before the detector children, so the children follow
            // whatever the base puts into the element.
            base.FormatXml(e);
            XmlDocument ownerDocument = e.OwnerDocument;
            // Each map writes into a fresh child element created from the owner document, as
            // AppendChild needs nodes of the same document.
            foreach (string current in this.vBIDetector.Keys)
            {
                DNPMap item = this.vBIDetector[current];
                XmlElement xmlElement = ownerDocument.CreateElement("BIDetector");
                item.FormatXml(xmlElement);
                e.AppendChild(xmlElement);
            }
            foreach (string current1 in this.vBODetector.Keys)
            {
                DNPMap item1 = this.vBODetector[current1];
                XmlElement xmlElement1 = ownerDocument.CreateElement("BODetector");
                item1.FormatXml(xmlElement1);
                e.AppendChild(xmlElement1);
            }
            foreach (string current2 in this.vAIDetector.Keys)
            {
                DNPMap item2 = this.vAIDetector[current2];
                XmlElement xmlElement2 = ownerDocument.CreateElement("AIDetector");
                item2.FormatXml(xmlElement2);
                e.AppendChild(xmlElement2);
            }
        }
    }
}
