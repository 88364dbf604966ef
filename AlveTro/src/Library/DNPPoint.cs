/*
 * Collects BI_MAP, BO_MAP and AI_MAP settings for one named point into three tables of DNPMap
 * objects, turning each numeric value into a list of 0/1 flags, and writes every map out as a
 * child XML element. ParseKVP routes each line by key prefix; any other key goes to the base
 * SettingObject with sequence 1, whatever seq was passed. FormatXml writes the base content first,
 * then the BI, BO and AI maps in that order.
 */
using System.Collections.Concurrent;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    public class DNPPoint : SettingObject
    {
        /// <summary>
        /// Keyed by the full parameter name, so each distinct key gets one DNPMap, and a repeated
        /// key updates the same map.
        /// </summary>
        private Dictionary<string, DNPMap> vBIDetector = new Dictionary<string, DNPMap>();
        private Dictionary<string, DNPMap> vBODetector = new Dictionary<string, DNPMap>();
        private Dictionary<string, DNPMap> vAIDetector = new Dictionary<string, DNPMap>();

        public DNPPoint(string name)
            : base("", 1)
        {
            // The base is built with an empty name and id 1, and the point's name is then set
            // directly on Data.
            this.Data.Name = name;
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            // Only the text between the first and second '=' becomes the value; a line with no '='
            // gets an empty value, which then fails the number parse.
            string[] kvpList = kvp.Split('=');
            string param = kvpList[0].Trim();
            string value = kvpList.Count() > 1 ? kvpList[1].Trim() : "";

            if (param.StartsWith("BI_MAP"))
            {
                if (!vBIDetector.ContainsKey(param))
                    vBIDetector.Add(param, new DNPMap(param));

                DNPMap mapPoint = vBIDetector[param];
                if (mapPoint != null)
                {
                    long flags = 0;
                    // A value that isn't a whole number sets flagInvaild and leaves any earlier
                    // bsFlags in place.
                    if (long.TryParse(value, out flags))
                    {
                        var b = CommonLib.ConvertDecimalToBinary(System.Convert.ToInt64(value), 32);
                        // Reversing puts the string's last digit at index 0, so for a string
                        // written highest bit first, bsFlags[i] is bit i; e.g. 6 ends in 110 and
                        // gives a list starting 0, 1, 1.
                        var parsedflags = b.Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        mapPoint.bsFlags = parsedflags;
                    }
                    else
                        mapPoint.flagInvaild = true;
                }
            }
            else if (param.StartsWith("BO_MAP"))
            {
                if (!vBODetector.ContainsKey(param))
                    vBODetector.Add(param, new DNPMap(param));

                DNPMap mapPoint = vBODetector[param];
                if (mapPoint != null)
                {
                    long flags = 0;
                    if (long.TryParse(value, out flags))
                    {
                        var b = CommonLib.ConvertDecimalToBinary(System.Convert.ToInt64(value), 32);
                        var parsedflags = b.Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        mapPoint.bsFlags = parsedflags;
                    }
                    else
                        mapPoint.flagInvaild = true;
                }
            }
            else if (param.StartsWith("AI_MAP"))
            {
                if (!vAIDetector.ContainsKey(param))
                    vAIDetector.Add(param, new DNPMap(param));

                DNPMap mapPoint = vAIDetector[param];
                if (mapPoint != null)
                {
                    long flags = 0;
                    if (long.TryParse(value, out flags))
                    {
                        var b = CommonLib.ConvertDecimalToBinary(System.Convert.ToInt64(value), 32);
                        var parsedflags = b.Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        mapPoint.bsFlags = parsedflags;
                    }
                    else
                        mapPoint.flagInvaild = true;
                }
            }else
                base.ParseKVP(kvp, 1);
        }
        public override void FormatXml(XmlElement e)
        {
            // The base content is written first, so the detector elements follow it as later
            // children.
            base.FormatXml(e);
            var thisItem = this;
            XmlDocument xmld = e.OwnerDocument;

            Dictionary<string, DNPMap> d = thisItem.vBIDetector;
            // One BIDetector child per map, in the dictionary's enumeration order; each DNPMap
            // fills its own element.
            foreach (var key in d.Keys)
            {
                var tItem = d[key];
                var elem = xmld.CreateElement("BIDetector");
                tItem.FormatXml(elem);
                e.AppendChild(elem);
            }
            d = thisItem.vBODetector;
            foreach (var key in d.Keys)
            {
                var tItem = d[key];
                var elem = xmld.CreateElement("BODetector");
                tItem.FormatXml(elem);
                e.AppendChild(elem);
            }
            d = thisItem.vAIDetector;
            foreach (var key in d.Keys)
            {
                var tItem = d[key];
                var elem = xmld.CreateElement("AIDetector");
                tItem.FormatXml(elem);
                e.AppendChild(elem);
            }
        }
    }
}
