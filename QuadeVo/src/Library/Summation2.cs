/*
 * Formats SUM2 setting lines for display in the same way as Summation1, but with its own key
 * tables. The constructor fills the position, hide and alias tables. ParseKVP qualifies each key
 * with Name, replaces OPER_MINUTE aliases with their OPD keys, and applies unit text chosen by the
 * key's ending. The result goes to the base with the key's paramList position unless
 * paramNoDisplayList lists it. Unparseable items are shown as "Invalid" and set the inherited
 * Invalid flag to true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuadeVo;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library
{
    public class Summation2 : SettingObject
    {

        /// <summary>
        /// Display positions for fully qualified SUM2 keys: 1 to 20 for DSHD1 and 21 to 40 for
        /// DSHD2, in the order AddParamList adds them.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are skipped by ParseKVP. The list is empty, so no key is skipped.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Redirects OPER_MINUTE alias keys to the OPD key whose formatting and position they take.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        string ActualName = String.Empty;
        /// <summary>
        /// The tables must be filled before ParseKVP runs. Dictionary.Add throws on a duplicate
        /// key, so the fillers cannot be called again on the same instance.
        /// </summary>
        public Summation2(string name,string actualName, int id = 1) : base(name, id)
        {

            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // Only the part after the first '=' and before any second '=' is used as the value.
            // Without '=', the value is empty.
            var tmpkvp = kvp.Split(new[] { '=' });
            var key = tmpkvp[0].Trim();



            if (!string.IsNullOrEmpty(key))
            {
                // The prefix comes before the lookups because the table keys include it; for
                // example, Name "DSHD2_SUM2" and key "DURATION" give "DSHD2_SUM2_DURATION". An
                // empty key stays empty and gets position 1.
                key = Name + "_" + key;
            }
            var pVal = (tmpkvp.Count() > 1) ? tmpkvp[1].Trim() : "";

            // The alias swap comes first, so an OPER_MINUTE_PICKUP value gets operations units,
            // not a percent sign. kvp is rebuilt with the new key.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + pVal;
            }

            // The first matching suffix wins. NAME values pass through unchanged apart from
            // trimming.
            if (key.EndsWith("NAME"))
            {
                kvp = key + "=" + pVal;
            }
            else if (key.EndsWith("TP"))
            {
                // Invariant-culture parsing accepts grouped numbers such as "1,234.5". Valid items
                // are rounded to three decimals and get " s"; for example, "2.0004" rounds to 2,
                // which formats as "2.000" before RemoveUnwantedZeros.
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
                        // ToString and decimal.Parse both use the current culture here, so the
                        // formatted text parses back correctly.
                        tpList[i] = string.Format("{0}", decimal.Parse(TPVal.ToString("0.000")).RemoveUnwantedZeros()) + " s";
                    }
                }
                var TPString = tpList.JoinParamValues();
                kvp = key + "=" + TPString;
            }
            else if (key.EndsWith("FMINIMUM") || key.EndsWith("FMAXIMUM"))
            {
                // Only integer frequencies are accepted: "60" becomes "60 Hz", and "59.9" becomes
                // "Invalid".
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
                // Integer durations get " minute" appended, for example "10 minute".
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
                // Counts are validated as integers and kept unchanged, with no unit added.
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
                // This branch must stay ahead of the _PICKUP branch. Integer thresholds get " %".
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
                // Parsing uses the current culture, and the shown text keeps only what precedes
                // the first '.', so "8.9" becomes "8 %".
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
                        // The exact string "401" selects "operations/minute". Every other value of
                        // Device.FileVersion selects "operations/duration".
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
                // Only "0" and "1" become Disabled and Enabled. Other integers, such as "3" or
                // "00", stay as written, and non-integers become "Invalid".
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

            // The incoming seq is never used. Known keys get their paramList position, and unknown
            // keys get 1.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = (paramList.ContainsKey(key)) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            // XML formatting is left entirely to the base class.
            base.FormatXml(e);
        }

        public void AddParamList()
        {
            // Positions run from 1 in the order of the Add calls below, which sets the display
            // order.
            int seq = 0;

            paramList.Add("DSHD1_SUM2_NAME", ++seq);
            paramList.Add("DSHD1_SUM2_TP", ++seq);
            paramList.Add("DSHD1_SUM2_FMINIMUM", ++seq);
            paramList.Add("DSHD1_SUM2_FMAXIMUM", ++seq);
            paramList.Add("DSHD1_SUM2_PKUP_CNT_THRESHOLD", ++seq);
            paramList.Add("DSHD1_SUM2_NOMINAL_RATIO_ENAB", ++seq);
            paramList.Add("DSHD1_SUM2_NOMINAL_RATIO_PICKUP", ++seq);
            paramList.Add("DSHD1_SUM2_FUND_RATIO_ENAB", ++seq);
            paramList.Add("DSHD1_SUM2_FUND_RATIO_PICKUP", ++seq);
            paramList.Add("DSHD1_SUM2_TOTAL_SHD_ENAB", ++seq);
            paramList.Add("DSHD1_SUM2_TOTAL_SHD_PICKUP", ++seq);
            paramList.Add("DSHD1_SUM2_OPD_ENAB", ++seq);
            paramList.Add("DSHD1_SUM2_DURATION", ++seq);
            paramList.Add("DSHD1_SUM2_OPD_THRESHOLD", ++seq);
            paramList.Add("DSHD1_SUM2_SEC_HRM_BLK_ENAB", ++seq);
            paramList.Add("DSHD1_SUM2_SEC_HRM_BLK_THRESHOLD", ++seq);
            paramList.Add("DSHD1_SUM2_SEC_HRM_XBLK_ENAB", ++seq);
            paramList.Add("DSHD1_SUM2_FIFTH_HRM_BLK_ENAB", ++seq);
            paramList.Add("DSHD1_SUM2_FIFTH_HRM_BLK_THRESHOLD", ++seq);
            paramList.Add("DSHD1_SUM2_FIFTH_HRM_XBLK_ENAB", ++seq);
            
            // DSHD2 numbering continues at 21, so positions are unique across both blocks.
            paramList.Add("DSHD2_SUM2_NAME", ++seq);
            paramList.Add("DSHD2_SUM2_TP", ++seq);
            paramList.Add("DSHD2_SUM2_FMINIMUM", ++seq);
            paramList.Add("DSHD2_SUM2_FMAXIMUM", ++seq);
            paramList.Add("DSHD2_SUM2_PKUP_CNT_THRESHOLD", ++seq);
            paramList.Add("DSHD2_SUM2_NOMINAL_RATIO_ENAB", ++seq);
            paramList.Add("DSHD2_SUM2_NOMINAL_RATIO_PICKUP", ++seq);
            paramList.Add("DSHD2_SUM2_FUND_RATIO_ENAB", ++seq);
            paramList.Add("DSHD2_SUM2_FUND_RATIO_PICKUP", ++seq);
            paramList.Add("DSHD2_SUM2_TOTAL_SHD_ENAB", ++seq);
            paramList.Add("DSHD2_SUM2_TOTAL_SHD_PICKUP", ++seq);
            paramList.Add("DSHD2_SUM2_OPD_ENAB", ++seq);
            paramList.Add("DSHD2_SUM2_DURATION", ++seq);
            paramList.Add("DSHD2_SUM2_OPD_THRESHOLD", ++seq);
            paramList.Add("DSHD2_SUM2_SEC_HRM_BLK_ENAB", ++seq);
            paramList.Add("DSHD2_SUM2_SEC_HRM_BLK_THRESHOLD", ++seq);
            paramList.Add("DSHD2_SUM2_SEC_HRM_XBLK_ENAB", ++seq);
            paramList.Add("DSHD2_SUM2_FIFTH_HRM_BLK_ENAB", ++seq);
            paramList.Add("DSHD2_SUM2_FIFTH_HRM_BLK_THRESHOLD", ++seq);
            paramList.Add("DSHD2_SUM2_FIFTH_HRM_XBLK_ENAB", ++seq);
        }
        /// <summary>
        /// Adds nothing, so ParseKVP hides no key.
        /// </summary>
        public void ParamNoDisplayList()
        {
        }
        public void AlterParamList()
        {
            // Both aliases of each block point at keys already in paramList, so redirected values
            // are placed at their OPD positions.
            alterParamList.Add("DSHD1_SUM2_OPER_MINUTE_PICKUP", "DSHD1_SUM2_OPD_THRESHOLD");
            alterParamList.Add("DSHD2_SUM2_OPER_MINUTE_PICKUP", "DSHD2_SUM2_OPD_THRESHOLD");

            alterParamList.Add("DSHD1_SUM2_OPER_MINUTE_ENAB", "DSHD1_SUM2_OPD_ENAB");
            alterParamList.Add("DSHD2_SUM2_OPER_MINUTE_ENAB", "DSHD2_SUM2_OPD_ENAB");
        }
    }
}
