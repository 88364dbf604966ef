/*
 * Passes a channel's settings to the base class after replacing the value of any key ending in
 * INDEX with the name of the channel it points to. The index addresses one combined list, taken
 * from Device: analog inputs first, then summations, then sequence channels.
 */
using System.Xml;

namespace FileHandlerService.Library
{
    public class CdrChannel : SettingObject
    {
        public CdrChannel(string name) : base("") { sName = name; }

        public override void ParseKVP(string kvp)
        {
            string[] _items = kvp.Split('=');
            string _key = _items[0].Trim();
            string _value = _items.Count() > 1 ? _items[1].Trim() : "";

            if (_key.EndsWith("INDEX"))
            {
                long _dummy = 0;
                if (Int64.TryParse(_value, out _dummy) == true)
                {
                    int _index = int.Parse(_value);
                    // With 4 analog inputs and 2 summations, index 3 names vAnalogInputs[3], index
                    // 5 names vSummations[1] and index 6 names vSequence[0].
                    if (_index >= 0 && _index < Device.vAnalogInputs.Count)
                    {
                        _value = Device.vAnalogInputs[_index].Name();
                    }
                    else if (_index >= Device.vAnalogInputs.Count && _index < Device.vSummations.Count + Device.vAnalogInputs.Count)
                    {
                        _value = Device.vSummations[_index - Device.vAnalogInputs.Count].Name();
                    }
                    else if (_index >= (Device.vSummations.Count + Device.vAnalogInputs.Count) && _index < (Device.vSequence.Count + Device.vSummations.Count + Device.vAnalogInputs.Count))
                    {
                        _value = Device.vSequence[_index - (Device.vSummations.Count + Device.vAnalogInputs.Count)].Name();
                    }
                    else
                    {
                        // An out-of-range index yields "NULL" but still counts as valid; only a
                        // non-numeric value sets Invalid.
                        _value = "NULL";
                    }

                    Invalid = false;
                }
                else
                {
                    _value = "Invalid";
                    Invalid = true;
                }

                kvp = _key + "=" + _value;
            }

            base.ParseKVP(kvp);
        }

        public override void FormatXml(XmlElement e) => base.FormatXml(e);
    }
}
