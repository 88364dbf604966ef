/*
 * Turns raw key=value setting lines for the SOTF settings group into display text and passes each
 * one, with a display position, to the SettingObject base. The constructor fills three lookup
 * tables and then stores ActualName; ParseKVP uses all of them on every line. ParseKVP first
 * prefixes the key with ActualName and applies any rename from alterParamList. It then picks a
 * formatting branch by the key's ending and takes the position from paramList. Numeric codes
 * become words, measurements are rounded and given units, and source numbers are resolved to named
 * nodes held on Device; a value that fails to parse becomes "Invalid" and sets the inherited
 * Invalid flag.
 */
using DravaDex.Library;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    public class SOTF : SettingObject
    {
        /// <summary>
        /// Maps each full prefixed key to its display position, 1 to 17 in the order AddParamList
        /// adds them; ParseKVP gives position 1 to a key not found here.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are dropped by ParseKVP instead of being passed to the base;
        /// ParamNoDisplayList leaves it empty, so every SOTF line is shown.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps an alternative prefixed key to the name that paramList and the formatting branches
        /// expect.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        /// <summary>
        /// Joined to each incoming key with an underscore; every paramList and alterParamList key
        /// starts with "SOTF_", so lookups only match when this is "SOTF".
        /// </summary>
        public string ActualName = string.Empty;

        public SOTF(string name, string actualName, int id = 1)
            : base(name, id)
        {
            // The tables are filled once here; calling AddParamList or AlterParamList again would
            // throw ArgumentException, because Dictionary.Add rejects duplicate keys.
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();

            ActualName = actualName;
        }

        /// <summary>
        /// Replaces the seq passed in with the key's paramList position. Example with ActualName
        /// "SOTF": "D27_PICKUP = 57.26" becomes key "SOTF_D27_PICKUP", is renamed to
        /// "SOTF_D27_PKUP", is formatted by the D27_PKUP branch as "57.3 V" and is passed on with
        /// position 15.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            // Only the text between the first and second '=' is kept as the value; a line with no
            // '=' gets an empty value.
            String[] split = kvp.Split('=');
            String key = split[0].Trim();
            // A blank key stays blank rather than becoming ActualName plus an underscore.
            if (!String.IsNullOrEmpty(key))
            {
                key = ActualName + "_" + key;
            }
            String value = split.Count() > 1 ? split[1].Trim() : "";

            // The rename runs before the branch checks, so the new name picks the branch:
            // "SOTF_D50N_PKUP_C1" matches no branch, but as "SOTF_D50_50N_PICKUP_TIMER_C" it gets
            // the two-decimal timer format.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                // kvp is rebuilt here so the renamed key reaches the base even if no branch below
                // matches.
                kvp = key + "=" + value;
            }

            // Only the first matching branch runs. ZONE2_ENAB, ZONE3_ENAB and D27_ENAB already end
            // in "ENAB", while "D50N_ENABLED" and "2HARM_RESTR" need their own tests;
            // "ENAB_DURATION" does not end in "ENAB" and falls to the seconds branch.
            if (key.EndsWith("ENAB")
             || key.EndsWith("D50N_ENABLED")
             || key.EndsWith("ZONE2_ENAB")
             || key.EndsWith("ZONE3_ENAB")
             || key.EndsWith("D27_ENAB")
             || key.EndsWith("2HARM_RESTR"))  
            {
                // Each element from SplitParamValue is converted in place, and JoinParamValues
                // builds the new value from the converted list; every branch below follows the
                // same pattern.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    int k = 0;
                    // The parse only decides validity, while the switch compares the original
                    // text, so "01" parses as a number but matches no case and shows "Disabled".
                    if (!int.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "Disabled";
                                break;

                            case "1":
                                valueList[i] = "Enabled";
                                break;

                            default:
                                valueList[i] = "Disabled";
                                break;
                        }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("SELECT"))
            {
                // Same conversion with other labels: 0 shows "Close Command", 1 "Status
                // Monitoring", and any other whole number falls back to "Close Command".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    int k = 0;
                    if (!int.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "Close Command";
                                break;

                            case "1":
                                valueList[i] = "Status Monitoring";
                                break;

                            default:
                                valueList[i] = "Close Command";
                                break;
                        }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("CLOSE_PULSE")
                  || key.EndsWith("MAIN_BRK_STAT")
                  || key.EndsWith("AUX_BRK_STAT")
                  )
            {
                // These values are source numbers. The label each gets depends on Device.FileType
                // and on how many EI nodes Device.vEI holds.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    int k = 0;
                    if (!int.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (k == 0
                          && key.EndsWith("AUX_BRK_STAT"))
                    {
                        // Only AUX_BRK_STAT treats 0 as "Disabled"; a 0 on CLOSE_PULSE or
                        // MAIN_BRK_STAT goes through the ranges below, matches none and stays "0".
                        valueList[i] = "Disabled";
                    }
                    else if (Device.FileType == "4000")
                    {
                        // For file type "4000" the 20-node and 9-node layouts share one numbering.
                        // 1 to 20 are EIs, 21 to 44 are PL 1 to 24 named from vPLogic[n-21], and
                        // 45 to 74 are VI 1 to 30 named from vVI[n-45]. For example, 47 shows "VI
                        // 3" with the name of vVI[2], and a number of 75 or more keeps its raw
                        // text.
                        int node_count = Device.vEI.Count;

                        if (node_count == 20)
                        {
                            if ((int.Parse(valueList[i]) >= 1) && (int.Parse(valueList[i]) < 21))    //EIs
                            {
                                if (Device.vEI.Count > k - 1)
                                    valueList[i] = $"EI {valueList[i]} [{Device.vEI[k - 1].GetName()}]";
                                else
                                    valueList[i] = $"EI {1} [{Device.vEI[0].GetName()}]";
                            }

                            else if ((int.Parse(valueList[i]) >= 21) && (int.Parse(valueList[i]) < 45))  //PL
                            {
                                valueList[i] = $"PL {int.Parse(valueList[i]) - 20} [{Device.vPLogic[int.Parse(valueList[i]) - 21].GetName()}]";
                            }

                            else if ((int.Parse(valueList[i]) >= 45) && (int.Parse(valueList[i]) < 75))  //VI
                            {
                                valueList[i] = $"VI {int.Parse(valueList[i]) - 44} [{Device.vVI[int.Parse(valueList[i]) - 45].GetName()}]";
                            }
                        }
                        else if (node_count == 9)
                        {
                            if ((int.Parse(valueList[i]) >= 1) && (int.Parse(valueList[i]) < 21))    //EIs
                            {
                                // With only 9 EI nodes, an EI number above 9 cannot index vEI and
                                // is shown as EI 1 with the first node's name; 15 becomes "EI 1"
                                // plus the name of vEI[0].
                                if (Device.vEI.Count > k - 1)
                                    valueList[i] = $"EI {valueList[i]} [{Device.vEI[k - 1].GetName()}]";
                                else
                                    valueList[i] = $"EI {1} [{Device.vEI[0].GetName()}]";
                            }

                            else if ((int.Parse(valueList[i]) >= 21) && (int.Parse(valueList[i]) < 45))  //PL
                            {
                                valueList[i] = $"PL {int.Parse(valueList[i]) - 20} [{Device.vPLogic[int.Parse(valueList[i]) - 21].GetName()}]";
                            }

                            else if ((int.Parse(valueList[i]) >= 45) && (int.Parse(valueList[i]) < 75))  //VI
                            {
                                valueList[i] = $"VI {int.Parse(valueList[i]) - 44} [{Device.vVI[int.Parse(valueList[i]) - 45].GetName()}]";
                            }
                        }
                        else
                        {
                            // Any other EI count shows "Disabled" for every value, whatever its
                            // number.
                            valueList[i] = "Disabled";
                        }
                    }
                    else if (Device.FileType == "4500")
                    {

                        // For "4500" the PL and VI ranges start right after the EI count: PL n is
                        // count+n and VI n is count+24+n. With 16 nodes, 17 shows "PL 1" named
                        // from vPLogic[0] and 41 shows "VI 1" named from vVI[0]. File types other
                        // than "4000" and "4500" leave the number as received.
                        int node_count = Device.vEI.Count;

                        if (node_count == 24)
                        {
                            // Any number from 1 up to the EI count is named as an EI. Only larger numbers
                            // go on to the PL and VI ranges.
                            if (k >= 1 && Device.vEI.Count > k - 1)
                                valueList[i] = $"EI {valueList[i]} [{Device.vEI[k - 1].GetName()}]";
                            else if ((int.Parse(valueList[i]) >= 25) && (int.Parse(valueList[i]) < 49))  //PL
                            {
                                valueList[i] = $"PL {int.Parse(valueList[i]) - 24} [{Device.vPLogic[int.Parse(valueList[i]) - 25].GetName()}]";
                            }

                            else if ((int.Parse(valueList[i]) >= 49) && (int.Parse(valueList[i]) < 79))  //VI
                            {
                                valueList[i] = $"VI {int.Parse(valueList[i]) - 48} [{Device.vVI[int.Parse(valueList[i]) - 49].GetName()}]";
                            }
                        }
                        else if (node_count == 16)
                        {
                            if (k >= 1 && Device.vEI.Count > k - 1)
                                valueList[i] = $"EI {valueList[i]} [{Device.vEI[k - 1].GetName()}]";
                            else if ((int.Parse(valueList[i]) >= 17) && (int.Parse(valueList[i]) < 41))  //PL
                            {
                                valueList[i] = $"PL {int.Parse(valueList[i]) - 16} [{Device.vPLogic[int.Parse(valueList[i]) - 17].GetName()}]";
                            }

                            else if ((int.Parse(valueList[i]) >= 41) && (int.Parse(valueList[i]) < 71))  //VI
                            {
                                valueList[i] = $"VI {int.Parse(valueList[i]) - 40} [{Device.vVI[int.Parse(valueList[i]) - 41].GetName()}]";
                            }
                        }
                        else if (node_count == 8)
                        {
                            if (k >= 1 && Device.vEI.Count > k - 1)
                                valueList[i] = $"EI {valueList[i]} [{Device.vEI[k - 1].GetName()}]";
                            else
                                if ((int.Parse(valueList[i]) >= 9) && (int.Parse(valueList[i]) < 33))  //PL
                            {
                                valueList[i] = $"PL {int.Parse(valueList[i]) - 8} [{Device.vPLogic[int.Parse(valueList[i]) - 9].GetName()}]";
                            }

                            else if ((int.Parse(valueList[i]) >= 33) && (int.Parse(valueList[i]) < 63))  //VI
                            {
                                valueList[i] = $"VI {int.Parse(valueList[i]) - 32} [{Device.vVI[int.Parse(valueList[i]) - 33].GetName()}]";
                            }
                        }
                        else
                        {
                            // As with "4000", an EI count other than 24, 16 or 8 shows "Disabled".
                            valueList[i] = "Disabled";
                        }
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("POLE_DEAD_PICKUP")
                  || key.EndsWith("ENAB_DURATION"))
            {
                // Rounded to one decimal and shown in seconds, so 0.26 becomes "0.3 s".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 1);
                        valueList[i] = $"{k:0.0}" + " s";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("D50_PICKUP"))
            {
                // Same one-decimal rounding, shown in amperes.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 1);
                        valueList[i] = $"{k:0.0}" + " A";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("D27_PKUP"))
            {
                // Same one-decimal rounding, shown in volts.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 1);
                        valueList[i] = $"{k:0.0}" + " V";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("I2_I1_RATIO"))
            {
                // One decimal with no unit, since the value is a ratio.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 1);
                        valueList[i] = $"{k:0.0}";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("D50N_PICKUP"))
            {
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 1);
                        valueList[i] = $"{k:0.0}" + " A";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("D50_50N_PICKUP_TIMER_C"))
            {
                // Two decimals here, unlike the other measurements, so 0.137 shows "0.14 s".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 2);
                        valueList[i] = $"{k:0.00}" + " s";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }

            // Keys in paramNoDisplayList never reach the base. A key missing from paramList, such
            // as a blank key or one built with an ActualName other than "SOTF", is given position
            // 1, the same as SOTF_ENAB.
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

        /// <summary>
        /// Positions follow call order through ++seq, so inserting a line shifts every later
        /// position by one.
        /// </summary>
        public void AddParamList()
        {
            int seq = 0;
            paramList.Add("SOTF_ENAB", ++seq);
            paramList.Add("SOTF_SELECT", ++seq);
            paramList.Add("SOTF_CLOSE_PULSE", ++seq);
            paramList.Add("SOTF_MAIN_BRK_STAT", ++seq);
            paramList.Add("SOTF_AUX_BRK_STAT", ++seq);
            paramList.Add("SOTF_POLE_DEAD_PICKUP", ++seq);
            paramList.Add("SOTF_ENAB_DURATION", ++seq);
            paramList.Add("SOTF_D50_PICKUP", ++seq);
            paramList.Add("SOTF_D50N_ENABLED", ++seq);
            paramList.Add("SOTF_D50N_PICKUP", ++seq);
            paramList.Add("SOTF_D50_50N_PICKUP_TIMER_C", ++seq);
            paramList.Add("SOTF_ZONE2_ENAB", ++seq);
            paramList.Add("SOTF_ZONE3_ENAB", ++seq);
            paramList.Add("SOTF_D27_ENAB", ++seq);
            paramList.Add("SOTF_D27_PKUP", ++seq);
            paramList.Add("SOTF_2HARM_RESTR", ++seq);
            paramList.Add("SOTF_I2_I1_RATIO", ++seq);
        }

        /// <summary>
        /// Left empty, so ParseKVP drops no SOTF line.
        /// </summary>
        public void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// All three targets are paramList keys, so renamed lines get the position and the
        /// formatting branch of their paramList name.
        /// </summary>
        public void AlterParamList()
        {
            alterParamList.Add("SOTF_D50N_ENAB", "SOTF_D50N_ENABLED");
            alterParamList.Add("SOTF_D50N_PKUP_C1", "SOTF_D50_50N_PICKUP_TIMER_C");
            alterParamList.Add("SOTF_D27_PICKUP", "SOTF_D27_PKUP");
        }
    }
}
