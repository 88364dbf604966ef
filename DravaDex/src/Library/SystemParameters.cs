/*
 * Formats settings lines for base MVA, phase rotation, CT and PT ratings and display options into
 * display text for the SettingObject base. ParseKVP takes the key prefix from its name argument,
 * not from a stored field, and picks a branch by the key's ending. Only after formatting does it
 * rename the key through alterparamlist, so a line spelled with either the "LPROSYS_" or the
 * "BRISAREN_" prefix lands on the one name paramList holds. Several branches read Device.FileType
 * and Device.FileVersion to choose a layout. Unparseable values become "Invalid" and set the
 * inherited Invalid flag.
 */
using DravaDex.Library;
using DravaDex.ExtensionMethods;


namespace DravaDex.Library
{
    public class SystemParameters : SettingObject
    {
        /// <summary>
        /// Maps each full key to its display position; the keys mix the "BRISAREN_" and "LPROSYS_"
        /// prefixes, and the rename table steers input to whichever form is stored here.
        /// </summary>
        public Dictionary<String, int> paramList = new Dictionary<String, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Applied after formatting, so it decides which position a line gets but not which branch
        /// formats it.
        /// </summary>
        public Dictionary<string, string> alterparamlist = new Dictionary<string, string>();
        private string ActualName = String.Empty;

        /// <summary>
        /// ParamNoDisplayList is not called here, but it adds nothing anyway, so paramNoDisplayList
        /// stays empty.
        /// </summary>
        public SystemParameters(String name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;

            AlterParamList();
        }

        public void AddParamList()
        {
            int seq = 0;
            // Positions 1 to 25 follow call order.
            paramList.Add("BRISAREN_BASE_MVA", ++seq);
            paramList.Add("BRISAREN_PHASE_ROTATION", ++seq);
            paramList.Add("BRISAREN_AUX_V_INPUT", ++seq);
            paramList.Add("LPROSYS_TARGET_LATCH", ++seq);
            paramList.Add("BRISAREN_FAULT_LOC_DISPLAY", ++seq);
            paramList.Add("BRISAREN_D21_FAULT_LOC_DISPLAY", ++seq);
            paramList.Add("BRISAREN_DISTANCE_UNITS", ++seq);
            paramList.Add("BRISAREN_AUX_CT_INPUT_ENAB", ++seq);
            paramList.Add("BRISAREN_I1_CT_PRIMARY", ++seq);
            paramList.Add("BRISAREN_CT_FORMAT", ++seq);
            paramList.Add("BRISAREN_I1_CT_RATIO", ++seq);
            paramList.Add("BRISAREN_I2_CT_PRIMARY", ++seq);
            paramList.Add("BRISAREN_I2_CT_RATIO", ++seq);
            paramList.Add("LPROSYS_I3_CT_RATIO", ++seq);
            paramList.Add("LPROSYS_I4_CT_RATIO", ++seq);
            paramList.Add("BRISAREN_IG1_CT_PRIMARY", ++seq);
            paramList.Add("BRISAREN_IG1_CT_RATIO", ++seq);
            paramList.Add("BRISAREN_IG2_CT_PRIMARY", ++seq);
            paramList.Add("BRISAREN_IG2_CT_RATIO", ++seq);
            paramList.Add("BRISAREN_I01_CT_PRIMARY", ++seq);
            paramList.Add("BRISAREN_I01_CT_RATIO", ++seq);
            paramList.Add("BRISAREN_I02_CT_PRIMARY", ++seq);
            paramList.Add("BRISAREN_I02_CT_RATIO", ++seq);          
            paramList.Add("BRISAREN_CCVT_ENAB", ++seq);
            paramList.Add("BRISAREN_V1_PT_PRIMARY", ++seq);
            // Skips 26, so V1_PT_SECONDARY gets 27 and V2_PT_RATIO gets 31; no entry holds
            // position 26.
            seq = 26;
            paramList.Add("BRISAREN_V1_PT_SECONDARY", ++seq);
            paramList.Add("BRISAREN_V1_PT_RATIO", ++seq);
            paramList.Add("BRISAREN_V2_PT_PRIMARY", ++seq);
            paramList.Add("BRISAREN_V2_PT_SECONDARY", ++seq);
            paramList.Add("BRISAREN_V2_PT_RATIO", ++seq);
        }

