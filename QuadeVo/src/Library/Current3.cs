/*
 * Turns raw key=value setting text for the two I3 units into display strings and passes them to
 * SettingObject in a fixed order. The constructor fills three lookup tables before any parsing.
 * paramList gives each qualified key its display position, alterParamList renames old keys, and
 * paramNoDisplayList holds keys to hide. ParseKVP prefixes the key with the caller's name, applies
 * any rename, picks a formatting rule from the key's suffix and adds a unit or label to each value
 * part. It then hands the rewritten pair and its position to the base class. A part that fails to
 * parse shows as Invalid and sets the Invalid flag.
 */
using QuadeVo.ExtensionMethods;
using QuadeVo.Library;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace QuadeVo.Library
{
    public class Current3 : SettingObject
    {
        /// <summary>
        /// Maps each qualified key to its display position, 1 to 40 in insertion order. ParseKVP
        /// uses 1 for any key that is absent.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// ParseKVP drops keys found here instead of passing them to the base class; nothing in
        /// this class adds to it.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps an old qualified key to the key it is reported under. The lookup runs before the
        /// suffix rules, so the new key decides which rule applies.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        /// <summary>
        /// The tables must be filled here, before any ParseKVP call, because every lookup in
        /// ParseKVP reads them. Dictionary.Add throws on a repeated key, so these fill methods can
        /// run only once per instance.
        /// </summary>
        public Current3(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }

        /// <summary>
        /// Only the first two pieces of the '=' split are used, so text after a second '=' is not
        /// kept. Name and '_' are prefixed only when the trimmed key is non-empty: Name "DSHD1"
        /// with "I3_TP = 0.5" gives the key DSHD1_I3_TP and the value 0.5.
        /// </summary>
        public override void ParseKVP(String kvp, string Name, int seq = 1)
        {
            var split = kvp.Split('=');
            string paramKey = split[0].Trim();

            if (!String.IsNullOrEmpty(paramKey))
            {
                paramKey = Name + "_" + paramKey;
            }

            string paramValue = split.Count() > 1 ? split[1].Trim() : "";

            // A renamed key also rewrites kvp. DSHD1_I3_OPER_MINUTE_PICKUP=5 therefore continues
            // as DSHD1_I3_OPD_THRESHOLD=5 and is formatted by the OPD_THRESHOLD rule, not the
            // _PICKUP rule.
            if (alterParamList.ContainsKey(paramKey))
            {
                paramKey = alterParamList[paramKey];
                kvp = paramKey + "=" + paramValue;
            }

            // The suffix tests run in this order and the first match wins. If no suffix matches,
            // kvp keeps the unprefixed input text unless a rename rewrote it. NAME values pass
            // through unchanged, apart from the qualified key.
            if (paramKey.EndsWith("NAME"))
            {
                kvp = paramKey + "=" + paramValue;
            }
            else if (paramKey.EndsWith("TP"))
            {
                // Each branch splits the value into parts, formats every part on its own and
                // rejoins them. One bad part therefore marks only that part Invalid.
                List<string> parsedValue = paramValue.SplitParamValue();
                for (int i = 0; i < parsedValue.Count; i++)
                {
                    float floatParamValue = 0;
                    // Uses the invariant culture with thousands separators allowed, so "1,500"
                    // reads as 1500 instead of failing.
                    if (!Single.TryParse(parsedValue[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out floatParamValue))
                    {
                        parsedValue[i] = "Invalid";
                        // ParseKVP only ever sets this flag to true, so one bad part anywhere
                        // leaves the object marked.
                        this.Invalid = true;
                    }
                    else
                    {
                        floatParamValue = (float)Math.Round(floatParamValue, 3);
                        // The rounded value is written with three decimals and read back as a
                        // decimal. Both steps use the current culture, so they agree. The result
                        // goes through CommonLib.RemoveUnwantedZeros and gets the unit " s".
                        parsedValue[i] = CommonLib.RemoveUnwantedZeros(decimal.Parse(floatParamValue.ToString("0.000"))).ToString() + " s";
                    }
                }
                string combined = parsedValue.JoinParamValues();
                kvp = paramKey + "=" + combined;
            }
            else if (paramKey.EndsWith("FMINIMUM") || paramKey.EndsWith("FMAXIMUM"))
            {
                List<string> parsedValue = paramValue.SplitParamValue();
                for (int i = 0; i < parsedValue.Count; i++)
                {
                    int intParamValue = 0;
                    // int.TryParse uses the current culture and rejects fractions, so "49.5"
                    // becomes Invalid. A valid part keeps its original text: "50" shows as "50
                    // Hz".
                    if (!int.TryParse(parsedValue[i], out intParamValue))
                    {
                        parsedValue[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        parsedValue[i] = parsedValue[i] + " Hz";
                    }
                }
                string combined = parsedValue.JoinParamValues();
                kvp = paramKey + "=" + combined;
            }
            else if (paramKey.EndsWith("DURATION"))
            {
                List<string> parsedValue = paramValue.SplitParamValue();
                for (int i = 0; i < parsedValue.Count; i++)
                {
                    int intParamValue = 0;
                    if (!int.TryParse(parsedValue[i], out intParamValue))
                    {
                        parsedValue[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        parsedValue[i] = parsedValue[i] + " minute";
                    }
                }
                string combined = parsedValue.JoinParamValues();
                kvp = paramKey + "=" + combined;
            }
            else if (paramKey.EndsWith("PKUP_CNT_THRESHOLD"))
            {
                List<string> parsedValue = paramValue.SplitParamValue();
                for (int i = 0; i < parsedValue.Count; i++)
                {
                    int intParamValue = 0;
                    // This rule only validates: a whole number is kept as written, with no unit.
                    if (!int.TryParse(parsedValue[i], out intParamValue))
                    {
                        parsedValue[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        parsedValue[i] = parsedValue[i];
                    }
                }
                string combined = parsedValue.JoinParamValues();
                kvp = paramKey + "=" + combined;
            }
            else if (paramKey.EndsWith("_HRM_BLK_THRESHOLD"))
            {
                List<string> parsedValue = paramValue.SplitParamValue();
                for (int i = 0; i < parsedValue.Count; i++)
                {
                    int intParamValue = 0;
                    if (!int.TryParse(parsedValue[i], out intParamValue))
                    {
                        parsedValue[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Whole numbers get a percent sign, so "15" becomes "15 %".
                        parsedValue[i] = parsedValue[i] + " %";
                    }
                }
                string combined = parsedValue.JoinParamValues();
                kvp = paramKey + "=" + combined;
            }
            else if (paramKey.EndsWith("_PICKUP"))
            {
                List<string> parsedValue = paramValue.SplitParamValue();
                for (int i = 0; i < parsedValue.Count; i++)
                {
                    float floatParamValue = 0;
                    // Unlike TP, this parse uses the current culture. The text shown is the part
                    // before the first '.', so "12.7" shows as "12 %": the fraction is cut off,
                    // not rounded.
                    if (!float.TryParse(parsedValue[i], out floatParamValue))
                    {
                        parsedValue[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        var no_decimal = parsedValue[i].Split('.');
                        parsedValue[i] = no_decimal[0] + " %";
                    }
                }
                string combined = parsedValue.JoinParamValues();
                kvp = paramKey + "=" + combined;
            }
            else if (paramKey.EndsWith("OPD_THRESHOLD"))
            {
                List<string> parsedValue = paramValue.SplitParamValue();
                for (int i = 0; i < parsedValue.Count; i++)
                {
                    int intParamValue = 0;
                    if (!int.TryParse(parsedValue[i], out intParamValue))
                    {
                        parsedValue[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // The unit depends only on whether Device.FileVersion is exactly the
                        // string "401". Any other value gives operations/duration.
                        if (Device.FileVersion == "401")
                        {
                            parsedValue[i] = parsedValue[i] + " operations/minute";
                        }
                        else
                        {
                            parsedValue[i] = parsedValue[i] + " operations/duration";
                        }


                    }
                }
                string combined = parsedValue.JoinParamValues();
                kvp = paramKey + "=" + combined;
            }
            else if (paramKey.EndsWith("_ENAB"))
            {
                List<string> parsedValue = paramValue.SplitParamValue();
                for (int i = 0; i < parsedValue.Count; i++)
                {
                    int intParamValue = 0;
                    if (!int.TryParse(parsedValue[i], out intParamValue))
                    {
                        parsedValue[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Only "0" and "1" get labels. Any other whole number, such as "2" or
                        // "01", passes int.TryParse and is kept as written.
                        switch (parsedValue[i])
                        {
                            case "0":
                                parsedValue[i] = "Disabled";
                                break;
                            case "1":
                                parsedValue[i] = "Enabled";
                                break;
                        }
                    }
                }
                string combined = parsedValue.JoinParamValues();
                kvp = paramKey + "=" + combined;
            }

            // Keys listed in paramNoDisplayList are skipped without calling the base class. For
            // all other keys, the incoming seq is replaced by the key's position in paramList, or
            // by 1 if the key is absent.
            if (!paramNoDisplayList.ContainsKey(paramKey))
            {
                seq = paramList.ContainsKey(paramKey) ? paramList[paramKey] : 1;
                base.ParseKVP(kvp, seq);
            }

        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        public void AddParamList()
        {
            // Positions run from 1 to 40. DSHD1 keys take 1 to 20 and DSHD2 keys take 21 to 40 in
            // the same suffix order, so reordering these lines changes the display order.
            int param = 0;
            paramList.Add("DSHD1_I3_NAME", param += 1);
            paramList.Add("DSHD1_I3_TP", param += 1);
            paramList.Add("DSHD1_I3_FMINIMUM", param += 1);
            paramList.Add("DSHD1_I3_FMAXIMUM", param += 1);
            paramList.Add("DSHD1_I3_PKUP_CNT_THRESHOLD", param += 1);
            paramList.Add("DSHD1_I3_NOMINAL_RATIO_ENAB", param += 1);
            paramList.Add("DSHD1_I3_NOMINAL_RATIO_PICKUP", param += 1);
            paramList.Add("DSHD1_I3_FUND_RATIO_ENAB", param += 1);
            paramList.Add("DSHD1_I3_FUND_RATIO_PICKUP", param += 1);
            paramList.Add("DSHD1_I3_TOTAL_SHD_ENAB", param += 1);
            paramList.Add("DSHD1_I3_TOTAL_SHD_PICKUP", param += 1);
            paramList.Add("DSHD1_I3_OPD_ENAB", param += 1);
            paramList.Add("DSHD1_I3_DURATION", param += 1);
            paramList.Add("DSHD1_I3_OPD_THRESHOLD", param += 1);
            paramList.Add("DSHD1_I3_SEC_HRM_BLK_ENAB", param += 1);
            paramList.Add("DSHD1_I3_SEC_HRM_BLK_THRESHOLD", param += 1);
            paramList.Add("DSHD1_I3_SEC_HRM_XBLK_ENAB", param += 1);
            paramList.Add("DSHD1_I3_FIFTH_HRM_BLK_ENAB", param += 1);
            paramList.Add("DSHD1_I3_FIFTH_HRM_BLK_THRESHOLD", param += 1);
            paramList.Add("DSHD1_I3_FIFTH_HRM_XBLK_ENAB", param += 1);
            paramList.Add("DSHD2_I3_NAME", param += 1);
            paramList.Add("DSHD2_I3_TP", param += 1);
            paramList.Add("DSHD2_I3_FMINIMUM", param += 1);
            paramList.Add("DSHD2_I3_FMAXIMUM", param += 1);
            paramList.Add("DSHD2_I3_PKUP_CNT_THRESHOLD", param += 1);
            paramList.Add("DSHD2_I3_NOMINAL_RATIO_ENAB", param += 1);
            paramList.Add("DSHD2_I3_NOMINAL_RATIO_PICKUP", param += 1);
            paramList.Add("DSHD2_I3_FUND_RATIO_ENAB", param += 1);
            paramList.Add("DSHD2_I3_FUND_RATIO_PICKUP", param += 1);
            paramList.Add("DSHD2_I3_TOTAL_SHD_ENAB", param += 1);
            paramList.Add("DSHD2_I3_TOTAL_SHD_PICKUP", param += 1);
            paramList.Add("DSHD2_I3_OPD_ENAB", param += 1);
            paramList.Add("DSHD2_I3_DURATION", param += 1);
            paramList.Add("DSHD2_I3_OPD_THRESHOLD", param += 1);
            paramList.Add("DSHD2_I3_SEC_HRM_BLK_ENAB", param += 1);
            paramList.Add("DSHD2_I3_SEC_HRM_BLK_THRESHOLD", param += 1);
            paramList.Add("DSHD2_I3_SEC_HRM_XBLK_ENAB", param += 1);
            paramList.Add("DSHD2_I3_FIFTH_HRM_BLK_ENAB", param += 1);
            paramList.Add("DSHD2_I3_FIFTH_HRM_BLK_THRESHOLD", param += 1);
            paramList.Add("DSHD2_I3_FIFTH_HRM_XBLK_ENAB", param += 1);
        }
        public void ParamNoDisplayList()
        {

        }

        public void AlterParamList()
        {
            // Both OPER_MINUTE keys of each unit are redirected to their OPD counterparts, so old
            // and new keys share one display position and one formatting rule.
            alterParamList.Add("DSHD1_I3_OPER_MINUTE_PICKUP", "DSHD1_I3_OPD_THRESHOLD");
            alterParamList.Add("DSHD2_I3_OPER_MINUTE_PICKUP", "DSHD2_I3_OPD_THRESHOLD");

            alterParamList.Add("DSHD1_I3_OPER_MINUTE_ENAB", "DSHD1_I3_OPD_ENAB");
            alterParamList.Add("DSHD2_I3_OPER_MINUTE_ENAB", "DSHD2_I3_OPD_ENAB");
        }
    }
}
