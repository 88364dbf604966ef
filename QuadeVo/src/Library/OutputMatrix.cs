/*
 * Turns a device's output-matrix settings into readable text and passes them, each with a fixed
 * sort position, to the SettingObject base. The constructor builds a name-to-position table and a
 * rename table. ParseKVP renames the key, splits the value into tokens and reads each numeric
 * token as a 32-entry bit list, then writes output-contact, recording and LED text for the ACTIONS
 * and ACTIONS_2 sections. ACTIONS and OUTPUTS lines create entries through the base class.
 * ACTIONS_2 and OUTPUTS_2 lines only append to an entry already stored under the same key in
 * cProperties, so a key's first-pass section must be parsed before its second-pass section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library
{
    public class OutputMatrix : SettingObject
    {
        /// <summary>
        /// Maps each known setting name to its 1-based sort position, in the order AddParamList
        /// adds them: PHS_A_TRIP is 1, INPUT1 is 61 and VI30 is 134.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are parsed but never passed to the base class; ParamNoDisplayList adds
        /// none, so as constructed no key is skipped.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps an alternative key name to the name used everywhere else. ParseKVP applies the
        /// rename first, so both the position lookup and the cProperties search see the new name.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();        
        /// <summary>
        /// Bit list of the most recently decoded numeric token. Each token replaces it, so after
        /// ParseKVP it holds only the last parsed token's bits, or the previous call's bits if no
        /// token parsed.
        /// </summary>
        public List<int> bsFlags = new List<int>();

        /// <summary>
        /// The tables are filled once here; Dictionary.Add throws on a duplicate name, so each name
        /// may appear only once in AddParamList and in AlterParamList.
        /// </summary>
        public OutputMatrix(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }
        public override void ParseKVP(string kvp, string actualSectionName, int seq = 1)
        {
            // Only the text between the first '=' and any second '=' becomes the value; a line
            // without '=' gets an empty value.
            string[] kvpParse = kvp.Split('=');
            string key = kvpParse[0].Trim();
            string value = kvpParse.Count() > 1 ? kvpParse[1].Trim() : "";
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                // kvp is rebuilt so that later steps and the base class receive the new name with
                // the trimmed value.
                kvp = key + "=" + value;
            }
            List<string> _actionTokens = value.SplitParamValue();
            for (int i = 0; i < _actionTokens.Count; i++)
            {
                Int64 outKey = 0;
                // A token that is not a whole number marks the object invalid and is shown as
                // "Invalid"; the remaining tokens are still decoded.
                if (!Int64.TryParse(_actionTokens[i], out outKey))
                {
                    Invalid = true;
                    _actionTokens[i] = "Invalid";
                }
                else
                {
                    // The 32-digit binary string is reversed and mapped to 0/1, so index 0 holds
                    // the string's last digit. Indexes 30 and 31 are read below as the recording
                    // flags and 0 to 11 as LED bits.
                    List<int> bitstring = CommonLib.ConvertDecimalToBinary(outKey, 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                    bsFlags = bitstring;
                    if (actualSectionName == "ACTIONS")
                    {
                        string examStr = string.Empty;
                        // One entry per output contact, numbered from 1: with four contacts and
                        // bsFlags starting 1, 0, 1, 0, examStr becomes "1, 3" and then "Output
                        // Contacts Active:1, 3".
                        for (int j = 0; j < Device.vOutput.Count; j++)
                        {
                            if (bsFlags[j] == 1)
                            {
                                if (string.IsNullOrEmpty(examStr))
                                    examStr = (j + 1).ToString();
                                else
                                    examStr = examStr + $", {j + 1}";
                            }
                        }
                        if (string.IsNullOrEmpty(examStr))
                        {
                            examStr = "None";
                        }
                        examStr = "Output Contacts Active:" + examStr;
                        // Keys containing "PHASE" show only the contact list. All other keys also
                        // report bit 30 as the fault-recording state and bit 31 as the
                        // swing-recording state, each joined with " |".
                        if (!key.Contains("PHASE"))
                        {
                            if (bsFlags[30] == 1)
                            {
                                examStr += " |Recording Fault:Active";
                            }
                            else
                            {
                                examStr += " |Recording Fault:Inactive";
                            }
                            if (bsFlags[31] == 1)
                            {
                                examStr += " |Recording Swing:Active";
                            }
                            else
                            {
                                examStr += " |Recording Swing:Inactive";
                            }
                        }
                        _actionTokens[i] = examStr;
                    }
                    if (actualSectionName == "ACTIONS_2")
                    {
                        string examStr = string.Empty;

                        bool dispNone = false;
                        if (!key.Contains("PHASE"))
                        {
                            if (bsFlags[30] == 1)
                            {
                                examStr += " |Recording Fault:Active";
                            }
                            else
                            {
                                examStr += " |Recording Fault:Inactive";
                            }
                            if (bsFlags[31] == 1)
                            {
                                examStr += " |Recording Swing:Active";
                            }
                            else
                            {
                                examStr += " |Recording Swing:Inactive";
                            }
                        }
                        // Each set LED bit among 0 to 10 adds its own "|Target LED:n". Only the
                        // LED text is kept: the ACTIONS value of the same key already shows the
                        // recording flags, so the recording text built above is not added again.
                        string ledStr = string.Empty;
                        for (int j = 0; j <= 10; j++)
                        {
                            if (bsFlags[j] == 1)
                            {
                                ledStr += $"|Target LED:{j + 1}";
                                dispNone = true;
                            }
                        }
                        // The alarm bit overwrites rather than appends, so with bits 2 and 11 both
                        // set the token is just "|Target LED:Alarm".
                        if (bsFlags[11] == 1)
                        {
                            ledStr = $"|Target LED:Alarm";
                            dispNone = true;
                        }
                        // With no LED or alarm bit set, "None" is shown.
                        if (!dispNone)
                        {
                            ledStr = "|Target LED:None";
                        }
                        // The text starts with "|" because it is appended directly to the matching
                        // token of the stored ACTIONS value below.
                        _actionTokens[i] = ledStr;
                    }
                }
            }
            // Second-pass sections only extend an entry already stored under the same key: token i
            // of this value is appended to token i of the stored value, pairing tokens by
            // position. If no entry exists the line is dropped, and these sections never reach
            // base.ParseKVP. OUTPUTS_2 tokens are appended as read, except that unparsable ones
            // read "Invalid".
            if (actualSectionName == "ACTIONS_2" || actualSectionName == "OUTPUTS_2")
            {
                ParamInfo pInfo = cProperties.Where(p => p.Name == key).FirstOrDefault();
                if (pInfo != null)
                {
                    List<string> actions = pInfo.Value.SplitParamValue();
                    for (int i = 0; i < actions.Count; i++)
                    {
                        actions[i] = actions[i] + _actionTokens[i];
                    }
                    string value_new = actions.JoinParamValues();
                    pInfo.Value = value_new;
                }
            }
            else
            {
                // For every other section the decoded tokens replace the value; OUTPUTS tokens
                // that parsed keep their numeric text, since only the ACTIONS branches rewrite
                // tokens.
                string value_new = _actionTokens.JoinParamValues();
                kvp = key + "=" + value_new;
            }
            
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // Only ACTIONS and OUTPUTS create entries; lines of any other section besides the
                // second-pass updates above are decoded but not stored.
                if (actualSectionName == "ACTIONS" || actualSectionName == "OUTPUTS")
                {
                    // Keys not in paramList fall back to position 1.
                    seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                    // Example: with Device.vEI.Count at 8, INPUT1 to INPUT8 (positions 61 to 68)
                    // are kept, while INPUT9 at 69 fails 69 < 69 and is dropped.
                    if (key.StartsWith("INPUT"))
                    {
                        // INPUTn settings sit at position 61 upward and are kept only while their
                        // input number is within Device.vEI.Count.
                        if (seq < paramList["INPUT1"] + Device.vEI.Count)
                            base.ParseKVP(kvp, seq);
                    }
                    else
                    {
                        base.ParseKVP(kvp, seq);
                    }
                }
            }
        }

        /// <summary>
        /// Adds nothing beyond the base class's XML output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }


        /// <summary>
        /// Positions follow the order of the calls below, starting at 1 and rising by one each
        /// time. Inserting a name shifts every later position, including the INPUT1 position that
        /// the INPUTn filter in ParseKVP counts from.
        /// </summary>
        public void AddParamList()
        {
            int index = 0;
            paramList.Add("PHS_A_TRIP", ++index);
            paramList.Add("PHS_B_TRIP", ++index);
            paramList.Add("PHS_C_TRIP", ++index);
            paramList.Add("DSHD1_I1_TRIP", ++index);
            paramList.Add("DSHD1_I1_CNT_ALRM", ++index);
            paramList.Add("DSHD2_I1_TRIP", ++index);
            paramList.Add("DSHD2_I1_CNT_ALRM", ++index);
            paramList.Add("DSHD1_I2_TRIP", ++index);
            paramList.Add("DSHD1_I2_CNT_ALRM", ++index);
            paramList.Add("DSHD2_I2_TRIP", ++index);
            paramList.Add("DSHD2_I2_CNT_ALRM", ++index);
            paramList.Add("DSHD1_I3_TRIP", ++index);
            paramList.Add("DSHD1_I3_CNT_ALRM", ++index);
            paramList.Add("DSHD2_I3_TRIP", ++index);
            paramList.Add("DSHD2_I3_CNT_ALRM", ++index);
            paramList.Add("DSHD1_I4_TRIP", ++index);
            paramList.Add("DSHD1_I4_CNT_ALRM", ++index);
            paramList.Add("DSHD2_I4_TRIP", ++index);
            paramList.Add("DSHD2_I4_CNT_ALRM", ++index);
            paramList.Add("DSHD1_MAIN_V_TRIP", ++index);
            paramList.Add("DSHD1_MAIN_V_CNT_ALRM", ++index);
            paramList.Add("DSHD2_MAIN_V_TRIP", ++index);
            paramList.Add("DSHD2_MAIN_V_CNT_ALRM", ++index);
            paramList.Add("DSHD1_AUX_V_TRIP", ++index);
            paramList.Add("DSHD1_AUX_V_CNT_ALRM", ++index);
            paramList.Add("DSHD2_AUX_V_TRIP", ++index);
            paramList.Add("DSHD2_AUX_V_CNT_ALRM", ++index);
            paramList.Add("DSHD1_SUM1_TRIP", ++index);
            paramList.Add("DSHD1_SUM1_CNT_ALRM", ++index);
            paramList.Add("DSHD2_SUM1_TRIP", ++index);
            paramList.Add("DSHD2_SUM1_CNT_ALRM", ++index);
            paramList.Add("DSHD1_SUM2_TRIP", ++index);
            paramList.Add("DSHD1_SUM2_CNT_ALRM", ++index);
            paramList.Add("DSHD2_SUM2_TRIP", ++index);
            paramList.Add("DSHD2_SUM2_CNT_ALRM", ++index);
            paramList.Add("DSHD1_SUM3_TRIP", ++index);
            paramList.Add("DSHD1_SUM3_CNT_ALRM", ++index);
            paramList.Add("DSHD2_SUM3_TRIP", ++index);
            paramList.Add("DSHD2_SUM3_CNT_ALRM", ++index);
            paramList.Add("DSHD1_SUM4_TRIP", ++index);
            paramList.Add("DSHD1_SUM4_CNT_ALRM", ++index);
            paramList.Add("DSHD2_SUM4_TRIP", ++index);
            paramList.Add("DSHD2_SUM4_CNT_ALRM", ++index);
            paramList.Add("D27MAIN_OUTPUT", ++index);
            paramList.Add("D27AUX_OUTPUT", ++index);
            paramList.Add("D59_1_MAIN_OUTPUT", ++index);
            paramList.Add("D59_1_AUX_OUTPUT", ++index);
            paramList.Add("D59_2_MAIN_OUTPUT", ++index);
            paramList.Add("D59_2_AUX_OUTPUT", ++index);
            paramList.Add("D50LS_I1_TRIP", ++index);
            paramList.Add("D50LS_I2_TRIP", ++index);
            paramList.Add("D50LS_I3_TRIP", ++index);
            paramList.Add("D50LS_I4_TRIP", ++index);
            paramList.Add("D50LS_SUM1_TRIP", ++index);
            paramList.Add("D50LS_SUM2_TRIP", ++index);
            paramList.Add("D50LS_SUM3_TRIP", ++index);
            paramList.Add("D50LS_SUM4_TRIP", ++index);
            paramList.Add("SELF_CHECK_ALARM", ++index);
            paramList.Add("TIME_SYNC_LOSS", ++index);
            paramList.Add("IEC61850_COMM_ALRM", ++index);
            paramList.Add("INPUT1", ++index);
            paramList.Add("INPUT2", ++index);
            paramList.Add("INPUT3", ++index);
            paramList.Add("INPUT4", ++index);
            paramList.Add("INPUT5", ++index);
            paramList.Add("INPUT6", ++index);
            paramList.Add("INPUT7", ++index);
            paramList.Add("INPUT8", ++index);
            paramList.Add("INPUT9", ++index);
            paramList.Add("INPUT10", ++index);
            paramList.Add("INPUT11", ++index);
            paramList.Add("INPUT12", ++index);
            paramList.Add("INPUT13", ++index);
            paramList.Add("INPUT14", ++index);
            paramList.Add("INPUT15", ++index);
            paramList.Add("INPUT16", ++index);
            paramList.Add("INPUT17", ++index);
            paramList.Add("INPUT18", ++index);
            paramList.Add("INPUT19", ++index);
            paramList.Add("INPUT20", ++index);
            paramList.Add("PROLOGIC1", ++index);
            paramList.Add("PROLOGIC2", ++index);
            paramList.Add("PROLOGIC3", ++index);
            paramList.Add("PROLOGIC4", ++index);
            paramList.Add("PROLOGIC5", ++index);
            paramList.Add("PROLOGIC6", ++index);
            paramList.Add("PROLOGIC7", ++index);
            paramList.Add("PROLOGIC8", ++index);
            paramList.Add("PROLOGIC9", ++index);
            paramList.Add("PROLOGIC10", ++index);
            paramList.Add("PROLOGIC11", ++index);
            paramList.Add("PROLOGIC12", ++index);
            paramList.Add("PROLOGIC13", ++index);
            paramList.Add("PROLOGIC14", ++index);
            paramList.Add("PROLOGIC15", ++index);
            paramList.Add("PROLOGIC16", ++index);
            paramList.Add("PROLOGIC17", ++index);
            paramList.Add("PROLOGIC18", ++index);
            paramList.Add("PROLOGIC19", ++index);
            paramList.Add("PROLOGIC20", ++index);
            paramList.Add("PROLOGIC21", ++index);
            paramList.Add("PROLOGIC22", ++index);
            paramList.Add("PROLOGIC23", ++index);
            paramList.Add("PROLOGIC24", ++index);
            paramList.Add("VI1", ++index);
            paramList.Add("VI2", ++index);
            paramList.Add("VI3", ++index);
            paramList.Add("VI4", ++index);
            paramList.Add("VI5", ++index);
            paramList.Add("VI6", ++index);
            paramList.Add("VI7", ++index);
            paramList.Add("VI8", ++index);
            paramList.Add("VI9", ++index);
            paramList.Add("VI10", ++index);
            paramList.Add("VI11", ++index);
            paramList.Add("VI12", ++index);
            paramList.Add("VI13", ++index);
            paramList.Add("VI14", ++index);
            paramList.Add("VI15", ++index);
            paramList.Add("VI16", ++index);
            paramList.Add("VI17", ++index);
            paramList.Add("VI18", ++index);
            paramList.Add("VI19", ++index);
            paramList.Add("VI20", ++index);
            paramList.Add("VI21", ++index);
            paramList.Add("VI22", ++index);
            paramList.Add("VI23", ++index);
            paramList.Add("VI24", ++index);
            paramList.Add("VI25", ++index);
            paramList.Add("VI26", ++index);
            paramList.Add("VI27", ++index);
            paramList.Add("VI28", ++index);
            paramList.Add("VI29", ++index);
            paramList.Add("VI30", ++index);
        }

        /// <summary>
        /// Left empty, so paramNoDisplayList stays empty and no key is held back.
        /// </summary>
        public void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// Every rename target is a name in paramList, so a renamed key still gets its own position
        /// rather than the fallback of 1.
        /// </summary>
        public void AlterParamList()
        {
            alterParamList.Add("D59MAIN_OUTPUT", "D59_1_MAIN_OUTPUT");
            alterParamList.Add("D59AUX_OUTPUT", "D59_1_AUX_OUTPUT");
            alterParamList.Add("AUX_ALARM", "SELF_CHECK_ALARM");
            alterParamList.Add("IRIGB_FAIL", "TIME_SYNC_LOSS");
        }
    }
}
