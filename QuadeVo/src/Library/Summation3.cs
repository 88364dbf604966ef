/*
 * Turns raw "key=value" setting lines for the two DSHD groups of the SUM3 block into display-ready
 * entries, and hands each one to the SettingObject base with a display sequence. The constructor
 * fills three lookup tables once. paramList gives each full key its sequence number,
 * alterParamList renames older keys to current ones, and paramNoDisplayList holds keys to
 * withhold. ParseKVP prefixes the raw key with the caller's name, applies any rename, and picks a
 * formatter by the key's ending. It then adds a unit or label to each value, or marks a value and
 * the whole object Invalid when it fails to parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuadeVo.Library
{
    /// <summary>
    /// Every table lookup in ParseKVP uses the prefixed full key, so the tables are keyed by names
    /// such as DSHD1_SUM3_TP rather than by the raw key found in the input line.
    /// </summary>
    public class Summation3 : SettingObject
    {
        /// <summary>
        /// Maps each full key to its display sequence; a key absent here is forwarded with sequence
        /// 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are parsed but never forwarded to the base; ParamNoDisplayList adds
        /// none, so every key is forwarded.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps an older full key to its current name; the rename happens before suffix matching,
        /// so the value is formatted by the rules of the new key.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        string ActualName = string.Empty;

        /// <summary>
        /// The three tables are filled here; calling any filling method a second time would make
        /// Dictionary.Add throw ArgumentException on the repeated keys.
        /// </summary>
        public Summation3(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }

        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // The key is the text before the first '=' and the value only the text between the
            // first and second '='; a line with no '=' gets an empty value.
            var keyValuePair = kvp.Split('=');
            var key = keyValuePair[0].Trim();
            // An empty key stays empty and so matches no suffix and no table entry; with Name
            // DSHD1_SUM3 and raw key "TP" the key becomes DSHD1_SUM3_TP.
            if (!string.IsNullOrEmpty(key))
            {
                key = Name + "_" + key;
            }

            var val = keyValuePair.Count() > 1 ? keyValuePair[1].Trim() : "";
            // Example: raw "OPER_MINUTE_PICKUP = 12" under Name DSHD1_SUM3 becomes
            // DSHD1_SUM3_OPD_THRESHOLD, so it is handled by the OPD_THRESHOLD branch instead of
            // _PICKUP and gets sequence 14.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + val;
            }

            // The suffix tests run in this order and stop at the first match; a key matching none
            // leaves kvp as the caller passed it, with its unprefixed, untrimmed key, unless a
            // rename above rebuilt it.
            if (key.EndsWith("NAME"))
            {
                kvp = key + "=" + val;
            }
            else if (key.EndsWith("TP"))
            {
                // Each branch splits the value into parts, rewrites every part in place and
                // rejoins them, so a bad part marks only its own slot Invalid while still setting
                // the object-wide Invalid flag.
                var valList = QuadeVo.ExtensionMethods.ExtensionMethods.SplitParamValue(val);
                for (int i = 0; i < valList.Count(); i++)
                {
                    float num = 0f;
                    // Parsed with the invariant culture and thousands separators allowed, so
                    // "1,234.5" reads as 1234.5 on any machine.
                    if (!float.TryParse(valList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Example: "0.12345" rounds to 0.123, prints as "0.123", is parsed to a
                        // decimal, passed through RemoveUnwantedZeros and given " s"; ToString and
                        // decimal.Parse both use the current culture, so the text round-trips
                        // between them.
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
                    // Frequencies must be whole numbers: "50" becomes "50 Hz", while "50.5" fails
                    // int.TryParse and shows as Invalid.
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
                    // The duration must be an integer and is shown in minutes, e.g. "5" becomes "5
                    // minute".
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
                    // The count is only checked as an integer and is kept without a unit.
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
                // This ending is tested before _PICKUP and _ENAB; a new ending added to this chain
                // must come before any shorter ending that the same key also ends with.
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
                    // Unlike the TP branch, this parse uses the current culture.
                    if (!float.TryParse(valList[i], out num))
                    {
                        valList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The fraction is cut off, not rounded: "12.7" is shown as "12 %".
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
                        // Only a device file version of exactly "401" gives a per-minute label;
                        // any other version string gives per-duration.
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
                        // Only the exact strings "0" and "1" get labels; other integers such as
                        // "2" or "01" pass int.TryParse and are kept as written.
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
                // The caller's seq is always replaced: a listed key takes its paramList number,
                // e.g. DSHD2_SUM3_TP gets 22, and any other key gets 1.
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
            // Pre-increment numbers the keys from 1: DSHD1 keys take 1 to 20 and DSHD2 keys 21 to
            // 40 in the same order, which sets the sequence passed to the base.
            int i = 0;
            paramList.Add("DSHD1_SUM3_NAME", ++i);
            paramList.Add("DSHD1_SUM3_TP", ++i);
            paramList.Add("DSHD1_SUM3_FMINIMUM", ++i);
            paramList.Add("DSHD1_SUM3_FMAXIMUM", ++i);
            paramList.Add("DSHD1_SUM3_PKUP_CNT_THRESHOLD", ++i);
            paramList.Add("DSHD1_SUM3_NOMINAL_RATIO_ENAB", ++i);
            paramList.Add("DSHD1_SUM3_NOMINAL_RATIO_PICKUP", ++i);
            paramList.Add("DSHD1_SUM3_FUND_RATIO_ENAB", ++i);
            paramList.Add("DSHD1_SUM3_FUND_RATIO_PICKUP", ++i);
            paramList.Add("DSHD1_SUM3_TOTAL_SHD_ENAB", ++i);
            paramList.Add("DSHD1_SUM3_TOTAL_SHD_PICKUP", ++i);
            paramList.Add("DSHD1_SUM3_OPD_ENAB", ++i);
            paramList.Add("DSHD1_SUM3_DURATION", ++i);
            paramList.Add("DSHD1_SUM3_OPD_THRESHOLD", ++i);
            paramList.Add("DSHD1_SUM3_SEC_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD1_SUM3_SEC_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD1_SUM3_SEC_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD1_SUM3_FIFTH_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD1_SUM3_FIFTH_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD1_SUM3_FIFTH_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD2_SUM3_NAME", ++i);
            paramList.Add("DSHD2_SUM3_TP", ++i);
            paramList.Add("DSHD2_SUM3_FMINIMUM", ++i);
            paramList.Add("DSHD2_SUM3_FMAXIMUM", ++i);
            paramList.Add("DSHD2_SUM3_PKUP_CNT_THRESHOLD", ++i);
            paramList.Add("DSHD2_SUM3_NOMINAL_RATIO_ENAB", ++i);
            paramList.Add("DSHD2_SUM3_NOMINAL_RATIO_PICKUP", ++i);
            paramList.Add("DSHD2_SUM3_FUND_RATIO_ENAB", ++i);
            paramList.Add("DSHD2_SUM3_FUND_RATIO_PICKUP", ++i);
            paramList.Add("DSHD2_SUM3_TOTAL_SHD_ENAB", ++i);
            paramList.Add("DSHD2_SUM3_TOTAL_SHD_PICKUP", ++i);
            paramList.Add("DSHD2_SUM3_OPD_ENAB", ++i);
            paramList.Add("DSHD2_SUM3_DURATION", ++i);
            paramList.Add("DSHD2_SUM3_OPD_THRESHOLD", ++i);
            paramList.Add("DSHD2_SUM3_SEC_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD2_SUM3_SEC_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD2_SUM3_SEC_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD2_SUM3_FIFTH_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD2_SUM3_FIFTH_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD2_SUM3_FIFTH_HRM_XBLK_ENAB", ++i);

        }

        /// <summary>
        /// A key added here is still parsed but is kept out of the base.
        /// </summary>
        public void ParamNoDisplayList()
        {

        }

        public void AlterParamList()
        {
            // Both renamed targets are also in paramList, so an entry read under its older key
            // takes the current key's sequence.
            alterParamList.Add("DSHD1_SUM3_OPER_MINUTE_PICKUP", "DSHD1_SUM3_OPD_THRESHOLD");
            alterParamList.Add("DSHD2_SUM3_OPER_MINUTE_PICKUP", "DSHD2_SUM3_OPD_THRESHOLD");
            alterParamList.Add("DSHD1_SUM3_OPER_MINUTE_ENAB", "DSHD1_SUM3_OPD_ENAB");
            alterParamList.Add("DSHD2_SUM3_OPER_MINUTE_ENAB", "DSHD2_SUM3_OPD_ENAB");
        }
    }
}
