/*
 * Converts PMU analog channel settings to display form. Unit codes become unit labels, and the
 * input type plus its stored INP_INDEX are resolved together into a channel name taken from the
 * Device collections. Out-of-range or non-numeric INP_INDEX and INP_TYPE values are recorded per
 * key in isInvalidStatusList rather than through the single Invalid flag. OFFSET, RANGE, SCALE and
 * PDC_SCALE entries are dropped instead of being passed to the base parser.
 */
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class PmuAnalog : SettingObject
    {
        public PmuAnalog(string name)
            : base("")
        {
            sName = name;
        }

        public override void ParseKVP(string kvp)
        {
            string[] sArray = kvp.Split('=');
            string key = sArray[0].Trim();
            string value = sArray.Count() > 1 ? sArray[1].Trim() : "";

            if (key.StartsWith("UNITS"))
            {
                long x = 0;
                if (long.TryParse(value, out x))
                {
                    // Codes 65 through 89 map to unit labels. A number outside that range keeps
                    // its digits but still clears Invalid; for example "84" becomes "PU" and "90"
                    // stays "90".
                    switch (int.Parse(value))
                    {
                        case 65:
                            value = "V";
                            break;
                        case 66:
                            value = "kV";
                            break;
                        case 67:
                            value = "MV";
                            break;
                        case 68:
                            value = "A";
                            break;
                        case 69:
                            value = "mA";
                            break;
                        case 70:
                            value = "kA";
                            break;
                        case 71:
                            value = "W";
                            break;
                        case 72:
                            value = "kW";
                            break;
                        case 73:
                            value = "MW";
                            break;
                        case 74:
                            value = "VAR";
                            break;
                        case 75:
                            value = "kvar";
                            break;
                        case 76:
                            value = "Mvar";
                            break;
                        case 77:
                            value = "VA";
                            break;
                        case 78:
                            value = "kVA";
                            break;
                        case 79:
                            value = "MVA";
                            break;
                        case 80:
                            value = "mV";
                            break;
                        case 81:
                            value = "Hz";
                            break;
                        case 82:
                            value = "omhs";
                            break;
                        case 83:
                            value = "degrees";
                            break;
                        case 84:
                            value = "PU";
                            break;
                        case 85:
                            value = "%";
                            break;
                        case 86:
                            value = "0C";
                            break;
                        case 87:
                            value = "0F";
                            break;
                        case 88:
                            value = "kWh";
                            break;
                        case 89:
                            value = "MWh";
                            break;

                    }
                    Invalid = false;
                }
                else
                {
                    // A non-numeric unit code is shown as "Invalid" and raises the Invalid flag.
                    value = "Invalid";
                    Invalid = true;
                }
                kvp = key + "=" + value;
            }
            else if (key.StartsWith("INP_TYPE"))
            {
                // INP_INDEX must already be stored in cProperties as integer text before INP_TYPE
                // is parsed, because int.Parse throws on anything else. The type's branch then
                // overwrites that stored index with the resolved channel name, so the index has to
                // arrive earlier in the input.
                int inpInd = int.Parse(cProperties["INP_INDEX"]);
                long x = 0;
                if (long.TryParse(value, out x))
                {
                    switch (int.Parse(value))
                    {
                        // Type 0 uses the analog input's name unchanged.
                        case 0:
                            value = "DC Input";
                            if (0 <= inpInd && inpInd < Device.vAnalogInputs.Count)
                            {
                                ISettingObject so = Device.vAnalogInputs[inpInd];
                                cProperties["INP_INDEX"] = so.Name();
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 1:
                            value = "Watts";
                            // Types 1–3 all index vWatts and insert the type label as a second
                            // segment. Example: "A:B" with type 2 gives "A:Vars:B", and "A:B:C"
                            // gives "A:Vars:B:C". A name with no ':' produces an empty string
                            // rather than "Invalid".
                            if (0 <= inpInd && inpInd < Device.vWatts.Count)
                            {
                                ISettingObject so = Device.vWatts[inpInd];
                                string str = "";
                                string[] nameParts = so.Name().Split(':');
                                if (nameParts.Count() == 2)
                                {
                                    str = $"{nameParts[0]}:{value}:{nameParts[1]}";
                                }
                                else if (nameParts.Count() > 2)
                                {
                                    str = $"{nameParts[0]}:{value}:{nameParts[1]}:{nameParts[2]}";
                                }
                                cProperties["INP_INDEX"] = str;
                            }
                            else
                            {
                                // An out-of-range index stores "Invalid" and marks INP_INDEX
                                // invalid in the status list, adding the entry or overwriting an
                                // existing one.
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 2:
                            value = "Vars";
                            if (0 <= inpInd && inpInd < Device.vWatts.Count)
                            {
                                ISettingObject so = Device.vWatts[inpInd];
                                string str = "";
                                string[] nameParts = so.Name().Split(':');
                                if (nameParts.Count() == 2)
                                {
                                    str = $"{nameParts[0]}:{value}:{nameParts[1]}";
                                }
                                else if (nameParts.Count() > 2)
                                {
                                    str = $"{nameParts[0]}:{value}:{nameParts[1]}:{nameParts[2]}";
                                }
                                cProperties["INP_INDEX"] = str;
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 3:
                            value = "VA";
                            if (0 <= inpInd && inpInd < Device.vWatts.Count)
                            {
                                ISettingObject so = Device.vWatts[inpInd];
                                string str = "";
                                string[] nameParts = so.Name().Split(':');
                                if (nameParts.Count() == 2)
                                {
                                    str = $"{nameParts[0]}:{value}:{nameParts[1]}";
                                }
                                else if (nameParts.Count() > 2)
                                {
                                    str = $"{nameParts[0]}:{value}:{nameParts[1]}:{nameParts[2]}";
                                }
                                cProperties["INP_INDEX"] = str;
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 4:
                            value = "THD";
                            // Type 4 appends "THD" to the second part of the analog input's name:
                            // "A:B" gives "A:BTHD" and "A:B:C" gives "A:BTHD:C".
                            if (0 <= inpInd && inpInd < Device.vAnalogInputs.Count)
                            {
                                ISettingObject so = Device.vAnalogInputs[inpInd];
                                string str = "";
                                string[] nameParts = so.Name().Split(':');
                                if (nameParts.Count() == 2)
                                {
                                    str = $"{nameParts[0] + ":" + nameParts[1] + value}";
                                }
                                else if (nameParts.Count() > 2)
                                {
                                    str = $"{nameParts[0]}:{nameParts[1]}{value}:{nameParts[2]}";
                                }
                                cProperties["INP_INDEX"] = str;
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 5:
                            value = "Frequency";
                            // Type 5 uses vFrequency and inserts "Freq" as its own segment: "A:B"
                            // gives "A:Freq:B".
                            if (0 <= inpInd && inpInd < Device.vFrequency.Count)
                            {
                                ISettingObject so = Device.vFrequency[inpInd];
                                string str = "";
                                string[] nameParts = so.Name().Split(':');
                                if (nameParts.Count() == 2)
                                {
                                    str = nameParts[0] + ":Freq:" + nameParts[1];
                                }
                                else if (nameParts.Count() > 2)
                                {
                                    str = $"{nameParts[0]}:Freq:{nameParts[1]}:{nameParts[2]}";
                                }
                                cProperties["INP_INDEX"] = str;
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // A non-numeric type marks both the type value and the stored INP_INDEX as
                    // "Invalid".
                    value = "Invalid";
                    cProperties["INP_INDEX"] = value;
                    if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                    {
                        isInvalidStatusList.Add("INP_INDEX", true);
                    }
                    else
                    {
                        isInvalidStatusList["INP_INDEX"] = true;
                    }
                }
                // For type numbers outside 0–5 the digits are kept and INP_INDEX is left as
                // stored.
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("INDEX"))
            {
                kvp = key + "=" + value;
                Invalid = false;
            }
            // These keys are discarded rather than stored. OFFSET and RANGE are matched by prefix,
            // while SCALE and PDC_SCALE must match exactly.
            if (!key.StartsWith("OFFSET") && !key.StartsWith("RANGE") &&
                !key.Equals("SCALE") && !key.Equals("PDC_SCALE"))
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
