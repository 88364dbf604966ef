/*
 * Settings object for the I1 current-element parameters of two sets, DSHD1 and DSHD2. Each
 * incoming key=value line is prefixed with the caller's name and renamed through alterParamList if
 * it uses an older key. Its values are then checked and reformatted for display according to the
 * key's suffix. Finally it is handed to the base class with the sequence number from paramList.
 * The constructor fills the lookup tables, and ParseKVP depends on them. A bad value is replaced
 * by the text "Invalid" and raises the inherited Invalid flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Linq;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library
{
    public class Current1 : SettingObject
    {
        /// <summary>
        /// Maps each prefixed key to its display sequence number, 1 to 40; keys not found here are
        /// stored under sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are skipped by ParseKVP and never reach the base class.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps older key names to current ones, so both spellings end up under the same key and
        /// sequence number.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        /// <summary>
        /// Fills the lookup tables; calling AddParamList or AlterParamList again would throw, since
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        public Current1(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }

        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            string[] kvpList = kvp.Split('=');
            string param1 = kvpList[0].Trim();
            // An empty key gets no prefix, so it matches no table and no suffix and is stored
            // unchanged under sequence 1.
            if (!String.IsNullOrEmpty(param1))
            {
                param1 = Name + "_" + param1;
            }

            // Only the text between the first and second '=' is taken as the value; a line without
            // '=' gets an empty value.
            string param2 = kvpList.Count() > 1 ? kvpList[1].Trim() : "";

            // The rename runs before the suffix tests so that a renamed key takes its new branch.
            // DSHD1_I1_OPER_MINUTE_PICKUP would otherwise end in _PICKUP and get percent
            // formatting; as DSHD1_I1_OPD_THRESHOLD it gets the operations unit.
            if (alterParamList.ContainsKey(param1))
            {
                param1 = alterParamList[param1];
                kvp = param1 + "=" + param2;
            }

            // Suffix tests are tried in this order and the first match wins. A key that matches no
            // suffix and no rename keeps the caller's original, unprefixed line, though its
            // sequence number is still looked up with the prefixed key.
            if (param1.EndsWith("NAME"))
            {
                kvp = param1 + "=" + param2;
            }
            else if (param1.EndsWith("TP"))
            {
                // SplitParamValue gives the separate value strings; each is converted in place,
                // and JoinParamValues puts them back into one value.
                List<string> result = param2.SplitParamValue();

                // Process the values: concatenate " s"
                for (int i = 0; i < result.Count; i++)
                {
                    float val = 0;
                    // Parsing uses the invariant culture, so '.' is the decimal mark and ',' is
                    // accepted as a thousands separator.
                    if (!float.TryParse(result[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                    {
                        result[i] = "Invalid";
                        Invalid = true;
                        continue;
                    }

                    // Rounds to three decimals, formats with exactly three, then strips trailing
                    // zeros. With '.' as the current decimal mark, "1.2500" becomes 1.25, then
                    // "1.250", then 1.250m, then "1.25 s"; "2" ends as "2 s". The format and
                    // decimal.Parse both use the current culture, so they agree with each other.
                    val = (float)Math.Round(val, 3);
                    result[i] = CommonLib.RemoveUnwantedZeros(decimal.Parse(val.ToString("0.000"))).ToString() + " s";
                }

                // Join the modified values back into a single string
                string modifiedRemainingParam = result.JoinParamValues();
                kvp = param1 + "=" + modifiedRemainingParam;
            }
            else if (param1.EndsWith("FMINIMUM") || param1.EndsWith("FMAXIMUM"))
            {
                List<string> result = param2.SplitParamValue();

                // Process the values: concatenate " Hz"
                for (int i = 0; i < result.Count; i++)
                {
                    int val = 0;
                    // Only whole numbers pass: "50" becomes "50 Hz", while "50.5" is marked
                    // Invalid.
                    if (!int.TryParse(result[i], out val))
                    {
                        result[i] = "Invalid";
                        Invalid = true;
                        continue;
                    }

                    result[i] = result[i] + " Hz";
                }

                // Join the modified values back into a single string
                string modifiedRemainingParam = result.JoinParamValues();
                kvp = param1 + "=" + modifiedRemainingParam;
            }
            else if (param1.EndsWith("DURATION"))
            {
                List<string> result = param2.SplitParamValue();

                // Process the values: concatenate " minute"
                for (int i = 0; i < result.Count; i++)
                {
                    int val = 0;
                    // Whole minutes only; "15" becomes "15 minute".
                    if (!int.TryParse(result[i], out val))
                    {
                        result[i] = "Invalid";
                        Invalid = true;
                        continue;
                    }

                    result[i] = result[i] + " minute";
                }

                // Join the modified values back into a single string
                string modifiedRemainingParam = result.JoinParamValues();
                kvp = param1 + "=" + modifiedRemainingParam;
            }
            else if (param1.EndsWith("PKUP_CNT_THRESHOLD"))
            {
                List<string> result = param2.SplitParamValue();

                // Process the values: validate only
                for (int i = 0; i < result.Count; i++)
                {
                    int val = 0;
                    if (!int.TryParse(result[i], out val))
                    {
                        result[i] = "Invalid";
                        Invalid = true;
                        continue;
                    }

                    // Values pass through unchanged; this branch only flags values that are not
                    // integers.
                    result[i] = result[i];
                }

                // Join the modified values back into a single string
                string modifiedRemainingParam = result.JoinParamValues();
                kvp = param1 + "=" + modifiedRemainingParam;
            }
            else if (param1.EndsWith("_HRM_BLK_THRESHOLD"))
            {
                List<string> result = param2.SplitParamValue();

                // Process the values: concatenate " %"
                for (int i = 0; i < result.Count; i++)
                {
                    // Whole-number percentages only; "15" becomes "15 %".
                    int val = 0;
                    if (!int.TryParse(result[i], out val))
                    {
                        result[i] = "Invalid";
                        Invalid = true;
                        continue;
                    }

                    result[i] = result[i] + " %";
                }

                // Join the modified values back into a single string
                string modifiedRemainingParam = result.JoinParamValues();
                kvp = param1 + "=" + modifiedRemainingParam;
            }
            else if (param1.EndsWith("_PICKUP"))
            {
                List<string> result = param2.SplitParamValue();

                // Process the values: concatenate " %" and remove decimal
                for (int i = 0; i < result.Count; i++)
                {
                    float val = 0;
                    // The parse uses the current culture and only checks the value. The kept text
                    // is cut at the first '.', so "12.7" shows as "12 %", cut rather than rounded.
                    if (!float.TryParse(result[i], out val))
                    {
                        result[i] = "Invalid";
                        Invalid = true;
                        continue;
                    }

                    string[] temp = result[i].Split('.');
                    result[i] = temp[0] + " %";
                }

                // Join the modified values back into a single string
                string modifiedRemainingParam = result.JoinParamValues();
                kvp = param1 + "=" + modifiedRemainingParam;
            }
            else if (param1.EndsWith("OPD_THRESHOLD"))
            {
                List<string> result = param2.SplitParamValue();

                // Process the values: concatenate the operations unit
                for (int i = 0; i < result.Count; i++)
                {
                    int val = 0;
                    if (!int.TryParse(result[i], out val))
                    {
                        result[i] = "Invalid";
                        Invalid = true;
                        continue;
                    }

                    // The unit text depends on the loaded file's version: exactly "401" gives per
                    // minute, and any other value gives per duration.
                    if (Device.FileVersion == "401")
                    {
                        result[i] = result[i] + " operations/minute";
                    }
                    else
                    {
                        result[i] = result[i] + " operations/duration";
                    }
                }

                // Join the modified values back into a single string
                string modifiedRemainingParam = result.JoinParamValues();
                kvp = param1 + "=" + modifiedRemainingParam;
            }
            else if (param1.EndsWith("_ENAB"))
            {
                List<string> result = param2.SplitParamValue();

                // Process the values: map to Disabled/Enabled
                for (int i = 0; i < result.Count; i++)
                {
                    int val = 0;
                    if (!int.TryParse(result[i], out val))
                    {
                        result[i] = "Invalid";
                        Invalid = true;
                        continue;
                    }

                    // The switch matches the text, not the parsed number, so only "0" and "1" are
                    // mapped; other integers such as "2" or "01" stay as given.
                    switch (result[i])
                    {
                        case "0":
                            result[i] = "Disabled";
                            break;
                        case "1":
                            result[i] = "Enabled";
                            break;
                    }
                }

                // Join the modified values back into a single string
                string modifiedRemainingParam = result.JoinParamValues();
                kvp = param1 + "=" + modifiedRemainingParam;
            }

            // The sequence lookup uses the prefixed key, and the base class receives kvp as
            // rebuilt by the branches above.
            if (!paramNoDisplayList.ContainsKey(param1))
            {
                seq = paramList.ContainsKey(param1) ? paramList[param1] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Insertion order fixes the sequence numbers: DSHD1 keys get 1 to 20 and DSHD2 keys 21 to
        /// 40, so DSHD1_I1_TP is 2 and DSHD2_I1_TP is 22. Inserting a key shifts every later
        /// number, and the prefixed key built in ParseKVP must equal one of these names exactly.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            // I1 CURRENT ELEMENT PARAMETERS
            paramList.Add("DSHD1_I1_NAME", ++i);
            paramList.Add("DSHD1_I1_TP", ++i);
            paramList.Add("DSHD1_I1_FMINIMUM", ++i);
            paramList.Add("DSHD1_I1_FMAXIMUM", ++i);
            paramList.Add("DSHD1_I1_PKUP_CNT_THRESHOLD", ++i);
            paramList.Add("DSHD1_I1_NOMINAL_RATIO_ENAB", ++i);
            paramList.Add("DSHD1_I1_NOMINAL_RATIO_PICKUP", ++i);
            paramList.Add("DSHD1_I1_FUND_RATIO_ENAB", ++i);
            paramList.Add("DSHD1_I1_FUND_RATIO_PICKUP", ++i);
            paramList.Add("DSHD1_I1_TOTAL_SHD_ENAB", ++i);
            paramList.Add("DSHD1_I1_TOTAL_SHD_PICKUP", ++i);
            paramList.Add("DSHD1_I1_OPD_ENAB", ++i);
            paramList.Add("DSHD1_I1_DURATION", ++i);
            paramList.Add("DSHD1_I1_OPD_THRESHOLD", ++i);
            paramList.Add("DSHD1_I1_SEC_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD1_I1_SEC_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD1_I1_SEC_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD1_I1_FIFTH_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD1_I1_FIFTH_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD1_I1_FIFTH_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD2_I1_NAME", ++i);
            paramList.Add("DSHD2_I1_TP", ++i);
            paramList.Add("DSHD2_I1_FMINIMUM", ++i);
            paramList.Add("DSHD2_I1_FMAXIMUM", ++i);
            paramList.Add("DSHD2_I1_PKUP_CNT_THRESHOLD", ++i);
            paramList.Add("DSHD2_I1_NOMINAL_RATIO_ENAB", ++i);
            paramList.Add("DSHD2_I1_NOMINAL_RATIO_PICKUP", ++i);
            paramList.Add("DSHD2_I1_FUND_RATIO_ENAB", ++i);
            paramList.Add("DSHD2_I1_FUND_RATIO_PICKUP", ++i);
            paramList.Add("DSHD2_I1_TOTAL_SHD_ENAB", ++i);
            paramList.Add("DSHD2_I1_TOTAL_SHD_PICKUP", ++i);
            paramList.Add("DSHD2_I1_OPD_ENAB", ++i);
            paramList.Add("DSHD2_I1_DURATION", ++i);
            paramList.Add("DSHD2_I1_OPD_THRESHOLD", ++i);
            paramList.Add("DSHD2_I1_SEC_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD2_I1_SEC_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD2_I1_SEC_HRM_XBLK_ENAB", ++i);
            paramList.Add("DSHD2_I1_FIFTH_HRM_BLK_ENAB", ++i);
            paramList.Add("DSHD2_I1_FIFTH_HRM_BLK_THRESHOLD", ++i);
            paramList.Add("DSHD2_I1_FIFTH_HRM_XBLK_ENAB", ++i);
        }

        public void ParamNoDisplayList()
        {

        }

        /// <summary>
        /// Keys on the left are matched after prefixing; the names on the right must be in
        /// paramList to get their own sequence number instead of 1.
        /// </summary>
        public void AlterParamList()
        {
            alterParamList.Add("DSHD1_I1_OPER_MINUTE_PICKUP", "DSHD1_I1_OPD_THRESHOLD");
            alterParamList.Add("DSHD2_I1_OPER_MINUTE_PICKUP", "DSHD2_I1_OPD_THRESHOLD");
            alterParamList.Add("DSHD1_I1_OPER_MINUTE_ENAB", "DSHD1_I1_OPD_ENAB");
            alterParamList.Add("DSHD2_I1_OPER_MINUTE_ENAB", "DSHD2_I1_OPD_ENAB");
        }
    }
}
