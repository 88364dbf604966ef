/*
 * Converts raw key=value settings, whose keys take the passed name as prefix (79 for every key in
 * paramList), into display text. It forwards them to the SettingObject base with a position from
 * paramList. The selection key maps codes to phase modes, and the delay and timer keys become
 * seconds. The BFI keys turn a signal number into a label naming an entry in the Device lists vEI,
 * vPLogic or vVI, with number ranges that depend on Device.FileType. Because those names are read
 * at parse time, the lists must already be loaded when this parser runs, or the entries show
 * Disabled.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D79 : SettingObject
    {
        /// <summary>
        /// Display position per qualified key, 1 to 16 in the order AddParamList adds them; unknown
        /// keys get 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are not forwarded; ParamNoDisplayList adds none.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private string ActualName = string.Empty;
        /// <summary>
        /// Both private table builders run once here; a repeat call would throw on the duplicate
        /// Dictionary keys.
        /// </summary>
        public D79(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            AddParamList();
            ParamNoDisplayList();
        }



        /// <summary>
        /// The pre-incremented counter numbers keys from 1, so inserting a key shifts every later
        /// position.
        /// </summary>
        private void AddParamList()
        {
            int i = 0;

            paramList.Add("79_SELECT", ++i);
            paramList.Add("79_SP_OPEN_MAX_DLY", ++i);
            paramList.Add("79_TP_SUPERV_PUT_DLY", ++i);
            paramList.Add("79_TP_SUPERV_DOT_DLY", ++i);
            paramList.Add("79_SP_SUPERV_PUT_DLY", ++i);
            paramList.Add("79_SP_SUPERV_DOT_DLY", ++i);
            paramList.Add("79_FL_TIMER_ENAB", ++i);
            paramList.Add("79_FAULT_LOCKOUT_T", ++i);
            paramList.Add("79_MAIN_APHASE_BFI", ++i);
            paramList.Add("79_MAIN_BPHASE_BFI", ++i);
            paramList.Add("79_MAIN_CPHASE_BFI", ++i);
            paramList.Add("79_MAIN_3PHASE_BFI", ++i);
            paramList.Add("79_AUX_APHASE_BFI", ++i);
            paramList.Add("79_AUX_BPHASE_BFI", ++i);
            paramList.Add("79_AUX_CPHASE_BFI", ++i);
            paramList.Add("79_AUX_3PHASE_BFI", ++i);
        }

        private void ParamNoDisplayList()
        {

        }

        /// <summary>
        /// The seq argument is replaced by the paramList position. A key matching no branch is
        /// forwarded unchanged, without the name prefix. Entries that fail to parse become Invalid
        /// and set the Invalid flag, which this code never clears.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            string[] parts = kvp.Split('=');
            string key = parts[0].Trim();
            if (!String.IsNullOrEmpty(key))
            {
                key = name + "_" + key;
            }


            string value = parts.Count() > 1 ? parts[1].Trim() : "";
            // Exact match rather than an ending test, so this branch only fires when name is "79".
            if (key == "79_SELECT")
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
                        // 1 is 3 Phase, 2 is 1 Phase, 3 is 1/3 Phase; 0, 4 or any other integer
                        // falls back to 3 Phase.
                        switch (vals[i])
                        {
                            case "1":
                                vals[i] = "3 Phase";
                                break;
                            case "2":
                                vals[i] = "1 Phase";
                                break;
                            case "3":
                                vals[i] = "1/3 Phase";
                                break;
                            default:
                                vals[i] = "3 Phase"; // default 1
                                break;
                        }
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }
            else if (key.EndsWith("SP_OPEN_MAX_DLY"))
            {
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
                        // Delays keep three decimals in seconds, e.g. "0.25" becomes "0.250 s".
                        val = (float)Math.Round(val, 3);
                        vals[i] = val.ToString("0.000") + " s";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("TP_SUPERV_DOT_DLY") || key.EndsWith("TP_SUPERV_PUT_DLY"))
            {
                // None of the delay keys ends with another's suffix, so the order of these delay
                // branches does not change which one fires.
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
                        val = (float)Math.Round(val, 3);
                        vals[i] = val.ToString("0.000") + " s";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }

            else if (key.EndsWith("SP_SUPERV_PUT_DLY"))
            {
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
                        val = (float)Math.Round(val, 3);
                        vals[i] = val.ToString("0.000") + " s";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }

            else if (key.EndsWith("SP_SUPERV_DOT_DLY"))
            {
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
                        val = (float)Math.Round(val, 3);
                        vals[i] = val.ToString("0.000") + " s";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }

            else if (key.EndsWith("FL_TIMER_ENAB"))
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
                        // Only 0 and 1 are named; any other integer shows Disabled, the same as 0.
                        switch (vals[i])
                        {
                            case "0":
                                vals[i] = "Disabled";
                                break;
                            case "1":
                                vals[i] = "Enabled";
                                break;
                            default:
                                vals[i] = "Disabled";
                                break;
                        }
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }

            else if (key.EndsWith("FAULT_LOCKOUT_T"))
            {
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
                        // The fault lockout time keeps two decimals, not the three used for the
                        // delays above.
                        val = (float)Math.Round(val, 2);
                        vals[i] = val.ToString("0.00") + " s";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("MAIN_APHASE_BFI") || key.EndsWith("MAIN_BPHASE_BFI") || key.EndsWith("MAIN_CPHASE_BFI") ||
                    key.EndsWith("AUX_APHASE_BFI") || key.EndsWith("AUX_BPHASE_BFI") || key.EndsWith("AUX_CPHASE_BFI") ||
                    key.EndsWith("MAIN_3PHASE_BFI") || key.EndsWith("AUX_3PHASE_BFI"))
            {
                // Each entry is a signal number decoded by Device.FileType. For a file type other
                // than "4500" or "4000" the parsed number is left as it was.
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
                        if (Device.FileType == "4500")
                        {
                            // For "4500", 1 to 24 select EI entries, 25 to 48 PL entries and 49 to
                            // 78 VI entries, each numbered from 1 within its list. Example: 30
                            // gives PL 6, labelled with the name of vPLogic[5] if that list has at
                            // least six entries. Zero, negatives and values above 78 show
                            // Disabled.
                            if (val >= 1 && val <= 24)
                            {
                                // A Count greater than val - 1 means index val - 1 exists; a
                                // shorter list gives Disabled instead of an out-of-range
                                // exception.
                                if (Device.vEI.Count > val - 1)
                                {
                                    // The EI label reuses the entry text as given, while the PL
                                    // and VI labels print the recomputed number.
                                    vals[i] = $"EI {vals[i]} [{Device.vEI[val - 1].GetName()}]";
                                }
                                else
                                {
                                    vals[i] = "Disabled";
                                }
                            }
                            else if (val >= 25 && val <= 48)
                            {
                                int val2 = val - 24;
                                if (Device.vPLogic.Count > val2 - 1)
                                {
                                    vals[i] = $"PL {val2} [{Device.vPLogic[val2 - 1].GetName()}]";
                                }
                                else
                                {
                                    vals[i] = "Disabled";
                                }
                            }
                            else if (val >= 49 && val <= 78)
                            {
                                int val2 = val - 48;
                                if (Device.vVI.Count > val2 - 1)
                                {
                                    vals[i] = $"VI {val2} [{Device.vVI[val2 - 1].GetName()}]";
                                }
                                else
                                {
                                    vals[i] = "Disabled";

                                }
                            }
                            else
                            {
                                vals[i] = "Disabled";
                            }
                        }
                        else if (Device.FileType == "4000")
                        {
                            // For "4000" the blocks are 1 to 20 for EI, 21 to 44 for PL and 45 to
                            // 74 for VI. Example: 50 gives VI 6, labelled from vVI[5]; anything
                            // outside 1 to 74 shows Disabled.
                            if (val >= 1 && val <= 20)
                            {
                                if (Device.vEI.Count > val - 1)
                                {
                                    vals[i] = $"EI {vals[i]} [{Device.vEI[val - 1].GetName()}]";
                                }
                                else
                                {
                                    vals[i] = "Disabled";
                                }
                            }
                            else if (val >= 21 && val <= 44)
                            {
                                int val2 = val - 20;
                                if (Device.vPLogic.Count > val2 - 1)
                                {
                                    vals[i] = $"PL {val2} [{Device.vPLogic[val2 - 1].GetName()}]";
                                }
                                else
                                {
                                    vals[i] = "Disabled";
                                }
                            }
                            else if (val >= 45 && val <= 74)
                            {
                                int val2 = val - 44;
                                if (Device.vVI.Count > val2 - 1)
                                {
                                    vals[i] = $"VI {val2} [{Device.vVI[val2 - 1].GetName()}]";
                                }
                                else
                                {
                                    vals[i] = "Disabled";

                                }
                            }
                            else
                            {
                                vals[i] = "Disabled";
                            }
                        }
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }
            // Keys are placed by paramList, e.g. 79_FAULT_LOCKOUT_T at 8 and 79_AUX_3PHASE_BFI at
            // 16.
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
