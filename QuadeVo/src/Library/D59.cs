/*
 * Formats raw key=value settings of the D59 element for display and forwards them to the
 * SettingObject base in a fixed order. ParseKVP prefixes each key with the element name and
 * optionally renames it through alterParamList. It then chooses a formatter by suffix: ENAB as
 * Enabled/Disabled, GATESWITCH as OR/AND, PICKUP as volts with one decimal, and TP as seconds with
 * two. paramList, filled by the constructor, supplies the sequence number passed to the base.
 * Failed parses write "Invalid" and set the inherited Invalid flag.
 */
using QuadeVo.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace QuadeVo.Library
{
    public class D59 : SettingObject
    {
        /// <summary>
        /// Maps each prefixed key to its 1-based display position; unknown keys fall back to 1 in
        /// ParseKVP.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys present here are parsed but not forwarded to the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a prefixed key to a replacement key. The lookup happens before formatting, so the
        /// replacement's suffix picks the formatter and its paramList entry gives the sequence.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        private string ActualName = string.Empty;

        public D59(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// Numbers 16 keys, four per group (ENAB, GATESWITCH, PICKUP, TP), in the order 1_MAIN,
        /// 1_AUX, 2_MAIN, 2_AUX. So D59_2_MAIN_PICKUP maps to 11 and D59_1_AUX_TP to 8.
        /// </summary>
        private void AddParamList()
        {
            int seq = 0;

            paramList.Add("D59_1_MAIN_ENAB", ++seq);
            paramList.Add("D59_1_MAIN_GATESWITCH", ++seq);
            paramList.Add("D59_1_MAIN_PICKUP", ++seq);
            paramList.Add("D59_1_MAIN_TP", ++seq);

            paramList.Add("D59_1_AUX_ENAB", ++seq);
            paramList.Add("D59_1_AUX_GATESWITCH", ++seq);
            paramList.Add("D59_1_AUX_PICKUP", ++seq);
            paramList.Add("D59_1_AUX_TP", ++seq);

            paramList.Add("D59_2_MAIN_ENAB", ++seq);
            paramList.Add("D59_2_MAIN_GATESWITCH", ++seq);
            paramList.Add("D59_2_MAIN_PICKUP", ++seq);
            paramList.Add("D59_2_MAIN_TP", ++seq);

            paramList.Add("D59_2_AUX_ENAB", ++seq);
            paramList.Add("D59_2_AUX_GATESWITCH", ++seq);
            paramList.Add("D59_2_AUX_PICKUP", ++seq);
            paramList.Add("D59_2_AUX_TP", ++seq);
        }

        private void AlterParamList()
        {
        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // The key is the text before the first '=', and the value is the text between the
            // first and second '='. A line with no '=' gives an empty value, and an empty key is
            // left unprefixed.
            string[] sDescription = kvp.Split('=');
            string key = sDescription[0].Trim();
            if (!string.IsNullOrEmpty(key))
                key = name + "_" + key;
            string value = sDescription.Count() > 1 ? sDescription[1].Trim() : "";

            // A renamed key rebuilds kvp from the new key and the trimmed value, so a key matching
            // no suffix below is still forwarded under its new name. Without a rename, an
            // unmatched key is forwarded as the original, unprefixed line.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + value;
            }

            if (key.EndsWith("ENAB"))
            {
                List<string> values = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < values.Count; i++)
                {
                    int x;
                    if (!int.TryParse(values[i], out x))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Tests the text rather than x. Any other integer text, such as "2" or
                        // "01", shows as Enabled here, the opposite default from D50LS.
                        switch (values[i])
                        {
                            case "0":
                                values[i] = "Disabled";
                                break;
                            case "1":
                                values[i] = "Enabled";
                                break;
                            default:
                                values[i] = "Enabled";
                                break;
                        }
                    }
                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            else if (key.EndsWith("GATESWITCH"))
            {
                List<string> values = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < values.Count; i++)
                {
                    int x;
                    if (!int.TryParse(values[i], out x))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // "0" gives OR; "1" and every other integer text give AND.
                        switch (values[i])
                        {
                            case "0":
                                values[i] = "OR";
                                break;
                            case "1":
                                values[i] = "AND";
                                break;
                            default:
                                values[i] = "AND";
                                break;
                        }
                    }
                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            else if (key.EndsWith("PICKUP"))
            {
                List<string> values = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < values.Count; i++)
                {
                    float x;
                    // Parses with the current thread culture, and the output separator also
                    // follows it. For example, 57.74 rounds to one decimal and shows as "57.7 V".
                    if (!float.TryParse(values[i], out x))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        x = (float)Math.Round(x, 1);

                        values[i] = x.ToString("0.0") + " V";
                    }

                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            else if (key.EndsWith("TP"))
            {
                List<string> values = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < values.Count; i++)
                {
                    float x;
                    // Uses the invariant culture with thousands separators allowed, so "1,000.25"
                    // becomes "1000.25 s". Rounding is half-to-even on the widened double.
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        x = (float)Math.Round(x, 2);

                        values[i] = x.ToString("0.00") + " s";
                    }

                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            // The caller's seq is overwritten. For example, name "D59" with "1_AUX_TP=0.1"
            // forwards "D59_1_AUX_TP=0.10 s" with seq 8.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
