/*
 * Turns raw through-fault monitor key=value lines into display text and passes them to the base
 * SettingObject. ParseKVP prefixes each key with ActualName, swaps in any rename from
 * alterParamList, then picks a formatter by the key's suffix. Integer codes become labels, and
 * numbers are rounded and given units; the units for pickup and hysteresis depend on
 * Device.FileType. Each entry of a multi-entry value is formatted on its own, and an entry that
 * will not parse becomes "Invalid" and sets the inherited Invalid flag. The result goes to the
 * base class with its display sequence from paramList, unless paramNoDisplayList holds the key.
 */
using System.Globalization;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    /// <summary>
    /// Formats through-fault monitor settings; each value may hold several entries, split and
    /// rejoined by the extension methods.
    /// </summary>
    public class THRUFLT : SettingObject
    {
        /// <summary>
        /// Maps each full prefixed key to its display sequence, 1 to 10 in the order AddParamList
        /// adds them; ParseKVP gives any key missing here sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are still formatted but are never passed to the base class, so they do
        /// not show. Nothing in this class adds to it.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a prefixed key to a replacement key. ParseKVP swaps the key before choosing a
        /// formatter, so the replacement's suffix decides the format. Nothing in this class fills
        /// it.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        /// <summary>
        /// Joined with an underscore to the front of every incoming key. The paramList names only
        /// match when it is "Through Fault Monitor".
        /// </summary>
        public string ActualName = String.Empty;

        public THRUFLT(string name, string actualName, int id = 1) : base(name, id)
        {
            // The list is built before ActualName is set, which works because it uses fixed
            // prefixed names and not ActualName.
            AddParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// Runs once, from the constructor. Dictionary.Add throws on a duplicate key, so a second
        /// run on the same instance would fail.
        /// </summary>
        private void AddParamList()
        {
            // Pre-increment makes ENAB sequence 1, the same sequence ParseKVP gives keys that are
            // not listed here.
            int paramSeq = 0;
            paramList.Add("Through Fault Monitor_ENAB", ++paramSeq);
            paramList.Add("Through Fault Monitor_WHICH_CURRENT", ++paramSeq);
            paramList.Add("Through Fault Monitor_PKUP_LVL", ++paramSeq);
            paramList.Add("Through Fault Monitor_HYSTERESIS", ++paramSeq);
            paramList.Add("Through Fault Monitor_TP1", ++paramSeq);
            paramList.Add("Through Fault Monitor_TD1", ++paramSeq);
            paramList.Add("Through Fault Monitor_I2T_ALARM_LIMIT", ++paramSeq);
            paramList.Add("Through Fault Monitor_H_2ND_BLOCK", ++paramSeq);
            paramList.Add("Through Fault Monitor_TP2", ++paramSeq);
            paramList.Add("Through Fault Monitor_TD2", ++paramSeq);
            return;
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            // Only the text before the first '=' and the text between the first and second '=' are
            // used; anything after a second '=' is dropped. With no '=' the whole line is the key
            // and the value is empty.
            string[] array = kvp.Split('=');
            var key = array[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                // Example: "ENAB = 1" with ActualName "Through Fault Monitor" gives the key
                // "Through Fault Monitor_ENAB". An empty key is left without a prefix and later
                // falls through every branch.
                key = ActualName + "_" + key;
            }

            var value = (array.Count() > 1) ? array[1].Trim() : "";

            // The lookup uses the prefixed key, so alterParamList keys must include the ActualName
            // prefix.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                // Rebuilt with the trimmed value, so the base class receives the renamed key even
                // when no formatter branch matches.
                kvp = key + "=" + value;
            }

            // The suffix checks run in order, so a key ending in both TP1 and another listed
            // suffix takes the first branch only.
            if (key.EndsWith("ENAB"))
            {
                // Each entry is replaced in place in the list from SplitParamValue, so every input
                // entry keeps its position in the list handed to JoinParamValues.
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    int tmp_num = 0;
                    // int.TryParse accepts text such as "01", "+1" or " 1", but the switch
                    // compares the raw text. Those entries therefore parse, reach the default case
                    // and show as Disabled.
                    if (!int.TryParse(tmpList[i], out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        // This method only ever sets the flag to true and never clears it, so one
                        // bad entry in any key marks the object.
                        Invalid = true;
                    }
                    else
                    {
                        // Integers other than 0 and 1 fall back to Disabled rather than Invalid.
                        switch (tmpList[i])
                        {
                            case "0":
                                tmpList[i] = "Disabled";
                                break;
                            case "1":
                                tmpList[i] = "Enabled";
                                break;
                            default:
                                tmpList[i] = "Disabled";
                                break;
                        }
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                // A formatted line carries the prefixed key, while a line that matches no branch
                // and has no rename keeps the caller's original text.
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("WHICH_CURRENT"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    int tmp_num = 0;
                    // Text labels such as "HV" are not accepted as input: they fail to parse and
                    // become "Invalid".
                    if (!int.TryParse(tmpList[i], out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // 0, 1 and 2 select HV, LV and TV winding current. Any other integer shows
                        // as "Disabled".
                        switch (tmpList[i])
                        {
                            case "0":
                                tmpList[i] = "HV";
                                break;
                            case "1":
                                tmpList[i] = "LV";
                                break;
                            case "2":
                                tmpList[i] = "TV";
                                break;
                            default:
                                tmpList[i] = "Disabled";
                                break;
                        }
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("PKUP_LVL"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    // The invariant culture with AllowThousands reads "1,234.5" as 1234.5 on any
                    // machine locale, and a comma is never taken as the decimal point.
                    if (!float.TryParse(tmpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (Device.FileType == "4500")
                    {
                        // For file type "4500" the level shows in amperes: 1.234 becomes "1.23 A".
                        // For "4000" it shows in per unit.
                        tmp_num = (float)Math.Round(tmp_num, 2);
                        tmpList[i] = tmp_num.ToString("0.00") + " A";
                    }
                    else if (Device.FileType == "4000")
                    {
                        tmp_num = (float)Math.Round(tmp_num, 2);
                        // Any other file type leaves the parsed entry as its raw text, with no
                        // rounding or unit.
                        tmpList[i] = tmp_num.ToString("0.00") + " pu";
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("HYSTERESIS"))
            {
                // Parsed the same way as the pickup level. Only the "4000" branch below differs,
                // by skipping the explicit rounding.
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    if (!float.TryParse(tmpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (Device.FileType == "4500")
                    {
                        tmp_num = (float)Math.Round(tmp_num, 2);
                        tmpList[i] = tmp_num.ToString("0.00") + " A";
                    }
                    else if (Device.FileType == "4000")
                    {
                        // This branch skips rounding, but the "0.00" format still gives two
                        // decimals. For example, 0.125 shows as "0.13 pu".
                        tmpList[i] = tmp_num.ToString("0.00") + " pu";
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("TP1"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    if (!float.TryParse(tmpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Example: an entry of "0.5" becomes "0.50 s". The TP and TD times always
                        // use seconds, whatever the file type.
                        tmp_num = (float)Math.Round(tmp_num, 2);
                        tmpList[i] = tmp_num.ToString("0.00") + " s";
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("TD1"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    if (!float.TryParse(tmpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        tmp_num = (float)Math.Round(tmp_num, 2);
                        tmpList[i] = tmp_num.ToString("0.00") + " s";
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("I2T_ALARM_LIMIT"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    if (!float.TryParse(tmpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The I2T limit keeps one decimal place. For example, 12.34 shows as "12.3
                        // kA*kA*s".
                        tmp_num = (float)Math.Round(tmp_num, 1);
                        tmpList[i] = tmp_num.ToString("0.0") + " kA*kA*s";
                    }
                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("H_2ND_BLOCK"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    int tmp_num = 0;
                    if (!int.TryParse(tmpList[i], out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Any integer other than 1 shows as Disabled.
                        switch (tmpList[i])
                        {
                            case "0":
                                tmpList[i] = "Disabled";
                                break;
                            case "1":
                                tmpList[i] = "Enabled";
                                break;
                            default:
                                tmpList[i] = "Disabled";
                                break;
                        }
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("TP2"))
            {
                // TP2 and TD2 are formatted exactly like TP1 and TD1, with two decimals and
                // seconds.
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    if (!float.TryParse(tmpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        tmp_num = (float)Math.Round(tmp_num, 2);
                        tmpList[i] = tmp_num.ToString("0.00") + " s";
                    }
                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("TD2"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    if (!float.TryParse(tmpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        tmp_num = (float)Math.Round(tmp_num, 2);
                        tmpList[i] = tmp_num.ToString("0.00") + " s";
                    }
                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }

            // A key in paramNoDisplayList is dropped only after formatting, so an invalid entry
            // under it still sets the Invalid flag.
            if (!paramNoDisplayList.ContainsKey(key))
            {

                // Keys not in paramList, including unrecognised suffixes, pass through unformatted
                // at sequence 1.
                seq = (paramList.ContainsKey(key)) ? paramList[key] : 1;
                // Whatever seq the caller passed has been replaced on the line above, so the
                // caller's value never reaches the base class.
                base.ParseKVP(kvp, seq);
            }
        }
    }
}
