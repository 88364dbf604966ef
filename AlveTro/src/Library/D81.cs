/*
 * Turns raw key=value setting lines for the D81 element into display text and hands each one to
 * the SettingObject base with a display position. ParseKVP prefixes the key with the element name
 * and renames MAIN stage keys through alterParamList. It then formats by suffix: enable codes
 * become mode names, delays become seconds and pickup levels get Hz or Hz/s. The pickup-level
 * format reads enVal, which the most recent ENAB line filled, so a stage's ENAB line must be
 * parsed before its PKUP_LVL line for its codes to apply. An item that fails to parse becomes
 * "Invalid" and sets the inherited Invalid flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    public class D81 : SettingObject
    {
        /// <summary>
        /// Maps each full key to a display position from 1 to 24, three keys per stage, MAIN 1 to 4
        /// first and then AUX 1 to 4. ParseKVP passes this position to the base as seq.
        /// </summary>
        public Dictionary<string, int> paramList = new();
        /// <summary>
        /// Keys found here are dropped by ParseKVP instead of going to the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new();
        /// <summary>
        /// Renames a full key before the suffix test. Only MAIN stage keys are listed, so AUX keys
        /// keep their names.
        /// </summary>
        public Dictionary<string,string> alterParamList = new();

        public string ActualName = string.Empty;

        /// <summary>
        /// Enable codes in parse order, used by the next PKUP_LVL line to pick units. The list is
        /// cleared at each ENAB line, so it holds only the latest stage's codes, and the per-index
        /// match below applies only while its count equals the value count.
        /// </summary>
        private List<string> enVal = new List<string>();
        public D81(string name, string actualName, int id = 1) : base(name, id)
        { 
            // Each table is filled with Dictionary.Add, which throws on a duplicate key, so each
            // fill method must run only once per instance.
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();

            ActualName = actualName;
        }
        #region Overrides
        /// <summary>
        /// Example: Name "D81" and the lines "MAIN_1_ENAB=2" then "MAIN_1_PKUP_LVL=0.5". The first
        /// becomes D81_1_ENAB=Rate of Change and leaves enVal holding "2". The second has one value
        /// matching one code, so it becomes D81_1_PKUP_LVL=0.5 Hz/s.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // The key is the text before the first '=' and the value is the text between the first
            // and second '='. Anything after a second '=' is dropped.
            string[] v = kvp.Split('=');
            string k = v[0].Trim();
            // An empty key is left without a prefix and is forwarded as given at position 1.
            if (!string.IsNullOrEmpty(k))
            {
                k = Name + "_" + k;
            }
            string vv = v.Count() > 1 ? v[1].Trim() : "";
            // Renaming also rebuilds kvp, so the new key reaches the base even when no formatter
            // matches.
            if (alterParamList.ContainsKey(k))
            {
                k = alterParamList[k];
                kvp = k + "=" + vv;
            }
            if (k.EndsWith("ENAB"))
            {
                List<string> val = vv.SplitParamValue();
                // Because enVal is cleared before the loop, an ENAB line whose items all fail to
                // parse leaves it empty. A later PKUP_LVL line with any items then takes the
                // count-mismatch path.
                enVal.Clear();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!int.TryParse(val[i], out int l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only items that parse are recorded, so one bad item makes enVal shorter
                        // than the value list and turns off the per-item match for the next pickup
                        // level.
                        enVal.Add(val[i].Trim());
                        // The switch reads the untrimmed item, and any integer other than exactly
                        // 0, 1 or 2, such as 3, shows as Disabled.
                        switch (val[i])
                        {
                            case "0":
                                val[i] = "Disabled"; break;
                            case "1": val[i] = "Fixed Level"; break;
                            case "2": val[i] = "Rate of Change"; break;
                            default: val[i] = "Disabled"; break;
                        }
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("PKUP_LVL"))//pickup lvl val: #.##
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Codes are used only when there is one per value, and they are paired by
                        // index, so the second level uses the second code.
                        if (enVal.Count == val.Count)
                        {
                            switch (enVal[i])
                            {
                                // Code 0 guesses the unit from the number. A value strictly
                                // between 50 and 70 is a frequency, so 59.5 gives "59.500 Hz". A
                                // magnitude from 0.1 to 10 is a rate, so -2.25 gives "-2.2 Hz/s"
                                // after round-half-to-even. Anything else, such as 45, keeps its
                                // text with no unit.
                                case "0":
                                    {
                                        var checker = 0f;
                                        // checker parses the same text as l, so both hold the same
                                        // number.
                                        if (float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out checker) && (checker > 50 && checker < 70))
                                        {
                                            l = (float)Math.Round(l, 3);
                                            val[i] = l.ToString("0.000") + " Hz"; 
                                        }
                                        else
                                        {
                                            var mvTest = 0f;
                                            if (float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out mvTest) && ((mvTest >= 0.1 && mvTest <= 10) || (mvTest >= -10 && mvTest <= -0.1)))
                                            {
                                                l = (float)Math.Round(l, 1);
                                                val[i] = l.ToString("0.0") + " Hz/s";
                                            }
                                        }
                                        break; 
                                    }
                                // Fixed Level always shows Hz with three decimals, whatever the
                                // number, so 45 gives "45.000 Hz".
                                case "1":
                                    {
                                        l = (float)Math.Round(l, 3);
                                        val[i] = l.ToString("0.000") + " Hz"; break;
                                    }
                                // Rate of Change always shows Hz/s with one decimal, so 0.25 gives
                                // "0.2 Hz/s" because halves round to even.
                                case "2":
                                    {
                                        l = (float)Math.Round(l, 1);
                                        val[i] = l.ToString("0.0") + " Hz/s"; break;
                                    }
                                // Codes other than 0, 1 or 2 use the same range guess as code 0.
                                default:
                                    {
                                        var checker = 0f;
                                        if (float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out checker) && (checker > 50 && checker < 70))
                                        {
                                            l = (float)Math.Round(l, 3);
                                            val[i] = l.ToString("0.000") + " Hz";
                                        }
                                        else
                                        {
                                            var mvTest = 0f;
                                            if (float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out mvTest) && ((mvTest >= 0.1 && mvTest <=10) || (mvTest >= -10 && mvTest <= -0.1)))
                                            {
                                                l = (float)Math.Round(l, 1);
                                                val[i] = l.ToString("0.0") + " Hz/s";
                                            }
                                        }

                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Without one code per value, every level uses the range guess. Values
                            // outside both ranges, such as 10.05 or 0, keep their text.
                            var checker = 0f;
                            if (float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out checker) && (checker > 50 && checker < 70))
                            {
                                l = (float)Math.Round(l, 3);
                                val[i] = l.ToString("0.000") + " Hz";
                            }
                            else if (float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out checker))
                            {
                                if ((checker >= 0.1 && checker <= 10) || (checker >= -10 && checker <= -0.1))
                                {
                                    l = (float)Math.Round(l, 1);
                                    val[i] = l.ToString("0.0") + " Hz/s";
                                }
                            }
                        }


                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("PKUP_DLY"))//pickup dly val: #.##s
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Delays keep two decimals in seconds. 0.125 rounds half to even and gives
                        // "0.12 s", and the separator follows the current culture.
                        l = (float)Math.Round(l, 2);
                        val[i] = l.ToString("0.00") + " s";
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }


            #region others

            // Keys in paramNoDisplayList stop here. All other keys go to the base, and every key
            // missing from paramList shares position 1.
            if (!paramNoDisplayList.ContainsKey(k))
            {
                seq = paramList.ContainsKey(k) ? paramList[k] : 1;
                base.ParseKVP(kvp, seq);
            }
            #endregion
        }
        public override void FormatXml(XmlElement e)
        {
            // Adds no formatting of its own; the XML comes from the base.
            base.FormatXml(e);
        }

        #endregion

        #region function
        /// <summary>
        /// Numbers the keys 1 to 24 in the order they are added. Inserting a key shifts every later
        /// position.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("D81_MAIN_1_ENAB", i += 1);
            paramList.Add("D81_MAIN_1_PKUP_LVL", i += 1);
            paramList.Add("D81_MAIN_1_PKUP_DLY", i += 1);
            paramList.Add("D81_MAIN_2_ENAB", i += 1);
            paramList.Add("D81_MAIN_2_PKUP_LVL", i += 1);
            paramList.Add("D81_MAIN_2_PKUP_DLY", i += 1);
            paramList.Add("D81_MAIN_3_ENAB", i += 1);
            paramList.Add("D81_MAIN_3_PKUP_LVL", i += 1);
            paramList.Add("D81_MAIN_3_PKUP_DLY", i += 1);
            paramList.Add("D81_MAIN_4_ENAB", i += 1);
            paramList.Add("D81_MAIN_4_PKUP_LVL", i += 1);
            paramList.Add("D81_MAIN_4_PKUP_DLY", i += 1);
            paramList.Add("D81_AUX_1_ENAB", i += 1);
            paramList.Add("D81_AUX_1_PKUP_LVL", i += 1);
            paramList.Add("D81_AUX_1_PKUP_DLY", i += 1);
            paramList.Add("D81_AUX_2_ENAB", i += 1);
            paramList.Add("D81_AUX_2_PKUP_LVL", i += 1);
            paramList.Add("D81_AUX_2_PKUP_DLY", i += 1);
            paramList.Add("D81_AUX_3_ENAB", i += 1);
            paramList.Add("D81_AUX_3_PKUP_LVL", i += 1);
            paramList.Add("D81_AUX_3_PKUP_DLY", i += 1);
            paramList.Add("D81_AUX_4_ENAB", i += 1);
            paramList.Add("D81_AUX_4_PKUP_LVL", i += 1);
            paramList.Add("D81_AUX_4_PKUP_DLY", i += 1);

            return;
        }

        public void ParamNoDisplayList()
        {

            return;
        }

        public void AlterParamList()
        {
            // Drops MAIN from the MAIN stage keys. The new keys keep their ENAB, PKUP_LVL and
            // PKUP_DLY suffixes, so the same formatters still match them.
            alterParamList.Add("D81_MAIN_1_ENAB", "D81_1_ENAB");
            alterParamList.Add("D81_MAIN_1_PKUP_LVL", "D81_1_PKUP_LVL");
            alterParamList.Add("D81_MAIN_1_PKUP_DLY", "D81_1_PKUP_DLY");
            alterParamList.Add("D81_MAIN_2_ENAB", "D81_2_ENAB");
            alterParamList.Add("D81_MAIN_2_PKUP_LVL", "D81_2_PKUP_LVL");
            alterParamList.Add("D81_MAIN_2_PKUP_DLY", "D81_2_PKUP_DLY");
            alterParamList.Add("D81_MAIN_3_ENAB", "D81_3_ENAB");
            alterParamList.Add("D81_MAIN_3_PKUP_LVL", "D81_3_PKUP_LVL");
            alterParamList.Add("D81_MAIN_3_PKUP_DLY", "D81_3_PKUP_DLY");
            alterParamList.Add("D81_MAIN_4_ENAB", "D81_4_ENAB");
            alterParamList.Add("D81_MAIN_4_PKUP_LVL", "D81_4_PKUP_LVL");
            alterParamList.Add("D81_MAIN_4_PKUP_DLY", "D81_4_PKUP_DLY");

            return;
        }
        #endregion

    }
}
