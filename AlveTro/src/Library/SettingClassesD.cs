/*
 * Converts raw key=value setting lines for two protection elements into labelled display lines,
 * and passes each line with a display order to the SettingObject base. For every line, ParseKVP
 * splits at '=' and prefixes the key with the element name. It then picks a formatting branch by
 * the key's ending, converts each value from SplitParamValue in place and rejoins them with
 * JoinParamValues. A value that fails to parse becomes "Invalid" and sets the object's Invalid
 * flag, which nothing here resets. Device.FileType chooses units and input-code ranges, and
 * Device.vEI and Device.vPLogic supply the names shown for breaker status inputs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    /// <summary>
    /// Overcurrent element settings for the HV, LV and TV sides. Raw values are turned into display
    /// text with units, curve names and on/off labels.
    /// </summary>
    public class D5051 : SettingObject
    {
        /// <summary>
        /// Maps each full prefixed key to its display order. ParseKVP reads it after formatting to
        /// pick the seq passed to the base, so it must be filled before the first ParseKVP call.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Only membership matters here: ParseKVP checks ContainsKey and never reads the stored
        /// number. A key listed here is formatted or left as is, but it is never handed to the base
        /// class, so it is never displayed.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        private string ActualName = string.Empty;

        /// <summary>
        /// Both dictionaries are filled here, before any ParseKVP call can look them up.
        /// Dictionary.Add throws on a repeated key, so each name may appear only once in the lists.
        /// </summary>
        public D5051(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            AddParamList();
            ParamNoDisplayList();
        }

        /// <summary>
        /// The number given to each key is its display order. The HV, LV and TV groups follow each
        /// other in that order, then the adaptive settings, numbered 1 to 35.
        /// </summary>
        private void AddParamList()
        {
            // Pre-increment makes the first key 1, not 0. Each side has 11 keys, so the HV keys
            // take 1..11.
            int i = 0;
            paramList.Add("D50_51HV_D50_ENAB", ++i);
            paramList.Add("D50_51HV_D50_PKUP_LVL", ++i);
            paramList.Add("D50_51HV_D50_PKUP_DLY", ++i);
            paramList.Add("D50_51HV_D51_ENAB", ++i);
            paramList.Add("D50_51HV_D51_PKUP_LVL", ++i);
            paramList.Add("D50_51HV_CURVE", ++i);
            paramList.Add("D50_51HV_TMS", ++i);
            paramList.Add("D50_51HV_A", ++i);
            paramList.Add("D50_51HV_B", ++i);
            paramList.Add("D50_51HV_P", ++i);
            paramList.Add("D50_51HV_TR", ++i);

            // The LV group continues the same counter, so its first key gets 12 and its last gets
            // 22.
            paramList.Add("D50_51LV_D50_ENAB", ++i);
            paramList.Add("D50_51LV_D50_PKUP_LVL", ++i);
            paramList.Add("D50_51LV_D50_PKUP_DLY", ++i);
            paramList.Add("D50_51LV_D51_ENAB", ++i);
            paramList.Add("D50_51LV_D51_PKUP_LVL", ++i);
            paramList.Add("D50_51LV_CURVE", ++i);
            paramList.Add("D50_51LV_TMS", ++i);
            paramList.Add("D50_51LV_A", ++i);
            paramList.Add("D50_51LV_B", ++i);
            paramList.Add("D50_51LV_P", ++i);
            paramList.Add("D50_51LV_TR", ++i);

            // The TV group gets 23..33, and the two adaptive keys below get 34 and 35.
            paramList.Add("D50_51TV_D50_ENAB", ++i);
            paramList.Add("D50_51TV_D50_PKUP_LVL", ++i);
            paramList.Add("D50_51TV_D50_PKUP_DLY", ++i);
            paramList.Add("D50_51TV_D51_ENAB", ++i);
            paramList.Add("D50_51TV_D51_PKUP_LVL", ++i);
            paramList.Add("D50_51TV_CURVE", ++i);
            paramList.Add("D50_51TV_TMS", ++i);
            paramList.Add("D50_51TV_A", ++i);
            paramList.Add("D50_51TV_B", ++i);
            paramList.Add("D50_51TV_P", ++i);
            paramList.Add("D50_51TV_TR", ++i);

            paramList.Add("D51ADP_ENABLED", ++i);
            paramList.Add("D51ADP_MNLOL", ++i);
        }

        /// <summary>
        /// None of these INPUT_TYPE keys ends with a suffix tested in ParseKVP. Their kvp therefore
        /// stays unchanged, and because they are listed here, it is never forwarded.
        /// </summary>
        private void ParamNoDisplayList()
        {
            int i = 0;
            paramNoDisplayList.Add("D50_51HV_INPUT_TYPE", ++i);
            paramNoDisplayList.Add("D50_51LV_INPUT_TYPE", ++i);
            paramNoDisplayList.Add("D50_51TV_INPUT_TYPE", ++i);
        }

        /// <summary>
        /// Branches are tested in the order written, and the first matching suffix wins. For
        /// example, "D50_51HV_D50_PKUP_LVL" is caught by the D50_PKUP_LVL test before the
        /// D51_PKUP_LVL one. A key that matches no branch keeps its original kvp text, unprefixed
        /// and untrimmed, and that text is what the base receives.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // Only the first two parts after the split are used. Any text after a second '=' is
            // dropped from the value.
            string[] splitKvp = kvp.Split(new char[] { '=' }, StringSplitOptions.None);

            // The key is prefixed with the element name, so "D50_ENAB" under "D50_51HV" becomes
            // "D50_51HV_D50_ENAB", the form used in paramList. An empty key stays empty and gets
            // no prefix.
            string PARAM = splitKvp[0].Trim();
            // String.Split always returns at least one element, so splitKvp[0] exists even when
            // the line has no '='. A null kvp, however, throws at the Split call.
            if (!string.IsNullOrEmpty(PARAM))
            {
                PARAM = name + "_" + PARAM;
            }

            // A line with no '=' gets an empty value. Each branch then formats whatever
            // SplitParamValue returns for "".
            string PARAM_VALUE = splitKvp.Count() > 1 ? splitKvp[1].Trim() : "";

            //-------------------------------------------------------
            // Detection Element
            //-------------------------------------------------------
            if (PARAM.EndsWith("D50_ENAB")) //D50_51HV_D50_ENAB
            {
                // SplitParamValue breaks the value into separate items. Each item is replaced in
                // place by its display text, and JoinParamValues turns the list back into one
                // string.
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    int param_val = 0;
                    // Each value in a multi-value setting is checked on its own. One bad value
                    // marks only that item "Invalid", but it sets the object-wide Invalid flag.
                    if (!int.TryParse(param_vals[i], out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch tests the raw text, not the parsed number. So "01" or "+1"
                        // parse as integers but fall to the default branch, which also shows
                        // "Enabled". Only the exact text "0" shows "Disabled".
                        switch (param_vals[i])
                        {
                            case "0": { param_vals[i] = "Disabled"; } break;
                            case "1": { param_vals[i] = "Enabled"; } break;
                            default: { param_vals[i] = "Enabled"; } break;
                        }
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                // The rebuilt line uses the prefixed key and trimmed values, so the base sees
                // "D50_51HV_D50_ENAB=Enabled" rather than the raw input.
                kvp = PARAM + "=" + param_val_result;

            }
            else if (PARAM.EndsWith("D50_PKUP_LVL")) //D50_51HV_D50_PKUP_LVL
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    // Parsing uses the invariant culture, so '.' is always the decimal mark and
                    // ',' is a group separator. "1,250.5" parses as 1250.5 on any machine.
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (Device.FileType == "4500")
                    {
                        // The value is rounded before formatting, so 1.005 read as a float shows
                        // as "1.00 A" or "1.01 A" depending on its binary value. "0.00" always
                        // shows two decimals.
                        param_val = (float)Math.Round(param_val, 2);
                        // The "0.00" pattern pads to two places, so 2 becomes "2.00 A". The
                        // decimal mark in the output comes from the current culture, not the
                        // invariant culture used for parsing.
                        param_vals[i] = param_val.ToString("0.00") + " A";
                    }
                    else if (Device.FileType == "4000")
                    {
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00") + " pu";
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("D50_PKUP_DLY")) //D50_51HV_D50_PKUP_DLY
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Math.Round on the value converted to double rounds exact midpoints to
                        // even. 0.125 shows as "0.12 s", while 0.375 shows as "0.38 s".
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00") + " s";
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("D51_ENAB")) //D50_51HV_D51_ENAB
            {
                // Keys like "D50_51HV_D51_ENAB" do not end with "D50_ENAB", so they fall through
                // the first test and are caught here.
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    // This flag is parsed as a float, so a value like "1.5" is accepted and shown
                    // as "Enabled". The other enable flags use int.TryParse.
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch compares text, so a float-valid "1.0" or "0.0" falls to the
                        // default branch. Both show "Enabled", and only the exact text "0" shows
                        // "Disabled".
                        switch (param_vals[i])
                        {
                            case "0": { param_vals[i] = "Disabled"; } break;
                            case "1": { param_vals[i] = "Enabled"; } break;
                            default: { param_vals[i] = "Enabled"; } break;
                        }
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("D51_PKUP_LVL")) //D50_51HV_D51_PKUP_LVL
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (Device.FileType == "4500")
                    {
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00") + " A";
                    }
                    else if (Device.FileType == "4000")
                    {
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00") + " pu";
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("CURVE")) //D50_51HV_CURVE
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    int param_val = 0;
                    // The curve code must be an integer. Text such as "2.0" fails here and becomes
                    // "Invalid", even though it would pass the float parse used by the D51 enable
                    // flag.
                    if (!int.TryParse(param_vals[i], out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Any curve code outside 0..6 is shown as the default curve name rather
                        // than being flagged Invalid.
                        switch (param_vals[i])
                        {
                            // Codes 0..2 map to the three IEC curves and 3..5 to the three IEEE
                            // curves. Because the default is the same name as code 0, "0" and "9"
                            // display identically.
                            case "0": { param_vals[i] = "IEC Standard Inverse"; } break;
                            case "1": { param_vals[i] = "IEC Very Inverse"; } break;
                            case "2": { param_vals[i] = "IEC Extremely Inverse"; } break;
                            case "3": { param_vals[i] = "IEEE Moderately Inverse"; } break;
                            case "4": { param_vals[i] = "IEEE Very Inverse"; } break;
                            case "5": { param_vals[i] = "IEEE Extremely Inverse"; } break;
                            case "6": { param_vals[i] = "User Defined"; } break;
                            default: { param_vals[i] = "IEC Standard Inverse"; } break;
                        }
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }
            else if (PARAM.EndsWith("TMS")) //D50_51HV_TMS
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // TMS is shown with two decimals and no unit. For example, 0.1 shows as
                        // "0.10".
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00");
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }


            else if (PARAM.EndsWith("A")) //D50_51HV_A
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Curve constant A keeps four decimals. For example, 0.14 shows as
                        // "0.1400" and 13.5 as "13.5000".
                        param_val = (float)Math.Round(param_val, 4);
                        param_vals[i] = param_val.ToString("0.0000");
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("B")) //D50_51HV_B
            {
                // Any key ending in "B" that no earlier test caught lands here. A new key with
                // that ending would be formatted as this constant.
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // B uses the same four-decimal rule as A. For example, 0.0 shows as
                        // "0.0000".
                        param_val = (float)Math.Round(param_val, 4);
                        param_vals[i] = param_val.ToString("0.0000");
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("P")) //D50_51HV_P
            {
                // A key ending in "P" reaches this branch only because none of the earlier
                // suffixes matched it. This includes "D50_PKUP_DLY", which ends in "Y".
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // P shows two decimals. For example, 0.02 stays "0.02" and 1 becomes
                        // "1.00".
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00");
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("TR")) //D50_51HV_TR
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // TR also uses two decimals with no unit. For example, 12.345 shows as
                        // "12.35" or "12.34" depending on its binary float value.
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00");
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("ENABLED")) //D51ADP_ENABLED
            {
                // "D51ADP_ENABLED" ends with "ENABLED" but not with "_ENAB", so neither earlier
                // enable test catches it. It gets the same integer check and text mapping as the
                // D50 enable flag.
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    int param_val = 0;
                    if (!int.TryParse(param_vals[i], out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (param_vals[i])
                        {
                            case "0": { param_vals[i] = "Disabled"; } break;
                            case "1": { param_vals[i] = "Enabled"; } break;
                            default: { param_vals[i] = "Enabled"; } break;
                        }
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("MNLOL")) //D51ADP_MNLOL
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // This setting is rounded to one decimal, with exact midpoints going to
                        // even. 2.25 shows as "2.2".
                        param_val = (float)Math.Round(param_val, 1);
                        param_vals[i] = param_val.ToString("0.0");
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }


            //-------------------------------------------------------


            if (!paramNoDisplayList.ContainsKey(PARAM))
            {
                // A key that is not in paramList is given sequence 1, so it sorts alongside the
                // first listed setting.
                seq = paramList.ContainsKey(PARAM) ? paramList[PARAM] : 1;
                // The seq given by the caller is replaced just above, so only paramList decides
                // the order handed to the base.
                base.ParseKVP(kvp, seq);
            }

        }


        /// <summary>
        /// Forwards to the base class unchanged. All value formatting for this element has already
        /// been done in ParseKVP.
        /// </summary>
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
    }

    /// <summary>
    /// Breaker-failure settings for five instances. Breaker status inputs are resolved to external
    /// input or programmable logic names from the Device lists.
    /// </summary>
    public class D50BF : SettingObject
    {
        /// <summary>
        /// A parsed key matches an entry here only when name + "_" + key equals it. For example,
        /// name "D50BF_1" with key "TP1" gives "D50BF_1_TP1".
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        private string ActualName = string.Empty;

        /// <summary>
        /// ParamNoDisplayList is not called here, and paramNoDisplayList stays empty. As a result,
        /// every key is passed to the base class.
        /// </summary>
        public D50BF(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            AddParamList();

        }

        /// <summary>
        /// Five instances with five keys each give display orders 1..25. Instance x uses the orders
        /// 5x-4 to 5x.
        /// </summary>
        private void AddParamList()
        {
            int i = 0;

            for(int x = 1; x <= 5; x++)
            {
                // Concatenating x writes the instance number as digits. For x = 3, this gives
                // "D50BF_3_TP1" with order 11, and the instance's five keys take 11..15.
                paramList.Add("D50BF_"+x+"_TP1", ++i);
                paramList.Add("D50BF_" + x + "_TP2", ++i);
                paramList.Add("D50BF_" + x + "_IPICKUPENAB", ++i);
                paramList.Add("D50BF_" + x + "_PKUP_LVL", ++i);
                paramList.Add("D50BF_" + x + "_BREAKERSTATSENAB", ++i);
            }
            

        }

        private void ParamNoDisplayList()
        {

        }

        /// <summary>
        /// Suffixes are tested in the order written, and the first match wins. "IPICKUPENAB" is
        /// checked before the shorter "PKUP_LVL", and neither matches "BREAKERSTATSENAB". A key
        /// that matches no branch is passed to the base as its original, unprefixed kvp text.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            string[] splitKvp = kvp.Split(new char[] { '=' }, StringSplitOptions.None);

            string PARAM = splitKvp[0].Trim();
            if (!string.IsNullOrEmpty(PARAM))
            {
                PARAM = name + "_" + PARAM;
            }

            string PARAM_VALUE = splitKvp.Count() > 1 ? splitKvp[1].Trim() : "";

            if (PARAM.EndsWith("TP1")) 
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Both timers are shown in seconds with two decimals. For example, 0.2
                        // shows as "0.20 s".
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00") + " s";
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;

            }
            else if (PARAM.EndsWith("TP2")) 
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00") + " s";
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("IPICKUPENAB")) 
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    int param_val = 0;
                    if (!int.TryParse(param_vals[i], out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only the exact text "0" shows "Disabled". Any other integer text, such
                        // as "2" or "-1", shows "Enabled".
                        switch (param_vals[i])
                        {
                            case "0": { param_vals[i] = "Disabled"; } break;
                            case "1": { param_vals[i] = "Enabled"; } break;
                            default: { param_vals[i] = "Enabled"; } break;
                        }
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("PKUP_LVL")) 
            {
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    float param_val = 0;
                    if (!float.TryParse(param_vals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out param_val))
                    {
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Unlike the D5051 pickup levels, this value always gets " A", whatever
                        // the FileType.
                        param_val = (float)Math.Round(param_val, 2);
                        param_vals[i] = param_val.ToString("0.00") + " A";
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            else if (PARAM.EndsWith("BREAKERSTATSENAB"))
            {
                // Each item is an integer code that selects an external input, a programmable
                // logic entry or nothing. How the codes split into those ranges depends on
                // Device.FileType.
                List<string> param_vals = PARAM_VALUE.SplitParamValue();
                for (int i = 0; i < param_vals.Count; i++)
                {
                    int param_val = 0;
                    if (!int.TryParse(param_vals[i], out param_val))
                    {
                        // On any FileType other than "4500" or "4000", a valid integer is left as
                        // the raw number.
                        param_vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (Device.FileType == "4500")
                    {
                        // On 4500 files, codes 1..24 are external inputs and 25..48 are
                        // programmable logic. Any other integer, including 0 and negatives, is
                        // shown as "Disabled".
                        if (param_val >= 1 && param_val <= 24)
                        {
                            // Map the 1-based input number to a 0-based list index: input 5 reads
                            // vEI[4]. Input numbers above the list length are shown as the last
                            // entry of the list instead. This fallback indexes Count - 1, so it
                            // throws if vEI is empty.
                            if (Device.vEI.Count > param_val -1)
                            {
                                // The label repeats the raw text, not the parsed number. So "05"
                                // shows as "EI 05", while the name still comes from vEI[4].
                                param_vals[i] = $"EI {param_vals[i]} [{Device.vEI[param_val-1].GetName()}]";
                            }
                            else
                            {
                                // When the code is past the list, the label shows the list size,
                                // not the requested number. With 10 inputs, code 15 shows "EI 10"
                                // with the name from vEI[9].
                                param_vals[i] = $"EI {Device.vEI.Count} [{Device.vEI[Device.vEI.Count - 1].GetName()}]";
                            }
                        }
                        else if (param_val >= 25 && param_val <= 48)
                        {
                            // On 4500 files, codes 25..48 select programmable logic 1..24. Code 30
                            // gives val 6, shown as "PL 6" with the name from vPLogic[5]. When val
                            // is beyond the list, the last entry is shown instead.
                            int val = param_val - 24;
                            if (Device.vPLogic.Count > val - 1)
                            {
                                param_vals[i] = $"PL {val} [{Device.vPLogic[val-1].GetName()}]";
                            }
                            else
                            {
                                // Like the external-input fallback, this indexes Count - 1, so an
                                // empty vPLogic throws here.
                                param_vals[i] = $"PL {Device.vPLogic.Count} [{Device.vPLogic[Device.vPLogic.Count - 1].GetName()}]";
                            }
                        }
                        else
                        {
                            // Codes outside 1..48, such as 0, 49 or negative numbers, all display
                            // the same "Disabled" text.
                            param_vals[i] = "Disabled";
                        }
                    }
                    else if (Device.FileType == "4000")
                    {
                        // On 4000 files the external input range is shorter (1..20), so the logic
                        // range moves down to 21..44. Code 21 gives PL 1.
                        if (param_val >= 1 && param_val <= 20)
                        {
                            if (Device.vEI.Count > param_val - 1)
                            {
                                // The label again uses the raw text. Code 20 shows "EI 20" with
                                // the name from vEI[19].
                                param_vals[i] = $"EI {param_vals[i]} [{Device.vEI[param_val - 1].GetName()}]";
                            }
                            else
                            {
                                // When fewer inputs exist than the code asks for, the last entry
                                // in vEI is shown, and an empty list throws.
                                param_vals[i] = $"EI {Device.vEI.Count} [{Device.vEI[Device.vEI.Count - 1].GetName()}]";
                            }
                        }
                        else if (param_val >= 21 && param_val <= 44)
                        {
                            // Code 30 on a 4000 file gives val 10, shown as "PL 10" with the name
                            // from vPLogic[9].
                            int val = param_val - 20;
                            // The highest code, 44, gives val 24, so it reads vPLogic[23] when the
                            // list is long enough.
                            if (Device.vPLogic.Count > val - 1)
                            {
                                param_vals[i] = $"PL {val} [{Device.vPLogic[val - 1].GetName()}]";
                            }
                            else
                            {
                                param_vals[i] = $"PL {Device.vPLogic.Count} [{Device.vPLogic[Device.vPLogic.Count - 1].GetName()}]";
                            }
                        }
                        else
                        {
                            // On 4000 files, 45 and above, 0 and negative codes all show
                            // "Disabled".
                            param_vals[i] = "Disabled";
                        }
                    }
                }

                string param_val_result = param_vals.JoinParamValues();
                kvp = PARAM + "=" + param_val_result;
            }

            //-------------------------------------------------------


            if (!paramNoDisplayList.ContainsKey(PARAM))
            {
                // The caller's seq is replaced here. A key not in paramList, including an
                // unformatted raw kvp, is sent with order 1.
                seq = paramList.ContainsKey(PARAM) ? paramList[PARAM] : 1;
                base.ParseKVP(kvp, seq);
            }

        }


        /// <summary>
        /// Only delegates to the base class. Display text for every key is built in ParseKVP.
        /// </summary>
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
    }




}
