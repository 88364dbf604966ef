/*
 * Parses BI_MAP, BO_MAP and AI_MAP settings into DNPMap entries and writes them to XML, handing
 * all other keys and the common XML output to the base class. ParseKVP fills three dictionaries
 * keyed by the full setting key. FormatXml then turns each entry into a BIDetector, BODetector or
 * AIDetector child through DNPMap.FormatXml, so parsing has to come first.
 */
using System.Xml;
namespace FileHandlerService.Library
{
    public class DNPPoint : SettingObject
    {
        private Dictionary<string, DNPMap> vBIDetector = new Dictionary<string, DNPMap>();
        private Dictionary<string, DNPMap> vBODetector = new Dictionary<string, DNPMap>();
        private Dictionary<string, DNPMap> vAIDetector = new Dictionary<string, DNPMap>();
        public DNPPoint(string name) : base("") { sName = name; }

        /// <summary>
        /// Reads one "key=value" line. A line without '=' gives an empty value, which fails to
        /// parse and marks the map invalid.
        /// </summary>
        public override void ParseKVP(string kvp)
        {
            // brkDly_A=1
            string[] kvps = kvp.Split('=');
            string kw = kvps[0].Trim();
            string val = kvps.Count() > 1 ? kvps[1].Trim() : "";

            if (kw.StartsWith("BI_MAP"))
            {
                // A key's map is created on first sight and reused when the key repeats.
                if (!vBIDetector.ContainsKey(kw))
                {
                    vBIDetector.Add(kw, new DNPMap(kw));
                }
                var dnpmap = vBIDetector[kw];
                if (dnpmap != null)
                {
                    long result = 0;
                    // A parsed value replaces bsFlags with its binary digits reversed, last digit
                    // first.
                    if (long.TryParse(val, out result))
                    {
                        List<int> bd = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(val)).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                    }
                    else
                    {
                        // A failed parse leaves bsFlags as it was. For a new map that is an empty
                        // list, so FormatXml writes no params. After an earlier line with the same
                        // key, the old flags stay and are all shown as Invalid, because
                        // flagInvaild is never cleared.
                        dnpmap.flagInvaild = true;
                    }
                }
            }
            else if (kw.StartsWith("BO_MAP"))
            {
                if (!vBODetector.ContainsKey(kw))
                {
                    vBODetector.Add(kw, new DNPMap(kw));
                }
                var dnpmap = vBODetector[kw];
                if (dnpmap != null)
                {
                    long result = 0;
                    if (long.TryParse(val, out result))
                    {
                        List<int> bd = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(val)).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                    }
                    else
                    {
                        dnpmap.flagInvaild = true;
                    }
                }

            }
            else if (kw.StartsWith("AI_MAP"))
            {
                if (!vAIDetector.ContainsKey(kw))
                {
                    vAIDetector.Add(kw, new DNPMap(kw));
                }
                var dnpmap = vAIDetector[kw];
                if (dnpmap != null)
                {
                    long result = 0;
                    if (long.TryParse(val, out result))
                    {
                        List<int> bd = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(val)).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                    }
                    else
                    {
                        dnpmap.flagInvaild = true;
                    }
                }

            }
            else
            {
                base.ParseKVP(kvp);
            }
        }

        /// <summary>
        /// Base content first, then the BI, BO and AI map elements, each group in dictionary
        /// enumeration order.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
            DNPPoint pThis = this;
            XmlDocument doc = e.OwnerDocument;
            Dictionary<string, DNPMap> dic = pThis.vBIDetector;
            foreach (var key in dic.Keys)
            {
                DNPMap? detE = dic[key];
                XmlElement BIE = doc.CreateElement("BIDetector");
                detE.FormatXml(BIE);
                e.AppendChild(BIE);
            }
            dic = pThis.vBODetector;
            foreach (var key in dic.Keys)
            {
                DNPMap? detE = dic[key];
                XmlElement BOE = doc.CreateElement("BODetector");
                detE.FormatXml(BOE);
                e.AppendChild(BOE);
            }
            dic = pThis.vAIDetector;
            foreach (var key in dic.Keys)
            {
                DNPMap? detE = dic[key];
                XmlElement AIE = doc.CreateElement("AIDetector");
                detE.FormatXml(AIE);
                e.AppendChild(AIE);
            }
        }
    }
}
