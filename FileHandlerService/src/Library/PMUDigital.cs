/*
 * Stores PMU digital channel settings; every pair reaches the base parser unchanged.
 */
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class PmuDigital : SettingObject
    {
        public PmuDigital(string name)
            : base("")
        {
            sName = name;
        }

        public override void ParseKVP(string kvp)
        {
            string[] sArray = kvp.Split('=');
            string key = sArray[0].Trim();
            string value = sArray.Count() > 1 ? sArray[1].Trim() : "";

            // MASK keys and all other keys take the same path.
            if (key.StartsWith("MASK"))
            {
                base.ParseKVP(kvp);
            }
            else
            {
                base.ParseKVP(kvp);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
