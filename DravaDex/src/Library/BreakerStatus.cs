/*
 * Turns raw auto-reclose and breaker-status key/value lines into display text before handing them
 * to the SettingObject base. The constructor fills paramList, which numbers each known key in
 * display order; that number becomes the seq given to base.ParseKVP, and keys not in the list fall
 * back to 1. ParseKVP prefixes the key with the caller's name, then picks one formatting branch by
 * key suffix and rewrites every item that SplitParamValue returns. Input numbers are resolved
 * against Device.vEI, Device.vPLogic and Device.vVI, and both list building and parsing read
 * Device.FileType and Device.FileVersion, so Device must be loaded first. Any item that fails to
 * parse sets the shared Invalid flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex.ExtensionMethods;
using Newtonsoft.Json.Linq;

namespace DravaDex.Library
{
    public class BreakerStatus : SettingObject
    {
        /// <summary>
        /// Maps each prefixed key to its display position. It is built once in the constructor from
        /// the Device file type and version at that moment, so later changes to Device do not
        /// renumber an existing object.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are still formatted but are not passed to base.ParseKVP;
        /// ParamNoDisplayList adds none, so every key is forwarded.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        private string ActualName = string.Empty;

        /// <summary>
        /// Both lists are filled here, and AddParamList reads Device.FileType and
        /// Device.FileVersion, so those must be set before an instance is created.
        /// </summary>
        public BreakerStatus(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            AddParamList();
            ParamNoDisplayList();
        }

        void AddParamList()
        {
            // seq is pre-incremented, so the first key gets 1 and each following key gets the next
            // number in the order added.
            int seq = 0;
            paramList.Add("D79_EI_MAINBKR", ++seq);
            paramList.Add("D79_EI_AUXBKR", ++seq);
            // Only 4500 files at versions 603, 604 or 605 get the six per-phase breaker status
            // keys. Otherwise those keys are absent, so they parse with seq 1, and D79_ENAB gets 3
            // instead of 9, with every later key moving down by six.
            if(Device.FileType == "4500")
            {
                if (Device.FileVersion == "603" || Device.FileVersion == "604" || Device.FileVersion == "605")
                {
                    paramList.Add("D79_1PH_BREAKER_STATUS_MAIN_A", ++seq);
                    paramList.Add("D79_1PH_BREAKER_STATUS_MAIN_B", ++seq);
                    paramList.Add("D79_1PH_BREAKER_STATUS_MAIN_C", ++seq);
                    paramList.Add("D79_1PH_BREAKER_STATUS_AUX_A", ++seq);
                    paramList.Add("D79_1PH_BREAKER_STATUS_AUX_B", ++seq);
                    paramList.Add("D79_1PH_BREAKER_STATUS_AUX_C", ++seq);
                }
            }
            paramList.Add("D79_ENAB", ++seq);
            paramList.Add("D79_NUM_OF_SHOTS", ++seq);
            paramList.Add("D79_T1", ++seq);
            paramList.Add("D79_T2", ++seq);
            paramList.Add("D79_T3", ++seq);
            paramList.Add("D79_T4", ++seq);
            paramList.Add("D79_TP", ++seq);
            paramList.Add("D79_TD", ++seq);
            paramList.Add("D79_TDI", ++seq);
            paramList.Add("D79_SYNC_ENAB", ++seq);
            paramList.Add("D79_MODE", ++seq);
            paramList.Add("D79_TDB", ++seq);
            paramList.Add("D79_TF", ++seq);
            paramList.Add("D79_TC", ++seq);
            paramList.Add("D79_FS_SWITCH", seq++);

            paramList.Add("D79_1PH_MAIN_BREAKER_DETECTION", ++seq);
            paramList.Add("D79_1PH_AUX_BREAKER_DETECTION", ++seq);
            paramList.Add("D79_1PH_INITIATION_A", ++seq);
            paramList.Add("D79_1PH_INITIATION_B", ++seq);
            paramList.Add("D79_1PH_INITIATION_C", ++seq);
            paramList.Add("D79_1PH_ENAB", ++seq);
            paramList.Add("D79_1PH_NUM_OF_SHOTS", ++seq);
            paramList.Add("D79_1PH_T1", ++seq);
            paramList.Add("D79_1PH_TP", ++seq);
            paramList.Add("D79_1PH_TD", ++seq);
            paramList.Add("D79_1PH_TDI", ++seq);
            paramList.Add("D79_1PH_MODE", ++seq);
            paramList.Add("D79_1PH_TDB", ++seq);
            paramList.Add("D79_1PH_TF", ++seq);
            paramList.Add("D79_1PH_TC", ++seq);
            paramList.Add("D79_1PH_FS_SWITCH", ++seq);
        }

        /// <summary>
        /// name is the prefix that turns a raw key into a paramList key. For example, name "D79"
        /// and the line "EI_MAINBKR = 3" give paramName "D79_EI_MAINBKR" and value "3".
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            var words = kvp.Split('=');

            string paramName = words[0].Trim();
            // An empty key is left without the prefix, so a line like "=5" keeps an empty
            // paramName and ends up with seq 1.
            if (!String.IsNullOrEmpty(paramName))
            {
                paramName = name + "_" + paramName;
            }

            // A line with no '=' gets an empty value. Text after a second '=' is dropped, because
            // only words[1] is read.
            string values = words.Count() > 1 ? words[1].Trim() : "";

            // The lookup uses the prefixed name. Every key not in paramList shares position 1.
            seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;

            // The suffix tests run top to bottom and the first match decides the formatting; later
            // branches are not tried, and a key matching none is forwarded unchanged.
            if (paramName.EndsWith("EI_MAINBKR") || paramName.EndsWith("EI_AUXBKR"))
            {
                // Each item is an input number that is replaced by a label such as "EI 3 [name]".
                // A non-numeric item becomes "Invalid" and marks the whole object invalid.
                List<string> stringList = values.SplitParamValue();
                for (int idx = 0; idx < stringList.Count; ++idx)
                {
                    int no = 0;
                    if (!int.TryParse(stringList[idx], out no))
                    {
                        stringList[idx] = "Invalid";
                        Invalid = true;
                    }
                    else if (no == 0 && paramName == "EI_AUXBKR")
                    {
                        stringList[idx] = "Disabled";
                    }
                    else if (Device.FileType == "4500")
                    {
                        //LR: EIs - Max 24.       PSL - 25 to 48.           VIs - 49 to 78.
                        if (int.Parse(stringList[idx]) >= 1 && int.Parse(stringList[idx]) < 25)
                        {
                            // In the 4500 layout, numbers 1 to 24 are EIs. The count check keeps
                            // vEI[no - 1] in range; for example, 5 with only 4 EIs fails it.
                            if (Device.vEI.Count > (no - 1))
                            {
                                stringList[idx] = $"EI {stringList[idx]} [{Device.vEI[no - 1].GetName()}]";
                            }
                            else if (paramName.EndsWith("EI_MAINBKR"))
                            {
                                // A main breaker input whose EI number is past the list is shown
                                // as EI 1.
                                stringList[idx] = $"EI {1} [{Device.vEI[0].GetName()}]";
                            }
                            else
                            {
                                stringList[idx] = "Disabled";
                            }
                        }
                        else if (int.Parse(stringList[idx]) >= 25 && int.Parse(stringList[idx]) < 49)
                        {
                            // In the 4500 layout, 25 to 48 map to PL 1 to 24. Input 30 shows "PL
                            // 6" with the name from vPLogic[5].
                            stringList[idx] = $"PL {int.Parse(stringList[idx]) - 24} [{Device.vPLogic[int.Parse(stringList[idx]) - 25].GetName()}]";
                        }
                        else if (int.Parse(stringList[idx]) >= 49 && int.Parse(stringList[idx]) < 79)
                        {
                            // 49 to 78 map to VI 1 to 30. Input 50 shows "VI 2" with the name of
                            // vVI[1]. Zero, negative and larger numbers fall through to Disabled.
                            stringList[idx] = $"VI {int.Parse(stringList[idx]) - 48} [{Device.vVI[int.Parse(stringList[idx]) - 49].GetName()}]";
                        }
                        else
                        {
                            //default is always parse non listed number as Disabled...
                            stringList[idx] = "Disabled";
                        }
                    }
                    else if(Device.FileVersion == "408" || Device.FileVersion == "407")
                    {
                        //DM: EIs - Max 20.       PSL - 21 to 44.           VIs - 45 to 74.
                        if (int.Parse(stringList[idx]) >= 1 && int.Parse(stringList[idx]) < 21)
                        {
                            // When the file type is not 4500 but the version is 407 or 408, the EI
                            // block is 1 to 20, so every later range sits four lower than in the
                            // 4500 layout.
                            if (Device.vEI.Count > (no - 1))
                            {
                                stringList[idx] = $"EI {stringList[idx]} [{Device.vEI[no - 1].GetName()}]";
                            }
                            else if (paramName.EndsWith("EI_MAINBKR"))
                            {
                                stringList[idx] = $"EI {1} [{Device.vEI[0].GetName()}]";
                            }
                            else
                            {
                                stringList[idx] = "Disabled";
                            }
                        }
                        else if (int.Parse(stringList[idx]) >= 21 && int.Parse(stringList[idx]) < 45)
                        {
                            // Here 21 to 44 map to PL 1 to 24; input 21 shows "PL 1" from
                            // vPLogic[0].
                            stringList[idx] = $"PL {int.Parse(stringList[idx]) - 20} [{Device.vPLogic[int.Parse(stringList[idx]) - 21].GetName()}]";
                        }
                        else if (int.Parse(stringList[idx]) >= 45 && int.Parse(stringList[idx]) < 75)
                        {
                            // 45 to 74 map to VI 1 to 30; for example, 74 gives "VI 30" from
                            // vVI[29].
                            stringList[idx] = $"VI {int.Parse(stringList[idx]) - 44} [{Device.vVI[int.Parse(stringList[idx]) - 45].GetName()}]";
                        }
                        else
                        {
                            //default is always parse non listed number as Disabled...
                            stringList[idx] = "Disabled";
                        }
                    }
                    else
                    {
                        // All other file types use the 1 to 20 EI and 21 to 44 PL ranges and have
                        // no VI range, so 45 and above shows Disabled.
                        if (int.Parse(stringList[idx]) >= 1 && int.Parse(stringList[idx]) < 21)
                        {
                            if (Device.vEI.Count > (no - 1))
                            {
                                stringList[idx] = $"EI {stringList[idx]} [{Device.vEI[no - 1].GetName()}]";
                            }
                            else if (paramName.EndsWith("EI_MAINBKR"))
                            {
                                stringList[idx] = $"EI {1} [{Device.vEI[0].GetName()}]";
                            }
                            else
                            {
                                stringList[idx] = "Disabled";
                            }
                        }
                        else if (int.Parse(stringList[idx]) >= 21 && int.Parse(stringList[idx]) < 45)
                        {
                            stringList[idx] = $"PL {int.Parse(stringList[idx]) - 20} [{Device.vPLogic[int.Parse(stringList[idx]) - 21].GetName()}]";
                        }
                        else
                        {
                            //default is always parse non listed number as Disabled...
                            stringList[idx] = "Disabled";
                        }
                    }
                           
                } 
                // The rewritten items are joined back, and the line is rebuilt with the prefixed
                // name; that is the form the base receives.
                string value = stringList.JoinParamValues();
                kvp = paramName + "=" + value;
            }
            else if (paramName.EndsWith("MAIN_C") ||
                     paramName.EndsWith("MAIN_B") ||
                     paramName.EndsWith("MAIN_A") ||
                     paramName.EndsWith("AUX_A") ||
                     paramName.EndsWith("AUX_B") ||
                     paramName.EndsWith("AUX_C") ||
                     paramName.EndsWith("INITIATION_A") ||
                     paramName.EndsWith("INITIATION_C") ||
                     paramName.EndsWith("INITIATION_B"))
            {
                // Per-phase status and initiation inputs always use the 4500 numbering, whatever
                // Device.FileType is, and zero explicitly means Disabled.
                List<string> stringList = values.SplitParamValue();
                for (int idx = 0; idx < stringList.Count; ++idx)
                {
                    int no = 0;
                    if (!int.TryParse(stringList[idx], out no))
                    {
                        stringList[idx] = "Invalid";
                        Invalid = true;
                    }
                    else if(no == 0)
                    {
                        stringList[idx] = "Disabled";
                    }
                    else
                    {
                        //LR: EIs - Max 24.       PSL - 25 to 48.           VIs - 49 to 78.
                        if (int.Parse(stringList[idx]) >= 1 && int.Parse(stringList[idx]) < 25)
                        {
                            // Unlike the breaker inputs above, an EI number past vEI.Count shows
                            // Disabled here, with no fallback to EI 1.
                            if (Device.vEI.Count > (no - 1))
                            {
                                stringList[idx] = $"EI {stringList[idx]} [{Device.vEI[no - 1].GetName()}]";
                            }
                            else
                            {
                                //default is always parse non listed number as Disabled...
                                stringList[idx] = "Disabled";
                            }
                        }
                        else if (int.Parse(stringList[idx]) >= 25 && int.Parse(stringList[idx]) < 49)
                        {
                            stringList[idx] = $"PL {int.Parse(stringList[idx]) - 24} [{Device.vPLogic[int.Parse(stringList[idx]) - 25].GetName()}]";
                        }
                        else if (int.Parse(stringList[idx]) >= 49 && int.Parse(stringList[idx]) < 79)
                        {
                            stringList[idx] = $"VI {int.Parse(stringList[idx]) - 48} [{Device.vVI[int.Parse(stringList[idx]) - 49].GetName()}]";
                        }
                        else
                        {
                            //default is always parse non listed number as Disabled...
                            stringList[idx] = "Disabled";
                        }
                    }
                    
                }
                string value = stringList.JoinParamValues();
                kvp = paramName + "=" + value;
            }
            else if (paramName.EndsWith("TDI") ||
                     paramName.EndsWith("TDB") ||
                     paramName.EndsWith("T1") ||
                     paramName.EndsWith("T2") ||
                     paramName.EndsWith("T4") ||
                     paramName.EndsWith("T3") ||
                     paramName.EndsWith("TD") ||
                     paramName.EndsWith("TP") ||
                     paramName.EndsWith("TF") ||
                     paramName.EndsWith("TC"))
            {
                // Timer items are parsed as float with the current culture, rounded to one decimal
                // and given a seconds suffix. For example, "12.04" becomes "12.0 s" and "5"
                // becomes "5.0 s".
                List<string> stringList = values.SplitParamValue();
                for (int idx = 0; idx < stringList.Count; ++idx)
                {
                    float no = 0.0f;
                    if (!float.TryParse(stringList[idx], out no))
                    {
                        stringList[idx] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        no = (float)Math.Round(no, 1);
                        stringList[idx] = no.ToString("0.0") + " s";
                    }

                }
                string value = stringList.JoinParamValues();
                kvp = paramName + "=" + value;
            }
            else if (paramName.EndsWith("ENAB"))
            {
                // The three-pole and single-pole enable keys and D79_SYNC_ENAB all land here.
                List<string> stringList = values.SplitParamValue();
                for (int idx = 0; idx < stringList.Count; ++idx)
                {
                    int no = 0;
                    if (!int.TryParse(stringList[idx], out no))
                    {
                        stringList[idx] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch tests the original text, not the parsed number. So "01"
                        // passes TryParse yet shows Disabled; only the exact text "1" shows
                        // Enabled.
                        switch (stringList[idx])
                        {
                            case "0": stringList[idx] = "Disabled"; break;
                            case "1": stringList[idx] = "Enabled"; break; //LR ENABLED = 1
                            default: stringList[idx] = "Disabled"; break;
                        }
                    }

                }
                string value = stringList.JoinParamValues();
                kvp = paramName + "=" + value;
            }
            else if (paramName.EndsWith("NUM_OF_SHOTS"))
            {
                // Shot counts are only checked to be integers; a valid item keeps its original
                // text.
                List<string> stringList = values.SplitParamValue();
                for (int idx = 0; idx < stringList.Count; ++idx)
                {
                    int no = 0;
                    if (!int.TryParse(stringList[idx], out no))
                    {
                        stringList[idx] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        stringList[idx] = stringList[idx];
                    }

                }
                string value = stringList.JoinParamValues();
                kvp = paramName + "=" + value;
            }
            else if (paramName.EndsWith("MODE"))
            {
                List<string> stringList = values.SplitParamValue();
                for (int idx = 0; idx < stringList.Count; ++idx)
                {
                    int no = 0;
                    if (!int.TryParse(stringList[idx], out no))
                    {
                        stringList[idx] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Codes 0 to 3 pick the breaker order. Any other integer text, including
                        // "02", is shown as Main Only, the same as 0.
                        switch (stringList[idx])
                        {
                            case "0": stringList[idx] = "Main Only"; break;
                            case "1": stringList[idx] = "Aux. Only"; break;
                            case "2": stringList[idx] = "Main then Aux."; break;
                            case "3": stringList[idx] = "Aux. then Main"; break;
                            default: stringList[idx] = "Main Only"; break;
                        }
                    }

                }
                string value = stringList.JoinParamValues();
                kvp = paramName + "=" + value;
            }
            else if (paramName.EndsWith("FS_SWITCH"))
            {
                List<string> stringList = values.SplitParamValue();
                for (int idx = 0; idx < stringList.Count; ++idx)
                {
                    int no = 0;
                    if (!int.TryParse(stringList[idx], out no))
                    {
                        stringList[idx] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The code picks which timer the close waits for. Any integer text other
                        // than "1" is shown as the follower time option.
                        switch (stringList[idx])
                        {
                            case "0": stringList[idx] = "Close after the Recloser Follower Time (TF)"; break;
                            case "1": stringList[idx] = "Close after the Recloser Reset Time (TD)"; break;

                            default: stringList[idx] = "Close after the Recloser Follower Time (TF)"; break;
                        }
                    }

                }
                string value = stringList.JoinParamValues();
                kvp = paramName + "=" + value;
            }
            else if (paramName.EndsWith("MAIN_BREAKER_DETECTION") || 
                     paramName.EndsWith("AUX_BREAKER_DETECTION"))
            {
                List<string> stringList = values.SplitParamValue();
                for (int idx = 0; idx < stringList.Count; ++idx)
                {
                    int no = 0;
                    if (!int.TryParse(stringList[idx], out no))
                    {
                        stringList[idx] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Detection source: "1" is shown as breaker status, and any other integer
                        // text as phase current.
                        switch (stringList[idx])
                        {
                            case "0": stringList[idx] = "Phase Current"; break;
                            case "1": stringList[idx] = "CB Status"; break;
                            default: stringList[idx] = "Phase Current"; break;
                        }
                    }

                }
                string value = stringList.JoinParamValues();
                kvp = paramName + "=" + value;
            }

            // seq here is the paramList position found earlier, not the caller's argument.
            // Filtered keys would still have set Invalid above but would not reach the base.
            if (!paramNoDisplayList.ContainsKey(paramName))
            {
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// This method is left empty, so paramNoDisplayList stays empty and no key is held back.
        /// </summary>
        public void ParamNoDisplayList()
        {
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
