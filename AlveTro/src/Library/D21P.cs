/*
 * Formats "key=value" setting lines for a D21P object and passes them, with a display position, to
 * the SettingObject base. The constructor fills paramList once, so positions are ready before
 * ParseKVP runs. ParseKVP prefixes the key with its name argument and picks a formatter by the
 * key's ending. It rewrites each ';'-separated value as Enabled/Disabled, Mho/Quadrilateral, or a
 * rounded number with ohm, deg, s or A. Items that fail to parse become "Invalid" and set the
 * Invalid flag. The flow matches the D21N class, but this class adds branches for the tilt and
 * load names and has none for 3IO_SUPERV.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AlveTro.ExtensionMethods;
using System.Xml;

namespace AlveTro.Library
{
    /// <summary>
    /// Positions, hiding and renaming are all keyed on the name built as name + "_" + key in
    /// ParseKVP.
    /// </summary>
    public class D21P : SettingObject
    {
        /// <summary>
        /// Holds 36 entries: the three D21P groups take 1-8, 9-16 and 17-25, the tilt angles 26-27,
        /// the load impedance names 28-29 and the load names 30-36.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Never filled in this class, so no key is hidden unless outside code adds to this public
        /// field.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Also never filled here; AlterParamList has an empty body and the constructor does not
        /// call it.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        /// <summary>
        /// This field is private, unlike in D21N. It is set after AddParamList, and ParseKVP does
        /// not read it.
        /// </summary>
        private string ActualName = string.Empty;
        public D21P(string name, string actualName, int id = 1) : base(name, id)
        {
            // Only AddParamList runs here. It is private, so outside code cannot call it a second
            // time and hit a duplicate-key exception.
            AddParamList();
            
            ActualName = actualName;
        }

        /// <summary>
        /// Specify all the values and their displays here that you want to show.
        /// Make sure the name has the correct naming convention when giving the name.
        /// In the settingname used here i specified N32P_...., in the retrieval of the 
        /// value it comes with "SETTINGGROUP_M1_" before it hence have to remove it.
        /// 
        /// The Setting name can either use '_' as the splitter of specify 'g_active'
        /// as '(SETTINGSGROUP)_g_active'.
        /// As the values as space delimited stating number of setting groups.
        /// For e.g., '0 0 0 0 0 0' would give 'false false false false false false'
        /// </summary>
        private void AddParamList()
        {
            // Names get positions in the order they are added, and adding a name twice would make
            // Dictionary.Add throw and the constructor fail. D21P3 has the extra REV_REACH, so its
            // group is one longer than the first two.
            int increment = 0;
            paramList.Add("D21P1_ENAB", ++increment);
            paramList.Add("D21P1_CHAR_TYPE", ++increment);
            paramList.Add("D21P1_FWD_REACH", ++increment);
            paramList.Add("D21P1_R1", ++increment);
            paramList.Add("D21P1_R2", ++increment);
            paramList.Add("D21P1_CHAR_ANGLE", ++increment);
            paramList.Add("D21P1_PICKUP_DELAY", ++increment);
            paramList.Add("D21P1_IDELTA_SUPERV", ++increment);

            paramList.Add("D21P2_ENAB", ++increment);
            paramList.Add("D21P2_CHAR_TYPE", ++increment);
            paramList.Add("D21P2_FWD_REACH", ++increment);
            paramList.Add("D21P2_R1", ++increment);
            paramList.Add("D21P2_R2", ++increment);
            paramList.Add("D21P2_CHAR_ANGLE", ++increment);
            paramList.Add("D21P2_PICKUP_DELAY", ++increment);
            paramList.Add("D21P2_IDELTA_SUPERV", ++increment);

            paramList.Add("D21P3_ENAB", ++increment);
            paramList.Add("D21P3_CHAR_TYPE", ++increment);
            paramList.Add("D21P3_FWD_REACH", ++increment);
            paramList.Add("D21P3_REV_REACH", ++increment);
            paramList.Add("D21P3_R1", ++increment);
            paramList.Add("D21P3_R2", ++increment);
            paramList.Add("D21P3_CHAR_ANGLE", ++increment);
            paramList.Add("D21P3_PICKUP_DELAY", ++increment);
            paramList.Add("D21P3_IDELTA_SUPERV", ++increment);



            // Example: D21TILT_21P_ANGLE gets position 26, after the 25 group names.
            paramList.Add("D21TILT_21P_ANGLE", ++increment);
            paramList.Add("D21TILT_21N_ANGLE", ++increment);

            // These names end in RESISTANCE and REACTANCE, so ParseKVP shows them with one decimal
            // in ohm, unlike the two-decimal R1 and R2 reach values.
            paramList.Add("D21LOADIMP_RESISTANCE", ++increment);
            paramList.Add("D21LOADIMP_REACTANCE", ++increment);
            // D21LOAD_ENAB ends in ENAB, and D21LOAD_R1 and D21LOAD_R2 end in R1 and R2, so they
            // share the group formats; the four angle names each have their own one-decimal deg
            // branch.
            paramList.Add("D21LOAD_ENAB", ++increment);
            paramList.Add("D21LOAD_R1", ++increment);
            paramList.Add("D21LOAD_UPPER_ANGLE1", ++increment);
            paramList.Add("D21LOAD_LOWER_ANGLE1", ++increment);
            paramList.Add("D21LOAD_R2", ++increment);
            paramList.Add("D21LOAD_UPPER_ANGLE2", ++increment);
            paramList.Add("D21LOAD_LOWER_ANGLE2", ++increment);
        }

        /// <summary>
        /// Takes params in PROslogic that messes up parsing. Give an alternative concise name.
        /// </summary>
        private void AlterParamList()
        {
        }


        /// <summary>
        ///  Name should be set to actual system name for '52PP', 
        ///  '52PG', '52B', '79M', '79R', etc.
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="name">Should be set to Actual Name</param>
        /// <param name="seq"></param>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {

            // The text is split on every '='; the key is the first piece and only the second piece
            // is the value, so for "A=1=2" the value is "1". A null kvp throws here.
            string[] strArray = kvp.Split('=');
            string tempName = strArray[0].Trim();
            // An empty key stays "" and matches no ending, so it goes to the base unchanged with
            // position 1.
            if (!string.IsNullOrEmpty(tempName))
            {
                tempName = name + "_" + tempName;
            }

            // No '=' gives the value "", and SplitParamValue("") yields one empty item, which each
            // branch below turns into "Invalid".
            string tempValue = strArray.Count() > 1 ? strArray[1].Trim() : "";
            // This only hits if alterParamList was filled from outside; on a hit, both the key and
            // kvp take the replacement name.
            if (alterParamList.ContainsKey(tempName))
            {
                tempName = alterParamList[tempName];
                kvp = tempName + "=" + tempValue;
            }
            // Endings are tested top to bottom and only the first match runs; CHAR_ANGLE comes
            // before 21P_ANGLE and 21N_ANGLE, though no listed name ends in two of them. Unmatched
            // keys pass on the original kvp, whose key has no prefix.
            if (tempName.EndsWith("ENAB"))
            {
                List<string> params_ = tempValue.SplitParamValue();
                int retInt = 0;
                for (int i = 0; i < params_.Count; i++)
                {
                    // Here any integer other than "0" reads Enabled, whereas D21N maps such values
                    // to Disabled: "2" and "01" give Enabled, and "yes" gives Invalid. Example:
                    // "0;1;3" becomes "Disabled;Enabled;Enabled".
                    if (int.TryParse(params_[i], out retInt))
                    {
                        switch (params_[i])
                        {
                            case "0":
                                params_[i] = "Disabled";
                                break;
                            case "1":
                                params_[i] = "Enabled";
                                break;
                            default:
                                params_[i] = "Enabled";
                                break;
                        }
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        // Invalid is never reset to false in this method, so one bad item in any
                        // key leaves the object flagged.
                        this.Invalid = true;
                    }
                }
                // The converted items are rejoined with ';', so their count and order match the
                // input.
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("CHAR_TYPE"))
            {
                List<string> params_ = tempValue.SplitParamValue();
                int retInt = 0;
                for (int i = 0; i < params_.Count; i++)
                {
                    // Example: "0;1;9" becomes "Mho;Quadrilateral;Quadrilateral"; only "0" gives
                    // Mho.
                    if (int.TryParse(params_[i], out retInt))
                    {
                        switch (params_[i])
                        {
                            case "0":
                                params_[i] = "Mho";
                                break;
                            case "1":
                                params_[i] = "Quadrilateral";
                                break;
                            default:
                                params_[i] = "Quadrilateral";
                                break;
                        }
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("FWD_REACH"))
            {
                // Each item is formatted on its own and then rejoined, so "2;x" becomes "2.00
                // ohm;Invalid" and sets the flag.
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    // The invariant culture with thousands separators allowed reads "1,250.5" as
                    // 1250.5 and "2,5" as 25, never as 2.5.
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        // Example: "12.3456" becomes "12.35 ohm".
                        retFloat = (float)Math.Round((double)retFloat, 2);
                        params_[i] = retFloat.ToString("0.00") + " ohm";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("REV_REACH"))
            {
                // Of the listed names, only D21P3_REV_REACH ends here. Example: "1.5" becomes
                // "1.50 ohm".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 2);
                        params_[i] = retFloat.ToString("0.00") + " ohm";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("R1"))
            {
                // Catches D21P1_R1, D21P2_R1, D21P3_R1 and D21LOAD_R1 alike. Example: "8.125"
                // becomes "8.12 ohm", because Math.Round defaults to round-half-to-even.
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 2);
                        params_[i] = retFloat.ToString("0.00") + " ohm";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("R2"))
            {
                // Catches the group R2 names and D21LOAD_R2. Example: "4;0.456" becomes "4.00
                // ohm;0.46 ohm".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 2);
                        params_[i] = retFloat.ToString("0.00") + " ohm";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("CHAR_ANGLE"))
            {
                // Keeps one decimal place: "85" becomes "85.0 deg", and "72.25" becomes "72.2 deg"
                // under half-to-even rounding.
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " deg";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("PICKUP_DELAY"))
            {
                // Keeps two decimals in seconds: "0.3" becomes "0.30 s"; there is no range check,
                // so "-1" is shown as "-1.00 s".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 2);
                        params_[i] = retFloat.ToString("0.00") + " s";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("IDELTA_SUPERV"))
            {
                // Keeps one decimal in amperes: "0.25" becomes "0.2 A" under half-to-even
                // rounding, and "1" becomes "1.0 A".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " A";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }

            else if (tempName.EndsWith("21P_ANGLE"))
            {
                // Matches D21TILT_21P_ANGLE. Example: "-3.04" becomes "-3.0 deg".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " deg";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }

            else if (tempName.EndsWith("21N_ANGLE"))
            {
                // Matches D21TILT_21N_ANGLE, with the same one-decimal degree format as the 21P
                // tilt.
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " deg";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }

            else if (tempName.EndsWith("RESISTANCE"))
            {
                // Matches D21LOADIMP_RESISTANCE and keeps one decimal, unlike the two-decimal R1
                // and R2 branches. Example: "45.67" becomes "45.7 ohm".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " ohm";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }

            else if (tempName.EndsWith("REACTANCE"))
            {
                // Matches D21LOADIMP_REACTANCE. Example: "12" becomes "12.0 ohm".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " ohm";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }

            else if (tempName.EndsWith("UPPER_ANGLE1"))
            {
                // The four load angle branches differ only in the ending tested; each keeps one
                // decimal in degrees, so "30.06" becomes "30.1 deg".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " deg";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }

            else if (tempName.EndsWith("LOWER_ANGLE1"))
            {
                // Matches D21LOAD_LOWER_ANGLE1. Example: "-30" becomes "-30.0 deg".
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " deg";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }

            else if (tempName.EndsWith("UPPER_ANGLE2"))
            {
                // Matches D21LOAD_UPPER_ANGLE2; the trailing "2" keeps it apart from the ANGLE1
                // branches.
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " deg";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }

            else if (tempName.EndsWith("LOWER_ANGLE2"))
            {
                // Matches D21LOAD_LOWER_ANGLE2, the last listed name, at position 36.
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        retFloat = (float)Math.Round((double)retFloat, 1);
                        params_[i] = retFloat.ToString("0.0") + " deg";
                    }
                    else
                    {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            // Hidden names never reach the base; this set is empty in this class, so every key
            // passes unless outside code fills it.
            if (!paramNoDisplayList.ContainsKey(tempName))
            {
                // The caller's seq is discarded: listed names get their paramList position, so
                // D21P2_ENAB gets 9, and anything else gets 1, tying with D21P1_ENAB.
                seq = paramList.ContainsKey(tempName) ? paramList[tempName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        /// <summary>
        /// Only forwards the element to the base; D21P adds nothing to the XML output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