        /// <summary>
        /// Example with name "LPROSYS": "BASE_MVA = 100" becomes key "LPROSYS_BASE_MVA" with value
        /// "100.00", is renamed to "BRISAREN_BASE_MVA" and is passed on with position 1. The seq
        /// argument is replaced by the paramList lookup.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            String[] split = kvp.Split('=');
            String key = split[0].Trim();
            if (!String.IsNullOrEmpty(key))
            {
                key = name + "_" + key;
            }
            String value = split.Count() > 1 ? split[1].Trim() : "";
 
            if (key.EndsWith("BASE_MVA"))
            {
                float k = 0;                
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    k = (float)Math.Round(k, 2);
                    value = $"{k:0.00}";
                }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("PHASE_ROTATION"))
            {
                // Shows 0 as "ABC", 1 as "ACB" and any other whole number as "ABC".
                int k = 0;
                if (!int.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    switch (value)
                    {
                        case "0":
                            value = "ABC";
                            break;

                        case "1":
                            value = "ACB";
                            break;

                        default:
                            value = "ABC";
                            break;
                    }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("AUX_V_INPUT"))
            {
                // Parsed as a float only to check validity; the switches compare the raw text, so
                // "1.0" is valid but matches no case and stays "1.0".
                float k = 0;
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // The two conditions exclude each other, so at most one mapping runs. A "4500"
                    // file of a version other than "601" reads 0 to 3 as A, B, C and 3 phase,
                    // while a "4000" file or any "601" file reads 0 and 1 as 3 phase and 1 phase.
                    // Unmatched numbers, and other file types, keep the raw text.
                    if (Device.FileType == "4500" && Device.FileVersion != "601")
                    {
                        switch (value)
                        {
                            case "0":
                                value = "A Phase";
                                break;

                            case "1":
                                value = "B Phase";
                                break;

                            case "2":
                                value = "C Phase";
                                break;

                            case "3":
                                value = "3 Phase";
                                break;

                            default:
                                break;
                        }
                    }
                    if (Device.FileType == "4000" || Device.FileVersion == "601")
                    {
                        switch (value)
                        {
                            case "0":
                                value = "3 Phase";
                                break;

                            case "1":
                                value = "1 Phase";
                                break;

                            default:
                                break;
                        }                        
                    }

                    // Only a parsed value rebuilds kvp here; an unparseable one leaves kvp as
                    // received.
                    kvp = key + "=" + value;
                }
            }
            else if (key.EndsWith("DISTANCE_UNITS"))
            {
                // Shows 1 as "km" and 2 as "miles"; anything else, 0 included, shows "km".
                int k = 0;
                if (!int.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    switch (value)
                    {
                        case "1":
                            value = "km";
                            break;

                        case "2":
                            value = "miles";
                            break;

                        default:
                            value = "km";
                            break;
                    }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("D21_FAULT_LOC_DISPLAY"))
            {
                // Tested before the general FAULT_LOC_DISPLAY branch, whose ending this key also
                // matches. Placed after it, this branch would never run, and unknown codes would
                // show "Disabled" instead of "Enabled".
                int k = 0;
                if (!int.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    switch (value)
                    {
                        case "0":
                            value = "Disabled";
                            break;

                        case "1":
                            value = "Enabled";
                            break;

                        default:
                            value = "Enabled";
                            break;
                    }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("AUX_CT_INPUT_ENAB")
                  || key.EndsWith("CCVT_ENAB")                                    
                  || key.EndsWith("TARGET_LATCH")
                  || key.EndsWith("FAULT_LOC_DISPLAY"))
            {
                // Shows 0 as "Disabled", 1 as "Enabled" and any other whole number as "Disabled".
                int k = 0;
                if (!int.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    switch (value)
                    {
                        case "0":
                            value = "Disabled";
                            break;

                        case "1":
                            value = "Enabled";
                            break;

                        default:
                            value = "Disabled";
                            break;
                    }


                kvp = key + "=" + value;
            }
            else if (key.EndsWith("CT_RATIO"))
            {
                // PT_RATIO keys do not end in "CT_RATIO" and fall to the next branch. A "4500"
                // file not of version "601" has every ".00" cut before " :1" is added, so "600.00"
                // shows "600 :1". "4000" files and "601" files keep the text as is, and other file
                // types get no suffix.
                float k = 0;
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else if (Device.FileType == "4500" && Device.FileVersion != "601")
                {
                    value = value.Replace(".00", "") + " :1";
                }
                else if (Device.FileType == "4000" || Device.FileVersion == "601")
                {
                    value = value + " :1";
                }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("PT_RATIO"))
            {
                // Two decimals and a ratio suffix, so 1000 shows "1000.00 :1".
                float k = 0;
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    k = (float)Math.Round(k, 2);
                    value = $"{k:0.00}" + " :1";
                }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("CT_PRIMARY"))
            {
                // Every ".00" is removed before the unit, so "1200.00" shows "1200 A" while
                // "1200.50" keeps its decimals.
                float k = 0;
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    value = value.Replace(".00", "") + " A";
                }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("PT_SECONDARY"))
            {
                // Two decimals with the " V (Ph-Ph)" suffix, so 115 shows "115.00 V (Ph-Ph)".
                float k = 0;
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    k = (float)Math.Round(k, 2);
                    value = $"{k:0.00}" + " V (Ph-Ph)";
                }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("CT_FORMAT"))
            {
                // Shows 2 as "5A", 3 as "1A" and anything else as "5A"; the switch compares text,
                // so "3.0" shows "5A".
                float k = 0;
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    switch (value)
                    {
                        case "2":
                            value = "5A";
                            break;

                        case "3":
                            value = "1A";
                            break;

                        default:
                            value = "5A";
                            break;
                    }


                kvp = key + "=" + value;
            }

