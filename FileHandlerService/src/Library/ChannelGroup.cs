/*
 * Forwards every setting of a channel group to the base class. For REF_ANA it also copies the
 * value into the shared Device.ChannelGroup, so the last group parsed with that key decides it.
 */
using System.Xml;

namespace FileHandlerService.Library
{
    public class ChannelGroup : SettingObject
    {
        public ChannelGroup(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            string[] _items = kvp.Split('=');
            string _key = _items[0].Trim();
            string _value = _items.Count() > 1 ? _items[1].Trim() : "";

            if (_key == "REF_ANA")
            {
                Device.ChannelGroup = _value;
            }

            base.ParseKVP(kvp);
        }

        public override void FormatXml(XmlElement e) => base.FormatXml(e);
    }
}
