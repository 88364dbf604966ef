/*
 * Passes the settings of a named record object to the base class, renaming any key that starts
 * with REPORTING_RATE to Sample_Rate with a units suffix; e.g. "REPORTING_RATE=60" becomes
 * "Sample_Rate=60 RMS Samples/second/channel".
 */
using System.Xml;

namespace FileHandlerService.Library
{
    public class Cdr : SettingObject
    {
        public Cdr(string name) : base("") { sName = name; }

        public override void ParseKVP(string kvp)
        {
            string[] _items = kvp.Split('=');
            string _key = _items[0].Trim();
            string _value = _items.Count() > 1 ? _items[1].Trim() : "";

            if (_key.StartsWith("REPORTING_RATE"))
            {
                string _key2 = "Sample_Rate";
                _value = _value + " RMS Samples/second/channel";
                kvp = _key2 + "=" + _value;
            }

            base.ParseKVP(kvp);
        }

        public override void FormatXml(XmlElement e) => base.FormatXml(e);
    }
}
