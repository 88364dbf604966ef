/*
 * Collects DNP point-map settings. Each distinct key starting with BI_MAP, BO_MAP or AI_MAP gets
 * its own DNPMap, which holds flags derived from that line's number. Every other line goes to the
 * base SettingObject parser. FormatXml lets the base write first, then appends one child element
 * per stored map, with BI maps before BO maps before AI maps.
 */
using System.Xml;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library
{
    public class DNPPoint : SettingObject
    {
        #region ***** Constructors and members *****

        /// <summary>
        /// Keyed by the full setting key, so BI_MAP1 and BI_MAP2 get separate maps and a repeated
        /// key updates the same map; the BO and AI dictionaries work the same way.
        /// </summary>
        Dictionary<string, DNPMap> vBIDetector = new();
        Dictionary<string, DNPMap> vBODetector = new();
        Dictionary<string, DNPMap> vAIDetector = new();

        /// <summary>
        /// The base gets an empty name and id 1, and the given name is stored afterwards in
        /// Data.Name.
        /// </summary>
        public DNPPoint(string name) : base("", 1)
        {
            Data.Name = name;
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            // The key is the text before the first '=' and the value is the text up to any second
            // '='. A line with no '=' has an empty value, which fails the number parse below and
            // marks the map invalid.
            string[] KVP = kvp.Split('=');

            string? setting_key = KVP[0].Trim();
            string? setting_value = KVP.Count() > 1 ? KVP[1].Trim() : "";

            if (setting_key.StartsWith("BI_MAP"))
            {
                if (vBIDetector.ContainsKey(setting_key) == false)
                {
                    vBIDetector.Add(setting_key, new DNPMap(setting_key));
                }
                var map = vBIDetector[setting_key];
                if (map != null)
                {
                    long vl = 0;
                    if (long.TryParse(setting_value, out vl) == true)
                    {
                        // The value is passed to ConvertDecimalToBinary with width 32, and the
                        // resulting characters are reversed and mapped to 1 for '1' and 0
                        // otherwise. For example, if 5 converts to a string ending in 101, bsFlags
                        // begins 1, 0, 1. The BO and AI branches repeat this.
                        var flags_temp = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(setting_value), 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        map.bsFlags = flags_temp;
                    }
                    else
                    {
                        // A non-numeric value only sets the flag, so bsFlags keeps whatever the
                        // map held before.
                        map.flagInvaild = true;
                    }
                }
            }
            else if (setting_key.StartsWith("BO_MAP"))
            {
                if (vBODetector.ContainsKey(setting_key) == false)
                {
                    vBODetector.Add(setting_key, new DNPMap(setting_key));
                }
                var map = vBODetector[setting_key];
                if (map != null)
                {
                    long vl = 0;
                    if (long.TryParse(setting_value, out vl) == true)
                    {
                        var flags_temp = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(setting_value), 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        map.bsFlags = flags_temp;
                    }
                    else
                    {
                        map.flagInvaild = true;
                    }
                }
            }
            else if (setting_key.StartsWith("AI_MAP"))
            {
                if (vAIDetector.ContainsKey(setting_key) == false)
                {
                    vAIDetector.Add(setting_key, new DNPMap(setting_key));
                }
                var map = vAIDetector[setting_key];
                if (map != null)
                {
                    long vl = 0;
                    if (long.TryParse(setting_value, out vl) == true)
                    {
                        var flags_temp = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(setting_value), 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        map.bsFlags = flags_temp;
                    }
                    else
                    {
                        map.flagInvaild = true;
                    }
                }
            }
            else
            {
                // Keys outside the three map prefixes are passed on without a sequence argument.
                base.ParseKVP(kvp);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
            var doc = e.OwnerDocument;
            foreach (var k in vBIDetector.Keys)
            {
                var v = vBIDetector[k];
                XmlElement childNode = doc.CreateElement("BIDetector");
                v.FormatXml(childNode);
                e.AppendChild(childNode);
            }
            foreach (var k in vBODetector.Keys)
            {
                var v = vBODetector[k];
                XmlElement childNode = doc.CreateElement("BODetector");
                v.FormatXml(childNode);
                e.AppendChild(childNode);
            }
            foreach (var k in vAIDetector.Keys)
            {
                var v = vAIDetector[k];
                XmlElement childNode = doc.CreateElement("AIDetector");
                v.FormatXml(childNode);
                e.AppendChild(childNode);
            }
        }
        #endregion
    }
}
