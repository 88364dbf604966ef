/*
 * Formats transformer overload early-warning key=value lines for display, in the same steps as the
 * through-fault formatter. ParseKVP prefixes the key with ActualName, applies any rename from
 * alterParamList, and formats each entry of the value by the key's suffix. Temperatures get one
 * decimal and °C, and the loss-of-life limit gets days. The enable flag becomes Enabled or
 * Disabled, and any entry that will not parse shows as Invalid and sets the Invalid flag. Lines
 * then go to the base class with a sequence from paramList, unless paramNoDisplayList holds the
 * key.
 */
using System.Globalization;
using AlveTro.ExtensionMethods;
using System.Xml;

namespace AlveTro.Library
{
    /// <summary>
    /// Formats transformer overload early-warning settings: an enable flag, two temperature
    /// thresholds and a loss-of-life limit in days.
    /// </summary>
    public class TOEWS : SettingObject
    {
        /// <summary>
        /// Display sequence for each full key, 1 to 4 in the order AddParamList adds them; unknown
        /// keys get 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public string ActualName = String.Empty;

        public TOEWS(string name, string actualName, int id = 1) : base(name, id)
        {
            // The entries are fixed names with the TOEWS prefix, so they match only when
            // ActualName is "TOEWS".
            AddParamList();
            ActualName = actualName;
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] array = kvp.Split('=');
            var key = array[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                key = ActualName + "_" + key;
            }

            var value = (array.Count() > 1) ? array[1].Trim() : "";

            // Keys here must carry the prefix, and the replacement's suffix picks the branch
            // below.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + value;
            }

            // None of the four suffixes ends with another, so the order of these checks does not
            // change which branch runs.
            if (key.EndsWith("ENABLED"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    int tmp_num = 0;
                    // As with the through-fault flags, text such as "01" parses but misses the
                    // switch and shows as Disabled.
                    if (!int.TryParse(tmpList[i], out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Integers other than 0 and 1 fall back to Disabled.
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
            else if (key.EndsWith("THSTRIPSETTING"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    // Invariant-culture parsing accepts a '.' decimal point and ',' group
                    // separators on every machine.
                    if (!float.TryParse(tmpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The temperatures are rounded to one decimal place. For example, 98.25
                        // shows as "98.2 °C" or "98.3 °C", depending on how the float is stored.
                        tmp_num = (float)Math.Round(tmp_num, 1);
                        // The "0.0" format keeps a trailing zero, so 75 shows as "75.0 °C". The
                        // output uses the current culture's decimal separator even though input is
                        // read with the invariant culture.
                        tmpList[i] = tmp_num.ToString("0.0") + " °C"; // Unicode Value for °C

                    }
                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("THSTOSTARTCALCLOL"))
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
                        // Same rounding and unit as the trip threshold above.
                        tmp_num = (float)Math.Round(tmp_num, 1);
                        tmpList[i] = tmp_num.ToString("0.0") + " °C"; // Unicode Value for °C

                    }
                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("LOLTRIPSETTING"))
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
                        // Example: 12.34 rounds to 12.3 and shows as "12.3 days".
                        tmp_num = (float)Math.Round(tmp_num, 1);
                        // Without a format string, whole numbers lose the decimal. For example, 30
                        // shows as "30 days", not "30.0 days".
                        tmpList[i] = tmp_num.ToString() + " days";

                    }
                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }



            // Keys in paramNoDisplayList are formatted but not passed on. This class never fills
            // the list.
            if (!paramNoDisplayList.ContainsKey(key))
            {

                seq = (paramList.ContainsKey(key)) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Adds nothing of its own, so the XML is exactly what SettingObject.FormatXml writes.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// The order of adding sets the display sequence that ParseKVP looks up.
        /// </summary>
        public void AddParamList()
        {
            // The constructor already calls this, so calling it again throws ArgumentException,
            // because Dictionary.Add rejects keys that are already present.
            int paramSeq = 0;
            paramList.Add("TOEWS_ENABLED", ++paramSeq);
            paramList.Add("TOEWS_THSTRIPSETTING", ++paramSeq);
            paramList.Add("TOEWS_THSTOSTARTCALCLOL", ++paramSeq);
            paramList.Add("TOEWS_LOLTRIPSETTING", ++paramSeq);
        }

        public void ParamNoDisplayList()
        {

        }

        public void AlterParamList()
        {
        }
    }
}
