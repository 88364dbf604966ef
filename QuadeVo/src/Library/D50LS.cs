/*
 * Turns raw key=value setting lines for the D50LS element into display text and passes them to the
 * SettingObject base with a display order. The constructor fills paramList with a fixed order of
 * keys. ParseKVP prefixes each incoming key with the element name and picks a formatter by the
 * key's suffix (ENAB, TP or PICKUP). It rewrites every part of the value and forwards the new line
 * with the sequence number looked up in paramList. A part that fails to parse becomes "Invalid"
 * and sets the inherited Invalid flag.
 */
using QuadeVo.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace QuadeVo.Library
{
    public class D50LS : SettingObject
    {
        /// <summary>
        /// Maps each prefixed key to its 1-based display position, which ParseKVP passes to the
        /// base as seq.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys present here are parsed by ParseKVP but not forwarded to the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private string ActualName = string.Empty;

        public D50LS(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// Numbers 24 keys in groups of three (ENAB, PICKUP, TP): first I1 to I4, then SUM1 to
        /// SUM4. So D50LS_I2_PICKUP is 5 and D50LS_SUM2_TP is 18. Dictionary.Add throws
        /// ArgumentException if this runs twice on the same instance.
        /// </summary>
        public void AddParamList()
        {
            int seq = 0;

            paramList.Add("D50LS_I1_ENAB", ++seq);
            paramList.Add("D50LS_I1_PICKUP", ++seq);
            paramList.Add("D50LS_I1_TP", ++seq);
            paramList.Add("D50LS_I2_ENAB", ++seq);
            paramList.Add("D50LS_I2_PICKUP", ++seq);
            paramList.Add("D50LS_I2_TP", ++seq);
            paramList.Add("D50LS_I3_ENAB", ++seq);
            paramList.Add("D50LS_I3_PICKUP", ++seq);
            paramList.Add("D50LS_I3_TP", ++seq);
            paramList.Add("D50LS_I4_ENAB", ++seq);
            paramList.Add("D50LS_I4_PICKUP", ++seq);
            paramList.Add("D50LS_I4_TP", ++seq);
            paramList.Add("D50LS_SUM1_ENAB", ++seq);
            paramList.Add("D50LS_SUM1_PICKUP", ++seq);
            paramList.Add("D50LS_SUM1_TP", ++seq);
            paramList.Add("D50LS_SUM2_ENAB", ++seq);
            paramList.Add("D50LS_SUM2_PICKUP", ++seq);
            paramList.Add("D50LS_SUM2_TP", ++seq);
            paramList.Add("D50LS_SUM3_ENAB", ++seq);
            paramList.Add("D50LS_SUM3_PICKUP", ++seq);
            paramList.Add("D50LS_SUM3_TP", ++seq);
            paramList.Add("D50LS_SUM4_ENAB", ++seq);
            paramList.Add("D50LS_SUM4_PICKUP", ++seq);
            paramList.Add("D50LS_SUM4_TP", ++seq);
        }

        public void ParamNoDisplayList()
        {
        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // The key is the text before the first '=', and the value is only the text between the
            // first and second '='. A line with no '=' gets an empty value. An empty key stays
            // unprefixed, matches no suffix and is forwarded with sequence 1.
            string[] sDescription = kvp.Split('=');
            string key = sDescription[0].Trim();
            if (!string.IsNullOrEmpty(key))
                key = name + "_" + key;
            string value = sDescription.Count() > 1 ? sDescription[1].Trim() : "";

            // A key that matches no suffix below is forwarded as the original kvp text, without
            // the name prefix.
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
                        // The switch tests the text, not the parsed x. Any integer text other than
                        // exactly "0" or "1", such as "2" or "01", falls to the default and shows
                        // as Disabled.
                        switch (values[i])
                        {
                            case "0":
                                values[i] = "Disabled";
                                break;
                            case "1":
                                values[i] = "Enabled";
                                break;
                            default:
                                values[i] = "Disabled";
                                break;
                        }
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
                    // Uses the invariant culture with thousands separators allowed, so "1,500.5"
                    // parses to 1500.5 and shows as "1500.50 s".
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Math.Round on the widened double rounds half to even. ToString without a
                        // provider uses the current culture's decimal separator in the output.
                        x = (float)Math.Round(x, 2);

                        values[i] = x.ToString("0.00") + " s";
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
                    // Parsed with the current thread culture, unlike the TP branch, so the
                    // accepted decimal separator depends on machine settings. For example, 2.5
                    // shows as "2.50 A".
                    if (!float.TryParse(values[i], out x))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        x = (float)Math.Round(x, 2);

                        values[i] = x.ToString("0.00") + " A";
                    }

                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            // The caller's seq is always replaced here. For example, name "D50LS" with
            // "I1_PICKUP=2.5" forwards "D50LS_I1_PICKUP=2.50 A" with seq 2, and unknown keys get
            // 1.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        /// <summary>
        /// Adds nothing beyond the base XML output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
