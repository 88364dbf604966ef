/*
 * Parses settings for one digital input, rewriting delay values as millisecond text and collecting
 * keys that end in "_A" into Detector flag sets, then writes both to XML. ParseKVP adjusts the
 * line, then either fills a Detector or passes the possibly rewritten line to the base parser.
 * FormatXml writes the base content and then one Detector child per collected state key.
 */
using System.Xml;
namespace FileHandlerService.Library
{
    public class DigitalInput : SettingObject
    {
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();

        public DigitalInput(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            // brkDly_A=1
            string[] kvps = kvp.Split('=');
            string kw = kvps[0].Trim();
            string val = kvps.Count() > 1 ? kvps[1].Trim() : "";
            // An empty EXT_DELAY becomes "0". The value only gets a " ms" suffix, with no
            // conversion, and Invalid is cleared.
            if (kw == "EXT_DELAY")
            {
                if (string.IsNullOrEmpty(val))
                {
                    val = "0";
                }
                kvp = kw + "=" + val + " ms";
                Invalid = false;
            }
            // DELAY is renamed Definite_DELAY and scaled by 5000/2400 to two decimals, so 1
            // becomes "Definite_DELAY=2.08 ms". A value that is not a whole number, such as "1.5",
            // gives "Definite_DELAY=Invalid" and sets Invalid.
            if (kw == "DELAY")
            {
                kw = "Definite_" + kw;
                if (string.IsNullOrEmpty(val))
                {
                    val = "0";
                }
                long result = 0;
                if (long.TryParse(val, out result))
                {
                    decimal cycle = Math.Round(Decimal.Parse(val) * new decimal(5000) / new decimal(2400), 2);
                    kvp = kw + "=" + cycle + " ms";
                    Invalid = false;
                }
                else
                {
                    kvp = kw + "=Invalid";
                    Invalid = true;
                }
            }
            string t = kw;
            switch (t)
            {
                default:
                    // For a key ending in "_A", the text before the first '_' plus "_State" names
                    // the Detector, so "X_A" goes to "X_State". These keys never reach the base
                    // parser.
                    if (t.EndsWith("_A"))
                    {
                        string stateKey = t.Split('_')[0] + "_State";
                        if (!vDetector.ContainsKey(stateKey))
                            vDetector.Add(stateKey, new Detector(stateKey));
                        Detector? det = vDetector[stateKey];
                        if (det != null)
                        {
                            long result = 0;
                            if (long.TryParse(val, out result))
                            {
                                val = CommonLib.ConvertDecimalToBinary(result);
                                List<int> bd = val.Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                                det.bsFlags = bd;
                            }
                            else
                            {
                                // A non-integer value only sets flagInvaild and leaves any earlier
                                // flags in place.
                                det.flagInvaild = true;
                            }
                        }
                    }
                    else if (t.StartsWith("EXT_DELAY"))
                    {
                        base.ParseKVP(kvp);
                    }
                    else
                    {
                        base.ParseKVP(kvp);
                    }
                    break;
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
            XmlDocument doc = e.OwnerDocument;
            foreach (var key in vDetector.Keys)
            {
                Detector? det = vDetector[key];
                XmlElement detE = doc.CreateElement("Detector");
                det.FormatXml(detE);
                e.AppendChild(detE);
            }
        }
    }
}
