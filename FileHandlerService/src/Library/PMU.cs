/*
 * Rewrites PMU settings into readable form before the base class stores them. It appends a unit to
 * the reporting rate, names the numeric format and service class codes, and renames the header
 * key; every pair reaches the base parser.
 */
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class Pmu : SettingObject
    {
        public Pmu(string name)
            : base("")
        {
            sName = name;
        }

        public override void ParseKVP(string kvp)
        {
            string[] sArray = kvp.Split('=');
            string key = sArray[0].Trim();
            string value = sArray.Count() > 1 ? sArray[1].Trim() : "";

            if (key.StartsWith("REPORTING_RATE"))
            {
                // "60" becomes "60 frames/second".
                value += " frames/second";
                kvp = key + "=" + value;
                Invalid = false;
            }
            else if (key.StartsWith("FORMAT_") || key.StartsWith("FORMAT_"))
            {
                long x = 0;
                if (long.TryParse(value, out x))
                {
                    // Codes 0 and 1 become "Integer" and "Float". Other numbers stay as digits,
                    // and a non-numeric value passes through unchanged without touching Invalid.
                    switch (int.Parse(value))
                    {
                        case 0:
                            value = "Integer";
                            break;
                        case 1:
                            value = "Float";
                            break;
                    }
                    Invalid = false;
                }
                kvp = key + "=" + value;
            }
            else if (key.StartsWith("SVC_CLASS"))
            {
                long x = 0;
                if (long.TryParse(value, out x))
                {
                    // Codes 0–2 are replaced by standard labels; other numbers are kept as digits.
                    switch (int.Parse(value))
                    {
                        case 0:
                            value = "C37.118 - 2005";
                            break;
                        case 1:
                            value = "C37.118.1 - 2011(P class)";
                            break;
                        case 2:
                            value = "C37.118.1-2011 (M class)";
                            break;
                    }
                    Invalid = false;
                }
                kvp = key + "=" + value;
            }
            else if (key.StartsWith("HEADER"))
            {
                key = "HEADER_Frame_Text";
                kvp = key + "=" + value;
                Invalid = false;
            }

            base.ParseKVP(kvp);
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
