/*
 * Converts raw key=value settings, whose keys take the passed name as prefix (68 for every key in
 * paramList), into display text and forwards them to the SettingObject base with a display
 * position. The constructor must fill paramList before ParseKVP runs, since each forwarded pair
 * takes its position from it and unlisted keys default to 1. ParseKVP picks one formatter from the
 * ending of the qualified key and replaces any unparsable entry with Invalid, setting the Invalid
 * flag. It then rebuilds the pair from the qualified key and the joined values.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D68 : SettingObject
    {
        /// <summary>
        /// Display position of each qualified key.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are not forwarded; ParamNoDisplayList adds none.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public string ActualName = string.Empty;
        public D68(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }
        /// <summary>
        /// The pre-incremented counter numbers the keys 1 to 18 in the order added, so inserting a
        /// key renumbers every later one.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("68_MODE", ++i);
            paramList.Add("68_ZONE1_BLOCK", ++i);
            paramList.Add("68_ZONE2_BLOCK", ++i);
            paramList.Add("68_ZONE3_BLOCK", ++i);
            paramList.Add("68_ZONE4_BLOCK", ++i);
            paramList.Add("68_ZONE5_BLOCK", ++i);
            paramList.Add("68_TIMER", ++i);
            paramList.Add("68_I1_SUPERV", ++i);
            paramList.Add("68_3I0_BLOCK", ++i);
            paramList.Add("68_RESET_TIME", ++i);
            paramList.Add("68_R1", ++i);
            paramList.Add("68_R2", ++i);
            paramList.Add("68_R3", ++i);
            paramList.Add("68_R4", ++i);
            paramList.Add("68_X1", ++i);
            paramList.Add("68_X2", ++i);
            paramList.Add("68_X3", ++i);
            paramList.Add("68_X4", ++i);
        }

        public void ParamNoDisplayList()
        {

        }
        /// <summary>
        /// The seq argument is replaced by the paramList lookup. There is no renaming step, and a
        /// key matching no branch is forwarded in its original, unprefixed form.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            string[] parts = kvp.Split('=');
            string key = parts[0].Trim();
            string value = parts.Count() > 1 ? parts[1].Trim() : "";

            if (!String.IsNullOrEmpty(key))
            {
                key = Name + "_" + key;
            }


            if (key.EndsWith("MODE"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    int val = 0;
                    if (int.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // 0 is OFF, 1 Block, 2 Trip; any other integer, such as 3 or "02", falls
                        // back to OFF.
                        switch (vals[i])
                        {
                            case "0":
                                vals[i] = "OFF";
                                break;
                            case "1":
                                vals[i] = "Block";
                                break;
                            case "2":
                                vals[i] = "Trip";
                                break;
                            default:
                                vals[i] = "OFF"; // default 0
                                break;
                        }
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }
            else if (key.EndsWith("R1") || key.EndsWith("R2") || key.EndsWith("R3") || key.EndsWith("R4") ||
                    key.EndsWith("X1") || key.EndsWith("X2") || key.EndsWith("X3") || key.EndsWith("X4"))
            {
                // R1 to R4 and X1 to X4 get one decimal and an ohm unit, e.g. "3.14" becomes "3.1
                // ohm".
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 1);
                        vals[i] = val.ToString("0.0") + " ohm";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }
            else if (key.EndsWith("I1_SUPERV") || key.EndsWith("3I0_BLOCK"))
            {
                // Both current values get one decimal and an amp unit.
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 1);
                        vals[i] = val.ToString("0.0") + " A";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("TIMER") || key.EndsWith("RESET_TIME"))
            {
                // Both times get two decimals and a seconds unit, e.g. "1.5" becomes "1.50 s".
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 2);
                        vals[i] = val.ToString("0.00") + " s";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("ZONE1_BLOCK") || key.EndsWith("ZONE2_BLOCK") || key.EndsWith("ZONE3_BLOCK") || key.EndsWith("ZONE4_BLOCK") || key.EndsWith("ZONE5_BLOCK"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    int val = 0;
                    if (int.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only the exact text "0" shows Disabled; any other integer, including
                        // "00" or a negative, shows Enabled.
                        switch (vals[i])
                        {
                            case "0":
                                vals[i] = "Disabled";
                                break;
                            default:
                                vals[i] = "Enabled";
                                break;
                        }
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }

            // Position comes from paramList, e.g. 68_RESET_TIME is 10 and 68_X4 is 18; an unknown
            // key shares position 1 with 68_MODE.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        /// <summary>
        /// Adds nothing to the base XML output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);

        }



    }
}
