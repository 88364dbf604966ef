/*
 * Turns one raw "key=value" setting line into a display string with units and passes it, with a
 * display position, to the SettingObject base; this is the SUM2 counterpart of Summation1 and
 * behaves the same way. The constructor fills the lookup tables first. ParseKVP then prefixes the
 * key with Name, swaps OPER_MINUTE aliases for their OPD keys, and formats the value by the key's
 * suffix. Keys in paramNoDisplayList are dropped, and the rest are ordered by paramList. Any item
 * that fails to parse becomes "Invalid" and sets the inherited Invalid flag to true; nothing here
 * clears it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuadeVo;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library
{
    public class Summation1 : SettingObject
    {
        /// <summary>
        /// Maps each fully qualified key to its display position. AddParamList assigns 1 to 20 to
        /// the DSHD1 block and 21 to 40 to the DSHD2 block.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// ParseKVP drops keys found here instead of passing them to the base. ParamNoDisplayList
        /// adds nothing, so no key is dropped.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps an alias key to the key it is formatted and ordered under. The alias and target
        /// keys are both fully qualified.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        string ActualName = String.Empty;
        /// <summary>
        /// All three tables are filled here, before ParseKVP can read them. The fillers use
        /// Dictionary.Add, which throws on a repeated key, so each must run only once per instance.
        /// </summary>
        public Summation1(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();

        }
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // Only the text between the first and second '=' becomes the value. A line without '='
            // gives an empty value.
            var tmpkvp = kvp.Split(new[] { '=' });
            var key = tmpkvp[0].Trim();



            if (!string.IsNullOrEmpty(key))
            {
                // The key is prefixed before the alias and position lookups because their keys
                // include the prefix; for example, Name "DSHD1_SUM1" with key "TP" gives
                // "DSHD1_SUM1_TP". An empty key is left empty, matches no branch below and reaches
                // the base with position 1.
                key = Name + "_" + key;
            }
            var pVal = (tmpkvp.Count() > 1) ? tmpkvp[1].Trim() : "";



            // The alias is resolved before the suffix tests, so "DSHD1_SUM1_OPER_MINUTE_PICKUP" is
            // handled by the OPD_THRESHOLD branch rather than the _PICKUP branch. Rebuilding kvp
            // makes the base see the renamed key.
            if (alterParamList.ContainsKey(key))
            {

                key = alterParamList[key];
                kvp = key + "=" + pVal;
            }

            // The suffix tests run in order and only the first match applies. A NAME value is
            // passed through trimmed, without checking.
            if (key.EndsWith("NAME"))
            {
                kvp = key + "=" + pVal;
            }
            else if (key.EndsWith("TP"))
            {
                // Items are parsed with the invariant culture, so "1,234.5" is read as a grouped
                // number. Valid items are rounded to three decimals and given " s"; for example,
                // "0.12345" rounds to 0.123, formats as "0.123", passes through
                // RemoveUnwantedZeros and gets " s" appended.
                var tpList = pVal.SplitParamValue();
                for (int i = 0; i < tpList.Count; i++)
                {
                    float TPVal = 0;
                    if (!float.TryParse(tpList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out TPVal))
                    {
                        tpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        TPVal = (float)Math.Round(TPVal, 3);
                        // ToString("0.000") and decimal.Parse both use the current culture, so the
                        // text written is the text read back, even where the decimal separator is
                        // a comma.
                        tpList[i] = string.Format("{0}", decimal.Parse(TPVal.ToString("0.000")).RemoveUnwantedZeros()) + " s";
                    }
                }
                var TPString = tpList.JoinParamValues();
                kvp = key + "=" + TPString;
            }
            else if (key.EndsWith("FMINIMUM") || key.EndsWith("FMAXIMUM"))
            {
                // Frequencies must be integers: "50" becomes "50 Hz", while "50.5" fails
                // int.TryParse and becomes "Invalid".
                var FreqList = pVal.SplitParamValue();
                for (int i = 0; i < FreqList.Count; i++)
                {
                    int FVal = 0;
                    if (!int.TryParse(FreqList[i], out FVal))
                    {
                        FreqList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        FreqList[i] = FreqList[i] + " Hz";
                    }

                }
                var FrequencyString = FreqList.JoinParamValues();
                kvp = key + "=" + FrequencyString;
            }
            else if (key.EndsWith("DURATION"))
            {
                // Durations must be integers and get " minute" appended, so "5" becomes "5
                // minute".
                var MinuteList = pVal.SplitParamValue();
                for (int i = 0; i < MinuteList.Count; i++)
                {
                    int operVal = 0;
                    if (!int.TryParse(MinuteList[i], out operVal))
                    {
                        MinuteList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        MinuteList[i] = MinuteList[i] + " minute";
                    }

                }
                var MinuteString = MinuteList.JoinParamValues();
                kvp = key + "=" + MinuteString;
            }
            else if (key.EndsWith("PKUP_CNT_THRESHOLD"))
            {
                // Counts are checked as integers but kept exactly as written, with no unit.
                var FreqList = pVal.SplitParamValue();
                for (int i = 0; i < FreqList.Count; i++)
                {
                    int FVal = 0;
                    if (!int.TryParse(FreqList[i], out FVal))
                    {
                        FreqList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        FreqList[i] = FreqList[i];
                    }

                }
                var FrequencyString = FreqList.JoinParamValues();
                kvp = key + "=" + FrequencyString;
            }
            else if (key.EndsWith("_HRM_BLK_THRESHOLD"))
            {
                // This branch is tested before the more general _PICKUP branch. Integer items get
                // " %" appended.
                var FreqList = pVal.SplitParamValue();
                for (int i = 0; i < FreqList.Count; i++)
                {
                    int FVal = 0;
                    if (!int.TryParse(FreqList[i], out FVal))
                    {
                        FreqList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        FreqList[i] = FreqList[i] + " %";
                    }

                }
                var FrequencyString = FreqList.JoinParamValues();
                kvp = key + "=" + FrequencyString;
            }
            else if (key.EndsWith("_PICKUP"))
            {
                // Items are parsed with the current culture, then cut at the first '.', so "12.7"
                // shows as "12 %": the fraction is dropped, not rounded.
                var FreqList = pVal.SplitParamValue();
                for (int i = 0; i < FreqList.Count; i++)
                {
                    float FVal = 0;
                    if (!float.TryParse(FreqList[i], out FVal))
                    {
                        FreqList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        var str = FreqList[i].Split(new[] { '.' });
                        FreqList[i] = str[0] + " %";
                    }

                }
                var FrequencyString = FreqList.JoinParamValues();
                kvp = key + "=" + FrequencyString;
            }
            else if (key.EndsWith("OPD_THRESHOLD"))
            {
                var OperList = pVal.SplitParamValue();
                for (int i = 0; i < OperList.Count; i++)
                {
                    int operVal = 0;
                    if (!int.TryParse(OperList[i], out operVal))
                    {
                        OperList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The unit depends on Device.FileVersion being exactly the string "401".
                        // Any other string gives "operations/duration".
                        if (Device.FileVersion == "401")
                        {
                            OperList[i] = OperList[i] + " operations/minute";
                        }
                        else
                        {
                            OperList[i] = OperList[i] + " operations/duration";
                        }
                    }

                }
                var OperString = OperList.JoinParamValues();
                kvp = key + "=" + OperString;
            }
            else if (key.EndsWith("_ENAB"))
            {
                // Only the exact strings "0" and "1" are translated. Other integers such as "2" or
                // "01" parse and are kept as written, and non-integers become "Invalid".
                var boolList = pVal.SplitParamValue();
                for (int i = 0; i < boolList.Count; i++)
                {
                    int boolVal = 0;
                    if (!int.TryParse(boolList[i], out boolVal))
                    {
                        boolList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (boolList[i])
                        {
                            case "0":
                                boolList[i] = "Disabled";
                                break;
                            case "1":
                                boolList[i] = "Enabled";
                                break;
                            default:
                                break;
                        }
                    }

                }
                var boolString = boolList.JoinParamValues();
                kvp = key + "=" + boolString;
            }

            // The seq argument passed in is never used. Keys without a paramList entry, such as
            // unknown keys, get position 1.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = (paramList.ContainsKey(key)) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            // The XML output comes entirely from the base class.
            base.FormatXml(e);
        }

        public void AddParamList()
        {
            // Pre-increment makes positions start at 1, and the order of these Add calls is the
            // display order.
            int seq = 0;
            paramList.Add("DSHD1_SUM1_NAME", ++seq);
            paramList.Add("DSHD1_SUM1_TP", ++seq);
            paramList.Add("DSHD1_SUM1_FMINIMUM", ++seq);
            paramList.Add("DSHD1_SUM1_FMAXIMUM", ++seq);
            paramList.Add("DSHD1_SUM1_PKUP_CNT_THRESHOLD", ++seq);
            paramList.Add("DSHD1_SUM1_NOMINAL_RATIO_ENAB", ++seq);
            paramList.Add("DSHD1_SUM1_NOMINAL_RATIO_PICKUP", ++seq);
            paramList.Add("DSHD1_SUM1_FUND_RATIO_ENAB", ++seq);
            paramList.Add("DSHD1_SUM1_FUND_RATIO_PICKUP", ++seq);
            paramList.Add("DSHD1_SUM1_TOTAL_SHD_ENAB", ++seq);
            paramList.Add("DSHD1_SUM1_TOTAL_SHD_PICKUP", ++seq);
            paramList.Add("DSHD1_SUM1_OPD_ENAB", ++seq);
            paramList.Add("DSHD1_SUM1_DURATION", ++seq);
            paramList.Add("DSHD1_SUM1_OPD_THRESHOLD", ++seq);
            paramList.Add("DSHD1_SUM1_SEC_HRM_BLK_ENAB", ++seq);
            paramList.Add("DSHD1_SUM1_SEC_HRM_BLK_THRESHOLD", ++seq);
            paramList.Add("DSHD1_SUM1_SEC_HRM_XBLK_ENAB", ++seq);
            paramList.Add("DSHD1_SUM1_FIFTH_HRM_BLK_ENAB", ++seq);
            paramList.Add("DSHD1_SUM1_FIFTH_HRM_BLK_THRESHOLD", ++seq);
            paramList.Add("DSHD1_SUM1_FIFTH_HRM_XBLK_ENAB", ++seq);

            // The second block continues the same count from 21, so the two blocks never share a
            // position.
            paramList.Add("DSHD2_SUM1_NAME", ++seq);
            paramList.Add("DSHD2_SUM1_TP", ++seq);
            paramList.Add("DSHD2_SUM1_FMINIMUM", ++seq);
            paramList.Add("DSHD2_SUM1_FMAXIMUM", ++seq);
            paramList.Add("DSHD2_SUM1_PKUP_CNT_THRESHOLD", ++seq);
            paramList.Add("DSHD2_SUM1_NOMINAL_RATIO_ENAB", ++seq);
            paramList.Add("DSHD2_SUM1_NOMINAL_RATIO_PICKUP", ++seq);
            paramList.Add("DSHD2_SUM1_FUND_RATIO_ENAB", ++seq);
            paramList.Add("DSHD2_SUM1_FUND_RATIO_PICKUP", ++seq);
            paramList.Add("DSHD2_SUM1_TOTAL_SHD_ENAB", ++seq);
            paramList.Add("DSHD2_SUM1_TOTAL_SHD_PICKUP", ++seq);
            paramList.Add("DSHD2_SUM1_OPD_ENAB", ++seq);
            paramList.Add("DSHD2_SUM1_DURATION", ++seq);
            paramList.Add("DSHD2_SUM1_OPD_THRESHOLD", ++seq);
            paramList.Add("DSHD2_SUM1_SEC_HRM_BLK_ENAB", ++seq);
            paramList.Add("DSHD2_SUM1_SEC_HRM_BLK_THRESHOLD", ++seq);
            paramList.Add("DSHD2_SUM1_SEC_HRM_XBLK_ENAB", ++seq);
            paramList.Add("DSHD2_SUM1_FIFTH_HRM_BLK_ENAB", ++seq);
            paramList.Add("DSHD2_SUM1_FIFTH_HRM_BLK_THRESHOLD", ++seq);
            paramList.Add("DSHD2_SUM1_FIFTH_HRM_XBLK_ENAB", ++seq);

        }
        /// <summary>
        /// Left empty, so paramNoDisplayList stays empty and every parsed key reaches the base.
        /// </summary>
        public void ParamNoDisplayList()
        {
        }
        public void AlterParamList()
        {
            // Each alias points at a key already in paramList, so renamed values keep a real
            // display position instead of the default 1.
            alterParamList.Add("DSHD1_SUM1_OPER_MINUTE_PICKUP", "DSHD1_SUM1_OPD_THRESHOLD");
            alterParamList.Add("DSHD2_SUM1_OPER_MINUTE_PICKUP", "DSHD2_SUM1_OPD_THRESHOLD");

            alterParamList.Add("DSHD1_SUM1_OPER_MINUTE_ENAB", "DSHD1_SUM1_OPD_ENAB");
            alterParamList.Add("DSHD2_SUM1_OPER_MINUTE_ENAB", "DSHD2_SUM1_OPD_ENAB");
        }
    }
}
