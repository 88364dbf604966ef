/*
 * Formats raw "key=value" setting lines for the two DSHD groups of the SUM4 block and forwards
 * each to the SettingObject base with a display sequence. The constructor fills three tables:
 * key-to-sequence in paramList, old-to-new key names in alterParamList, and withheld keys in
 * paramNoDisplayList. ParseKVP joins the caller's name and the raw key, applies any rename, and
 * chooses a formatter from the key's ending. It rewrites each value with a unit or label, or with
 * "Invalid" plus the object-wide Invalid flag when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuadeVo.Library
{
    /// <summary>
    /// All lookups use the full prefixed key, so the tables are keyed by names such as
    /// DSHD1_SUM4_TP and not by the raw key in the line.
    /// </summary>
    public class Summation4 : SettingObject
    {
        /// <summary>
        /// Full key to display sequence; any key missing here is forwarded with sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Listed keys are parsed but not forwarded; ParamNoDisplayList adds none, so every key
        /// reaches the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Old full key to current full key; because the rename comes before suffix matching, the
        /// renamed value uses the formatting of its new name.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        string ActualName = string.Empty;

        /// <summary>
        /// The tables are filled once here; running a filling method again would make
        /// Dictionary.Add throw ArgumentException for keys already present.
        /// </summary>
        public Summation4(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }

        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // The key is everything before the first '=' and the value only what lies between the
            // first and second '='; with no '=' the value is empty.
            var keyValuePair = kvp.Split('=');
            var key = keyValuePair[0].Trim();
            // An empty key is left empty and matches neither a suffix nor a table entry; Name
            // DSHD2_SUM4 with raw key "DURATION" gives DSHD2_SUM4_DURATION.
            if (!string.IsNullOrEmpty(key))
            {
                key = Name + "_" + key;
            }

            var val = keyValuePair.Count() > 1 ? keyValuePair[1].Trim() : "";
            // Example: raw "OPER_MINUTE_ENAB=1" under Name DSHD2_SUM4 becomes DSHD2_SUM4_OPD_ENAB,
            // is labelled "Enabled" by the _ENAB branch and gets sequence 32.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + val;
            }

            // The first matching ending wins; a key matching none is forwarded with kvp exactly as
            // received, unprefixed and untrimmed, unless the rename above rebuilt it.
            if (key.EndsWith("NAME"))
            {
                kvp = key + "=" + val;
            }
            else if (key.EndsWith("TP"))
            {
                // Every branch splits the value into parts, rewrites each part in place and
                // rejoins them, so one bad part turns only its own slot into "Invalid" but still
                // sets the object-wide flag.
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    float num = 0f;
                    // Invariant culture with thousands separators allowed: "2,000.25" reads as
                    // 2000.25 whatever the machine culture.
                    if (!float.TryParse(valList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Example: "1.23456" rounds to 1.235, prints as "1.235", becomes a
                        // decimal, goes through RemoveUnwantedZeros and gains " s"; the current
                        // culture is used both to print and to parse, so the two steps agree.
                        num = (float)(Math.Round((double)num, 3));
                        valList[i] = CommonLib.RemoveUnwantedZeros(decimal.Parse(num.ToString("0.000"))).ToString() + " s";
                    }
                }

                var value = QuadeVo.ExtensionMethods.ExtensionMethods.JoinParamValues(valList);
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("FMINIMUM") || key.EndsWith("FMAXIMUM"))
            {
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    int num = 0;
                    // Whole numbers only: "60" becomes "60 Hz" and "59.9" is shown as Invalid.
                    if (!int.TryParse(valList[i], out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        valList[i] = valList[i] + " Hz";
                    }
                }

                var value = QuadeVo.ExtensionMethods.ExtensionMethods.JoinParamValues(valList);
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("DURATION"))
            {
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    int num = 0;
                    // The duration must be an integer and is shown in minutes, e.g. "10" becomes
                    // "10 minute".
                    if (!int.TryParse(valList[i], out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        valList[i] = valList[i] + " minute";
                    }
                }

                var value = QuadeVo.ExtensionMethods.ExtensionMethods.JoinParamValues(valList);
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("PKUP_CNT_THRESHOLD"))
            {
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    int num = 0;
                    // The count is checked as an integer and kept as written, with no unit.
                    if (!int.TryParse(valList[i], out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        valList[i] = valList[i];
                    }
                }

                var value = QuadeVo.ExtensionMethods.ExtensionMethods.JoinParamValues(valList);
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("_HRM_BLK_THRESHOLD"))
            {
                // Checked ahead of _PICKUP and _ENAB; any new ending placed in this chain must
                // precede a shorter ending the same keys also end with.
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    int num = 0;
                    if (!int.TryParse(valList[i], out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        valList[i] = valList[i] + " %";
                    }
                }

                var value = QuadeVo.ExtensionMethods.ExtensionMethods.JoinParamValues(valList);
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("_PICKUP"))
            {
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    float num = 0f;
                    // This parse uses the current culture, unlike the TP branch.
                    if (!float.TryParse(valList[i], out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The part after the first '.' is dropped rather than rounded, so "8.9"
                        // becomes "8 %".
                        var tempNum = valList[i].Split('.');
                        valList[i] = tempNum[0] + " %";
                    }
                }

                var value = QuadeVo.ExtensionMethods.ExtensionMethods.JoinParamValues(valList);
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("OPD_THRESHOLD"))
            {
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    int num = 0;
                    if (!int.TryParse(valList[i], out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // A file version of exactly "401" yields a per-minute label; every other
                        // version string yields per-duration.
                        if (Device.FileVersion == "401")
                        {
                            valList[i] = valList[i] + " operations/minute";
                        }
                        else
                        {
                            valList[i] = valList[i] + " operations/duration";
                        }
                    }
                }
                var value = QuadeVo.ExtensionMethods.ExtensionMethods.JoinParamValues(valList);
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("_ENAB"))
            {
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    int num = 0;
                    if (!int.TryParse(valList[i], out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only "0" and "1" get labels; other integers such as "3" or "00" pass
                        // int.TryParse but stay as written.
                        switch (valList[i])
                        {
                            case "0":
                                valList[i] = "Disabled";
                                break;
                            case "1":
                                valList[i] = "Enabled";
                                break;
                        }
                    }
                }

                var value = QuadeVo.ExtensionMethods.ExtensionMethods.JoinParamValues(valList);
                kvp = key + "=" + value;
            }


            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The incoming seq is always overwritten: a listed key gets its paramList number,
                // e.g. DSHD1_SUM4_FMAXIMUM gets 4, and any other key gets 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Adds nothing to the base formatting.
        /// </summary>
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }

        public void AddParamList()
        {
            // Pre-increment starts numbering at 1: DSHD1 keys take 1 to 20 and DSHD2 keys 21 to 40
            // in the same order, which becomes the sequence given to the base.
            int i = 0;
            paramList.Add("DSHD1_SUM4_NAME", ++i);
            paramList.Add("DSHD1_SUM4_TP", ++i);
            paramList.Add("DSHD1_SUM4_FMINIMUM", ++i);
            paramList.Add("DSHD1_SUM4_FMAXIMUM", ++i);
            paramList.Add("DSHD1_SUM4_PKUP_CNT_THRESHOLD", ++i);
            paramList.Add("DSHD1_SUM4_NOMINAL_RATIO_ENAB", ++i);
            paramList.Add("DSHD1_SUM4_NOMINAL_RATIO_PICKUP", ++i);
            paramList.Add("DSHD1_SUM4_FUND_RATIO_ENAB", ++i);
            paramList.Add("DSHD1_SUM4_FUND_RATIO_PICKUP", ++i);
            paramList.Add("DSHD1_SUM4_TOTAL_SHD_ENAB", ++i);
            paramList.Add("DSHD1_SUM4_TOTAL_SHD_PICKUP", ++i);
            paramList.Add("DSHD1_SUM4_OPD_ENAB", ++i);
            paramList.Add("DSHD1_SUM4_DURATION", ++i);
            paramList.Add("DSHD1_SUM4_OPD_THRESHOLD", ++i);
            paramList.Add("DSHD1_SUM4_SEC_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD1_SUM4_SEC_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD1_SUM4_SEC_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD1_SUM4_FIFTH_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD1_SUM4_FIFTH_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD1_SUM4_FIFTH_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD2_SUM4_NAME", ++i);
            paramList.Add("DSHD2_SUM4_TP", ++i);
            paramList.Add("DSHD2_SUM4_FMINIMUM", ++i);
            paramList.Add("DSHD2_SUM4_FMAXIMUM", ++i);
            paramList.Add("DSHD2_SUM4_PKUP_CNT_THRESHOLD", ++i);
            paramList.Add("DSHD2_SUM4_NOMINAL_RATIO_ENAB", ++i);
            paramList.Add("DSHD2_SUM4_NOMINAL_RATIO_PICKUP", ++i);
            paramList.Add("DSHD2_SUM4_FUND_RATIO_ENAB", ++i);
            paramList.Add("DSHD2_SUM4_FUND_RATIO_PICKUP", ++i);
            paramList.Add("DSHD2_SUM4_TOTAL_SHD_ENAB", ++i);
            paramList.Add("DSHD2_SUM4_TOTAL_SHD_PICKUP", ++i);
            paramList.Add("DSHD2_SUM4_OPD_ENAB", ++i);
            paramList.Add("DSHD2_SUM4_DURATION", ++i);
            paramList.Add("DSHD2_SUM4_OPD_THRESHOLD", ++i);
            paramList.Add("DSHD2_SUM4_SEC_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD2_SUM4_SEC_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD2_SUM4_SEC_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD2_SUM4_FIFTH_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD2_SUM4_FIFTH_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD2_SUM4_FIFTH_HRM_XBLK_ENAB", ++i);
        }

        /// <summary>
        /// A key added here is parsed but not forwarded to the base.
        /// </summary>
        public void ParamNoDisplayList()
        {

        }

        public void AlterParamList()
        {
            // The renamed targets are all in paramList, so values read under the older names take
            // the current key's sequence.
            alterParamList.Add("DSHD1_SUM4_OPER_MINUTE_PICKUP", "DSHD1_SUM4_OPD_THRESHOLD");
            alterParamList.Add("DSHD2_SUM4_OPER_MINUTE_PICKUP", "DSHD2_SUM4_OPD_THRESHOLD");
            alterParamList.Add("DSHD1_SUM4_OPER_MINUTE_ENAB", "DSHD1_SUM4_OPD_ENAB");
            alterParamList.Add("DSHD2_SUM4_OPER_MINUTE_ENAB", "DSHD2_SUM4_OPD_ENAB");
        }
    }
}
