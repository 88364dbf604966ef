/*
 * Turns raw power-swing setting lines into display-ready entries for the SettingObject base. The
 * constructor fills the ordering table before any ParseKVP call. ParseKVP then prefixes each key
 * with the given name, picks a formatting branch by key suffix, and rewrites each list item as a
 * label or a rounded number with a unit. It then hands the rebuilt line and its sequence number to
 * base.ParseKVP. A value that fails to parse becomes "Invalid" and sets the shared Invalid flag,
 * while the other values in the list are still converted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    /// <summary>
    /// Power-swing setting block. Raw mode, zone, current, time and impedance codes are mapped to
    /// readable values.
    /// </summary>
    public class D68 : SettingObject
    {
        /// <summary>
        /// Maps a full prefixed key to its display sequence. Lookups only match when ParseKVP is
        /// called with Name "68", and any other key falls back to sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new();
        /// <summary>
        /// Keys listed here would be dropped before reaching the base class, but ParamNoDisplayList
        /// adds none.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new();

        public string ActualName = string.Empty;

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so AddParamList can run only once per instance,
        /// which happens here before any ParseKVP call.
        /// </summary>
        public D68(string name, string actualName, int id = 1) : base(name, id)
        { 
            AddParamList();
            ParamNoDisplayList();

            ActualName = actualName;
        }

        #region Functions
        /// <summary>
        /// Sequence numbers run 1 to 16. Reach settings are ordered R1 to R4 and then X4 down to
        /// X1, and that order is what is displayed.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("68_MODE", i += 1);
            paramList.Add("68_ZONE1_BLOCK", i += 1);
            paramList.Add("68_ZONE2_BLOCK", i += 1);
            paramList.Add("68_ZONE3_BLOCK", i += 1);
            paramList.Add("68_TIMER", i += 1);
            paramList.Add("68_I1_SUPERV", i += 1);
            paramList.Add("68_3IO_BLOCK", i += 1);
            paramList.Add("68_RESET_TIME", i += 1);
            paramList.Add("68_R1", i += 1);
            paramList.Add("68_R2", i += 1);
            paramList.Add("68_R3", i += 1);
            paramList.Add("68_R4", i += 1);
            paramList.Add("68_X4", i += 1);
            paramList.Add("68_X3", i += 1);
            paramList.Add("68_X2", i += 1);
            paramList.Add("68_X1", i += 1);
        }

        public void ParamNoDisplayList()
        {

            return;
        }
        /// <summary>
        /// Unlike D67N and D81, there is no alias table here, so keys are used exactly as prefixed.
        /// </summary>
        public override void ParseKVP(string kvp,string Name,int seq = 1)
        {
            // Only the first two '=' parts are read. A key that matches a branch gets a rebuilt
            // line, so text after a second '=' is lost, while a key that matches no branch is
            // passed on with its original text.
            string[] v = kvp.Split('=');
            string k = v[0].Trim();
            // A line without '=' gives an empty value string.
            string vv = v.Count() > 1 ? v[1].Trim() : "";
            if (!string.IsNullOrEmpty(k))
            {
                // An empty key stays bare rather than becoming Name followed by "_".
                k = Name + "_" + k;
            }
            #region conversion
            // Tested first. None of the other 68 keys end in MODE, so this branch sees only
            // 68_MODE.
            if (k.EndsWith("MODE"))
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    // int.TryParse fails on text such as "1.0" and on values beyond the Int32
                    // range, and both give Invalid.
                    if (!int.TryParse(val[i], out int l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch compares the text, not the parsed number, so "00" parses as
                        // zero yet falls to default and reads as Block.
                        switch (val[i])
                        {
                            case "0":
                                val[i] = "OFF"; break;
                            case "1": val[i] = "Block"; break;
                            // Any nonzero integer code reads as Block.
                            default: val[i] = "Block"; break;
                        }
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("R1") || k.EndsWith("R2") || k.EndsWith("R3") || k.EndsWith("R4") || k.EndsWith("X1") || k.EndsWith("X2") || k.EndsWith("X3") || k.EndsWith("X4"))
            {
                // Matching is by suffix, so any key ending in R1 to R4 or X1 to X4 is formatted as
                // an impedance, not only the eight listed reaches.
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
                        // The fixed "0.0" format always prints one decimal, so a whole number such
                        // as 5 shows as "5.0 ohm".
                        l = (float)Math.Round(l, 1);
                        // Formatted to one decimal, e.g. "12.34" becomes "12.3 ohm".
                        val[i] = l.ToString("0.0") + " ohm";
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("I1_SUPERV") || k.EndsWith("3IO_BLOCK"))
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
                        l = (float)Math.Round(l, 1);
                        // Current thresholds keep one decimal, e.g. "0.84" becomes "0.8 A".
                        val[i] = l.ToString("0.0") + " A";
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("TIMER") || k.EndsWith("RESET_TIME"))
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
                        l = (float)Math.Round(l, 2);
                        // Times keep two decimals, e.g. "1.5" becomes "1.50 s".
                        val[i] = l.ToString("0.00") + " s";
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("ZONE1_BLOCK") || k.EndsWith("ZONE2_BLOCK") || k.EndsWith("ZONE3_BLOCK"))
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!int.TryParse(val[i], out int l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // As with MODE, the match is on text, so "00" parses but reads as Enabled.
                        switch (val[i])
                        {
                            case "0": val[i] = "Disabled"; break;
                            case "1": val[i] = "Enabled"; break;
                            // Any nonzero integer code reads as Enabled.
                            default: val[i] = "Enabled"; break;
                        }
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            #endregion
            // paramNoDisplayList is empty, so every key reaches the base class, and the incoming
            // seq is always replaced by the table value or by 1.
            if (!paramNoDisplayList.ContainsKey(k))
            {
                seq = paramList.ContainsKey(k) ? paramList[k] : 1;
                // The base receives the rebuilt line, so it sees the prefixed key and the
                // converted values rather than the raw codes.
                base.ParseKVP(kvp,seq);
            }
        }
        public override void FormatXml(XmlElement e)
        {
            // Nothing specific to this block is added, and the XML is whatever the base writes for
            // the parsed entries.
            base.FormatXml(e);
        }
        #endregion
    }

}
