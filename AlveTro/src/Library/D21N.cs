/*
 * Turns one "key=value" setting line for a D21N object into display text and hands it, with a
 * position number, to the SettingObject base. The constructor fills paramList with the ordered
 * setting names before any parsing, so ParseKVP can look up positions. ParseKVP prefixes the key
 * with its Name argument and applies any rename from alterParamList. It then picks a formatter by
 * the key's ending and rewrites each ';'-separated value as words or as a rounded number with a
 * unit. A value that fails to parse becomes "Invalid" and sets the object's Invalid flag, and keys
 * in paramNoDisplayList are dropped instead of passed on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AlveTro.ExtensionMethods;
using System.Xml;

namespace AlveTro.Library
{
    public class D21N : SettingObject
    {
        /// <summary>
        /// Maps each full prefixed setting name to its 1-based display position; the constructor
        /// fills it once with 28 entries, from D21N1_ENAB = 1 to D21N3_3IO_SUPERV = 28.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Names listed here are parsed but never passed to the base; the key is the prefixed or
        /// renamed name, and the int value is not read.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a prefixed name to a replacement name, which then becomes the kvp key and is also
        /// used for the ending and position lookups.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        /// <summary>
        /// Set last in the constructor from actualName; ParseKVP builds its prefix from its Name
        /// argument, not from this field.
        /// </summary>
        public string ActualName = string.Empty;
        public D21N(string name, string actualName, int id = 1) : base(name, id)
        {
            // AddParamList is public, so a second call on the same object throws
            // ArgumentException, because Dictionary.Add rejects keys already present.
            AddParamList();
            // ParamNoDisplayList and AlterParamList have empty bodies, so paramNoDisplayList and
            // alterParamList start empty.
            ParamNoDisplayList();
            AlterParamList();
            ActualName = actualName;
        }

        /// <summary>
        ///  Name should be set to actual system name for '52PP', 
        ///  '52PG', '52B', '79M', '79R', etc.
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="name">Should be set to Actual Name</param>
        /// <param name="seq"></param>
        public override void ParseKVP(string kvp,string Name, int seq = 1)
        {
            // Only the text before the first '=' is the key, and only the text between the first
            // and second '=' is the value; a null kvp throws here. Example: Name "D21N1" and kvp "
            // R1 = 3.456 " give tempName "D21N1_R1" and tempValue "3.456".
            string[] strArray = kvp.Split('=');
            string tempName = strArray[0].Trim();
            // An empty key is left unprefixed, so it matches no ending below and normally reaches
            // the base with position 1.
            if (!string.IsNullOrEmpty(tempName))
            {
                tempName = Name + "_" + tempName;
            }
            // Without '=' the value is "", which SplitParamValue turns into one empty item; in any
            // formatting branch that item fails to parse and becomes "Invalid".
            string tempValue = strArray.Count() > 1 ? strArray[1].Trim() : "";
            // The lookup uses the prefixed name; on a hit the kvp is rebuilt so the base sees the
            // replacement key.
            if (alterParamList.ContainsKey(tempName))
            {
                tempName = alterParamList[tempName];
                kvp = tempName + "=" + tempValue;
            }
            // Endings are tested in order and only the first match runs. Each matching branch
            // rebuilds kvp with the prefixed key. Keys that match no ending keep kvp as given,
            // which still holds the unprefixed key unless the rename above applied.
            if (tempName.EndsWith("ENAB"))
            {
                List<string> params_ = tempValue.SplitParamValue();
                int retInt = 0;
                for (int i = 0; i < params_.Count; i++)
                {
                    // Only the exact text "0" or "1" maps directly; any other integer, such as "2"
                    // or "01", falls to the default and reads Disabled, while "on" or "" give
                    // Invalid. Example: "1;0;x" becomes "Enabled;Disabled;Invalid".
                    if (int.TryParse(params_[i], out retInt)) {
                        switch (params_[i])
                        {
                            case "0":
                                params_[i] = "Disabled";
                                break;
                            case "1":
                                params_[i] = "Enabled";
                                break;
                            default:
                                params_[i] = "Disabled";
                                break;
                        }
                    }
                    else {
                        params_[i] = "Invalid";
                        // Invalid is set but never cleared in this method, so one bad item in any
                        // key leaves the whole object flagged.
                        this.Invalid = true;
                    }
                }
                // JoinParamValues rejoins the converted items with ';', so the count and order of
                // items match the input.
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("CHAR_TYPE"))
            {
                List<string> params_ = tempValue.SplitParamValue();
                int retInt = 0;
                for (int i = 0; i < params_.Count; i++)
                {
                    // Follows the same scheme as the enable flags: "0" gives Mho, while "1" and
                    // any other integer give Quadrilateral. Example: "0;5" becomes
                    // "Mho;Quadrilateral".
                    if (int.TryParse(params_[i], out retInt)) {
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
                    else {
                        params_[i] = "Invalid";
                        this.Invalid = true;
                    }
                }
                var newStr = params_.JoinParamValues();
                kvp = tempName + "=" + newStr;
            }
            else if (tempName.EndsWith("FWD_REACH"))
            {
                List<string> params_ = tempValue.SplitParamValue();
                float retFloat = 0f;
                for (int i = 0; i < params_.Count; i++)
                {
                    // The invariant culture with thousands separators allowed means "1,234.5"
                    // parses as 1234.5 and "3,5" as 35, not 3.5.
                    if (float.TryParse(params_[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retFloat))
                    {
                        // Example: "3.456" becomes "3.46 ohm". The "0.00" format keeps trailing
                        // zeros, so "3" becomes "3.00 ohm".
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
                // Among the listed names, only D21N3_REV_REACH ends here; it is formatted like the
                // forward reach, so "0.5" becomes "0.50 ohm".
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
                // Any key ending in "R1" lands here, renamed keys included. Example: "10;2.5"
                // becomes "10.00 ohm;2.50 ohm".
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
                // Example: "7;8.125" becomes "7.00 ohm;8.12 ohm", since Math.Round defaults to
                // round-half-to-even.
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
                // Keeps one decimal place: "75.25" becomes "75.2 deg" under half-to-even rounding,
                // and "80" becomes "80.0 deg".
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
                // Example: "0.5" becomes "0.50 s"; there is no range check, so "-0.1" is shown as
                // "-0.10 s".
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
                // Keeps one decimal in amperes. Example: "0.48;2" becomes "0.5 A;2.0 A".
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
            else if (tempName.EndsWith("3IO_SUPERV"))
            {
                // Uses the same one-decimal ampere format; this ending is tested after
                // IDELTA_SUPERV, and no listed name ends in both.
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

            // Hidden names skip the base entirely, so they get no position and the formatting
            // above is discarded for them.
            if (!paramNoDisplayList.ContainsKey(tempName))
            {
                // The incoming seq is always replaced: listed names get their paramList position,
                // and anything else gets 1, the same as D21N1_ENAB. Example: "D21N1_R1" gets 4 and
                // "D21N3_REV_REACH" gets 22.
                seq = paramList.ContainsKey(tempName) ? paramList[tempName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Adds nothing to the base formatting; the override only forwards the element.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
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
        public void AddParamList()
        {
            // Positions come from ++increment in list order, so inserting a line renumbers every
            // later name by one. The three groups run 1-9, 10-18 and 19-28, and the third is
            // longer because of REV_REACH.
            int increment = 0;
            paramList.Add("D21N1_ENAB", ++increment);
            paramList.Add("D21N1_CHAR_TYPE", ++increment);
            paramList.Add("D21N1_FWD_REACH", ++increment);
            paramList.Add("D21N1_R1", ++increment);
            paramList.Add("D21N1_R2", ++increment);
            paramList.Add("D21N1_CHAR_ANGLE", ++increment);
            paramList.Add("D21N1_PICKUP_DELAY", ++increment);
            paramList.Add("D21N1_IDELTA_SUPERV", ++increment);
            paramList.Add("D21N1_3IO_SUPERV", ++increment);
            paramList.Add("D21N2_ENAB", ++increment);
            paramList.Add("D21N2_CHAR_TYPE", ++increment);
            paramList.Add("D21N2_FWD_REACH", ++increment);
            paramList.Add("D21N2_R1", ++increment);
            paramList.Add("D21N2_R2", ++increment);
            paramList.Add("D21N2_CHAR_ANGLE", ++increment);
            paramList.Add("D21N2_PICKUP_DELAY", ++increment);
            paramList.Add("D21N2_IDELTA_SUPERV", ++increment);
            paramList.Add("D21N2_3IO_SUPERV", ++increment);
            paramList.Add("D21N3_ENAB", ++increment);
            paramList.Add("D21N3_CHAR_TYPE", ++increment);
            paramList.Add("D21N3_FWD_REACH", ++increment);
            paramList.Add("D21N3_REV_REACH", ++increment);
            paramList.Add("D21N3_R1", ++increment);
            paramList.Add("D21N3_R2", ++increment);
            paramList.Add("D21N3_CHAR_ANGLE", ++increment);
            paramList.Add("D21N3_PICKUP_DELAY", ++increment);
            paramList.Add("D21N3_IDELTA_SUPERV", ++increment);
            paramList.Add("D21N3_3IO_SUPERV", ++increment);
        }

        /// <summary>
        /// Takes params in PROslogic that messes up parsing. Set a return value in  ParamParser
        /// to determine whether to parse param.
        /// </summary>
        public void ParamNoDisplayList()
        {
            // Add params you dont want to display in here.
        }

        /// <summary>
        /// Takes params in PROslogic that messes up parsing. Give an alternative concise name.
        /// </summary>
        public void AlterParamList()
        {
            // Give the full parameter name that is in PROs and to it on the right put your own preferred name for the key
        }
    }
}