            // Rebuilds kvp from the renamed key and the formatted value. For example,
            // "LPROSYS_BUS_PT_RATIO" is formatted by the PT_RATIO branch, then stored as
            // "BRISAREN_V2_PT_RATIO" with position 31.
            if (alterparamlist.ContainsKey(key))
            {
                key = alterparamlist[key];
                kvp = key + "=" + value;
            }

            // A key that no branch matches and no rename covers, such as the PT_PRIMARY keys,
            // reaches the base with kvp exactly as received, without the prefix.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Adds nothing to the base output.
        /// </summary>
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }

        public void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// Includes one rename in the opposite direction, from the "BRISAREN_" to the "LPROSYS_" prefix
        /// for TARGET_LATCH, because paramList uses the "LPROSYS_" form for that key.
        /// </summary>
        public void AlterParamList()
        {
            // Maps "LPROSYS_" spellings to the "BRISAREN_" names in paramList; BUS_PT_RATIO also
            // changes the rest of the name, to V2_PT_RATIO.
            alterparamlist.Add("LPROSYS_BASE_MVA", "BRISAREN_BASE_MVA");
            alterparamlist.Add("LPROSYS_PHASE_ROTATION", "BRISAREN_PHASE_ROTATION");
            alterparamlist.Add("LPROSYS_I2_CT_RATIO", "BRISAREN_I2_CT_RATIO");
            alterparamlist.Add("LPROSYS_AUX_V_INPUT", "BRISAREN_AUX_V_INPUT");
            alterparamlist.Add("LPROSYS_DISTANCE_UNITS", "BRISAREN_DISTANCE_UNITS");
            alterparamlist.Add("LPROSYS_FAULT_LOC_DISPLAY", "BRISAREN_FAULT_LOC_DISPLAY");
            alterparamlist.Add("LPROSYS_D21_FAULT_LOC_DISPLAY", "BRISAREN_D21_FAULT_LOC_DISPLAY");
            alterparamlist.Add("LPROSYS_BUS_PT_RATIO", "BRISAREN_V2_PT_RATIO");
            alterparamlist.Add("BRISAREN_TARGET_LATCH", "LPROSYS_TARGET_LATCH");

        }
    }
}
