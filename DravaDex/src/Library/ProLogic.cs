/*
 * Translates the ProLogic section of a device settings file into readable text, one key=value line
 * at a time, before each line goes on to the inherited SettingObject handling. The constructor
 * first builds the lookup tables: column sequence numbers, operator labels and three input-code
 * tables. ParseKVP then prefixes each key with its block name, looks up its sequence number and
 * picks a translation by the key's suffix. Input codes are resolved against the table chosen by
 * Device.FileType and Device.FileVersion, and some code ranges also pull item names from the
 * Device collections. NAME lines write into Device.vPLogic, so an input that points at a ProLogic
 * block shows that block's name only if the block's NAME line was parsed earlier.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DravaDex.Library
{
    /// <summary>
    /// Holds the parse rules for the ProLogic settings of one device file. The tables built per
    /// instance at construction map raw codes to labels, and each line reaches the inherited
    /// ParseKVP(kvp, seq) only after translation. The unqualified Invalid flag set during parsing
    /// belongs to the base class, since this class declares no such member.
    /// </summary>
    internal class ProLogic : SettingObject
    {
        /// <summary>
        /// Set from the constructor's actualName argument, kept separately from the name that goes
        /// to the base constructor.
        /// </summary>
        private string ActualName = string.Empty;
        /// <summary>
        /// Maps operator codes 0 to 14 to their labels, as filled by AddOperatorList. ParseKVP
        /// reads it only for OPERATOR2 to OPERATOR5, and any code that is not a key is shown as
        /// END.
        /// </summary>
        public Dictionary<int, string> operatorList = new Dictionary<int, string>();
        /// <summary>
        /// Maps each full column name, such as PROLOGIC3_TARGET, to a sequence number from 1 to 360
        /// that ParseKVP passes to the base class. The 24 blocks take 15 numbers each, in a fixed
        /// suffix order.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Column names listed here are still translated by ParseKVP, including any side effect on
        /// Device.vPLogic, but are not passed on to the base class. It starts empty.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// One input-code table per device variant, each keyed by consecutive integers from 0. All
        /// three stay null until AddProLogicInputList runs in the constructor. ParseKVP picks one
        /// of them by Device.FileType and Device.FileVersion; this one serves FileType 4500 and
        /// holds keys 0 to 327.
        /// </summary>
        public Dictionary<int, string> proLogicInputList4500;
        /// <summary>
        /// Used for FileType 4000 files whose FileVersion is anything other than 401. It holds keys
        /// 0 to 295.
        /// </summary>
        public Dictionary<int, string> proLogicInputList4000;
        /// <summary>
        /// Used only when FileType is 4000 and FileVersion is 401. It is a shorter table with keys
        /// 0 to 120, so larger codes show as Unused.
        /// </summary>
        public Dictionary<int, string> proLogicInputList4000_401;

        /// <summary>
        /// Passes name and id to the base, keeps actualName, then fills every lookup table that
        /// ParseKVP reads. Because all of this happens in the constructor, no instance can reach
        /// ParseKVP with a null input table or an empty paramList.
        /// </summary>
        public ProLogic(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            // The three fill calls do not depend on each other, so their order does not matter.
            // What matters is that they complete before any line is parsed.
            AddParamList();
            AddOperatorList();
            AddProLogicInputList();
        }

        /// <summary>
        /// Gives each of the 24 blocks 15 consecutive numbers in the order ENAB, NAME, TP, TD,
        /// TARGET, A, OPERATOR1, B, OPERATOR2, C, OPERATOR3, D, OPERATOR4, E, OPERATOR5. A name's
        /// number is therefore (block - 1) * 15 + position. Example: PROLOGIC3_TARGET is (3 - 1) *
        /// 15 + 5 = 35, PROLOGIC1_ENAB is 1, and PROLOGIC24_OPERATOR5 is 360.
        /// </summary>
        private void AddParamList()
        {
            // The pre-increment makes the first number 1 rather than 0, and seq runs on across
            // blocks instead of restarting, so all 360 numbers are distinct.
            int seq = 0;
            // i is the 1-based block number written into the name. The NAME branch of ParseKVP
            // later reads these same digits back with a regex.
            for (int i = 1; i <= 24; i++)
            {
                // Dictionary.Add throws on a repeated key, so every name built here has to be
                // unique; the block number and the suffix together make sure of that.
                paramList.Add("PROLOGIC" + i.ToString() + "_ENAB", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_NAME", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_TP", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_TD", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_TARGET", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_A", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_OPERATOR1", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_B", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_OPERATOR2", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_C", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_OPERATOR3", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_D", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_OPERATOR4", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_E", ++seq);
                paramList.Add("PROLOGIC" + i.ToString() + "_OPERATOR5", ++seq);
            }
        }

        private void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// Translates one key=value line of a ProLogic block into readable labels and forwards it
        /// to the base class. The key becomes a full column name with the block prefix, its
        /// sequence number is looked up, and its suffix selects one translation branch. Each branch
        /// splits the value into parts, replaces each part with a label or Invalid, and rebuilds
        /// kvp as column=labels. The incoming seq argument is always replaced before it is used.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            //Split the KVP between [name] and [values]
            string[] kvps = kvp.Split('=');
            // Example: kvp "TARGET = 1" with name "PROLOGIC3" gives the key "TARGET", which
            // becomes columnname "PROLOGIC3_TARGET" below.
            string columnname = kvps[0].Trim();
            //rename the param with it's full paramName
            if (!String.IsNullOrEmpty(columnname))
            {
                // The block prefix is what makes the paramList lookup and the regex in the NAME
                // branch work. An empty key is left empty and so matches no branch.
                columnname = name + "_" + columnname;
            }
            // A line with no '=' gets an empty value. Split cuts at every '=', so on a line with
            // more than one, only the text between the first two is kept.
            string values = kvps.Count() > 1 ? kvps[1].Trim() : "";
            // Names not in paramList, including any suffix this class does not handle and an empty
            // key, fall back to sequence 1. Example: PROLOGIC3_TARGET gives 35.
            seq = paramList.ContainsKey(columnname) ? paramList[columnname] : 1;

            #region PROLOGIC NAME
            // The branches are tested in order and the first matching suffix wins. NAME is the one
            // branch that does not rewrite kvp, so the base receives that line exactly as it came
            // in, without the block prefix.
            if (columnname.EndsWith("NAME"))
            {
                // The digits after PROLOGIC give the 1-based block number used to reach the
                // matching entry in Device.vPLogic. Example: PROLOGIC12_NAME yields 12.
                string proLogicRegex = @"PROLOGIC(\d+)_";
                Match proLogicMatch = Regex.Match(columnname, proLogicRegex);
                if (proLogicMatch.Success)
                {
                    // TryParse handles digits too large for an int. A failed parse skips the
                    // naming quietly rather than marking the line Invalid.
                    if (Int32.TryParse(proLogicMatch.Groups[1].Value, out int proLogicQty))
                    {
                        // Only the first part of the split value is used as the block's name; any
                        // further parts are ignored.
                        List<string> valueNameList = values.SplitParamValue();
                        // The name is set only when Device.vPLogic already holds at least that
                        // many entries; a block beyond its count is skipped without error.
                        // Example: block 5 needs a Count of 5 or more and writes to vPLogic[4].
                        if (Device.vPLogic.Count >= proLogicQty)
                        {
                            // The A to E branch below reads these names for codes that point at
                            // ProLogic blocks, which is why NAME lines have to be parsed before
                            // the inputs that refer to them.
                            Device.vPLogic[proLogicQty - 1].SetName(valueNameList[0]);
                        }
                    }
                }
            }
            #endregion PROLOGIC NAME
            #region Enabled
            else if (columnname.EndsWith("ENAB"))
            {
                // Each part is translated on its own, so a value with several parts keeps its part
                // count and order through JoinParamValues.
                List<string> valueNameList = values.SplitParamValue();
                for (int i = 0; i < valueNameList.Count; i++)
                {
                    // A part that is not an int becomes Invalid and sets the Invalid flag; this
                    // method only ever sets the flag to true.
                    if (!Int32.TryParse(valueNameList[i], out int intVal))
                    {
                        valueNameList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch compares the text, not intVal. A part like "01" parses, but
                        // it falls to the default case and shows Disabled. Any number other than 1
                        // shows Disabled.
                        switch (valueNameList[i])
                        {
                            case "0":
                                valueNameList[i] = "Disabled";
                                break;
                            case "1":
                                valueNameList[i] = "Enabled";
                                break;
                            default:
                                valueNameList[i] = "Disabled";
                                break;
                        }
                    }
                }
                // JoinParamValues rebuilds one value string from the labels, and kvp is rebuilt
                // with the full column name, so the base sees the prefixed name instead of the raw
                // key.
                string valueName = valueNameList.JoinParamValues();
                kvp = columnname + "=" + valueName;
            }
            #endregion Enabled
            #region TP // TD
            else if (columnname.EndsWith("TP") || columnname.EndsWith("TD"))
            {
                // The split lets one line carry several timer values. Each is converted
                // separately, and an unparseable one does not stop the others from being
                // formatted.
                List<string> valueNameList = values.SplitParamValue();
                for (int i = 0; i < valueNameList.Count; i++)
                {
                    // float.TryParse without a culture argument uses the current culture, so the
                    // decimal separator the file needs depends on the machine's settings.
                    if (!float.TryParse(valueNameList[i], out float floatVal))
                    {
                        valueNameList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The value is rounded to two places before formatting, and the unit is
                        // then appended. Example: "0.126" becomes 0.13 and shows as "0.13 s", and
                        // "2" shows as "2.00 s". ToString also follows the current culture, so the
                        // separator in the label can differ between machines.
                        floatVal = (float)Math.Round(floatVal, 2);
                        valueNameList[i] = floatVal.ToString("0.00") + " s";
                    }
                }
                string valueName = valueNameList.JoinParamValues();
                kvp = columnname + "=" + valueName;
            }
            #endregion TP // TD
            #region OPERATOR 1
            else if (columnname.EndsWith("OPERATOR1"))
            {
                List<string> valueNameList = values.SplitParamValue();
                for (int i = 0; i < valueNameList.Count; i++)
                {
                    if (!Int32.TryParse(valueNameList[i], out int intVal))
                    {
                        valueNameList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (valueNameList[i])
                        {
                            case "0":
                                valueNameList[i] = "No Operation";
                                break;
                            case "1":
                                valueNameList[i] = "NOT";
                                break;
                            default:
                                valueNameList[i] = "No Operation";
                                break;
                        }
                    }
                }
                string valueName = valueNameList.JoinParamValues();
                kvp = columnname + "=" + valueName;
            }
            #endregion OPERATOR 1
            #region OPERATOR 2, OPERATOR 3, OPERATOR 4, OPERATOR 5
            else if (columnname.EndsWith("OPERATOR2") || columnname.EndsWith("OPERATOR3") || columnname.EndsWith("OPERATOR4") || columnname.EndsWith("OPERATOR5"))
            {
                List<string> valueNameList = values.SplitParamValue();
                for (int i = 0; i < valueNameList.Count; i++)
                {
                    // Only a part that is not a number counts as Invalid here.
                    if (!Int32.TryParse(valueNameList[i], out int intVal))
                    {
                        valueNameList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Checking the key first keeps the indexer from throwing
                        // KeyNotFoundException for codes outside the table.
                        if (operatorList.ContainsKey(intVal))
                        {
                            valueNameList[i] = operatorList[intVal];
                        }
                        else
                        {
                            valueNameList[i] = "END";
                        }
                    }
                }
                string valueName = valueNameList.JoinParamValues();
                kvp = columnname + "=" + valueName;
            }
            #endregion OPERATOR 2, OPERATOR 3, OPERATOR 4, OPERATOR 5
            #region A , B, C, D, E
            else if (columnname.EndsWith("_A") || columnname.EndsWith("_B") || columnname.EndsWith("_C") || columnname.EndsWith("_D") || columnname.EndsWith("_E"))
            {
                List<string> valueNameList = values.SplitParamValue();
                for (int i = 0; i < valueNameList.Count; i++)
                {
                    if (!Int32.TryParse(valueNameList[i], out int intVal))
                    {
                        valueNameList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // A code the 4500 table lacks, meaning one below 0 or above 327, shows
                        // Unused. A code in the table is first checked against the ranges that
                        // point at named device items, and is otherwise shown by its table label.
                        if (Device.FileType == "4500")
                        {
                            if (proLogicInputList4500.ContainsKey(intVal))
                            {
                                // Codes 44 to 63 are external inputs 1 to 20: the label number is
                                // code - 43 and the name comes from Device.vEI at code - 44.
                                // Example: 50 shows "EI 7 [...]" with the name of vEI[6], and if
                                // vEI has 6 or fewer entries the brackets are empty.
                                if (44 <= intVal && 63 >= intVal)
                                {
                                    // The Count test keeps the index in range, so a missing item
                                    // gives an empty name instead of an exception.
                                    string valueext = Device.vEI.Count > intVal - 44 ? Device.vEI[intVal - 44].GetName() : "";
                                    valueNameList[i] = $"EI {intVal - 43} [{valueext}]";
                                }
                                else if (294 <= intVal && 297 >= intVal)
                                {
                                    string valueext = Device.vEI.Count > intVal - 274 ? Device.vEI[intVal - 274].GetName() : "";
                                    valueNameList[i] = $"EI {intVal - 273} [{valueext}]";
                                }
                                else if (64 <= intVal && 87 >= intVal)
                                {
                                    string valueext = Device.vPLogic.Count > intVal - 64 ? Device.vPLogic[intVal - 64].GetName() : "";
                                    valueNameList[i] = $"PL {intVal - 63} [{valueext}]";
                                }
                                else if (122 <= intVal && 151 >= intVal)
                                {
                                    string valueext = Device.vVI.Count > intVal - 122 ? Device.vVI[intVal - 122].GetName() : "";
                                    valueNameList[i] = $"VI {intVal - 121} [{valueext}]";
                                }
                                else if (90 <= intVal && 109 >= intVal)
                                {
                                    string valueext = Device.vOutput.Count > intVal - 79 ? Device.vOutput[intVal - 79].GetName() : "";
                                    valueNameList[i] = $"OC {intVal - 78} [{valueext}]";
                                }
                                else if (298 <= intVal && 308 >= intVal)
                                {
                                    string valueext = Device.vOutput.Count > intVal - 277 ? Device.vOutput[intVal - 277].GetName() : "";
                                    valueNameList[i] = $"OC {intVal - 276} [{valueext}]";
                                }
                                else if (316 <= intVal && 327 >= intVal)
                                {
                                    string valueext = Device.vControlCommands.Count > intVal - 316 ? Device.vControlCommands[intVal - 316].GetName() : "";
                                    valueNameList[i] = $"SPC {intVal - 315} [{valueext}]";
                                }
                                else
                                {
                                    // Every other code in the table, such as 0, 88 or 175, takes
                                    // its fixed label and no device item name.
                                    valueNameList[i] = proLogicInputList4500[intVal];
                                }
                            }
                            else
                            {
                                // Unused here means a number the table lacks, which differs from
                                // Invalid: the part parsed, so the Invalid flag is left as it was.
                                valueNameList[i] = "Unused";
                            }
                        }
                        else if (Device.FileType == "4000" && Device.FileVersion == "401")
                        {
                            if (proLogicInputList4000_401.ContainsKey(intVal))
                            {
                                // The same external input mapping as the other variants: 44 to 63
                                // give EI 1 to 20 from vEI[0] to vEI[19].
                                if (44 <= intVal && 63 >= intVal)
                                {
                                    string valueext = Device.vEI.Count > intVal - 44 ? Device.vEI[intVal - 44].GetName() : "";
                                    valueNameList[i] = $"EI {intVal - 43} [{valueext}]";
                                }
                                else if (64 <= intVal && 75 >= intVal)
                                {
                                    string valueext = Device.vPLogic.Count > intVal - 64 ? Device.vPLogic[intVal - 64].GetName() : "";
                                    valueNameList[i] = $"PL {intVal - 63} [{valueext}]";
                                }
                                else if (90 <= intVal && 119 >= intVal)
                                {
                                    string valueext = Device.vVI.Count > intVal - 90 ? Device.vVI[intVal - 90].GetName() : "";
                                    valueNameList[i] = $"VI {intVal - 89} [{valueext}]";
                                }
                                else if (77 == intVal)
                                {
                                    string valueext = Device.vOutput.Count > 13 ? Device.vOutput[13].GetName() : "";
                                    valueNameList[i] = $"OC {14} [{valueext}]";
                                }
                                else if (17 == intVal)
                                {
                                    if (Device.FileVersion == "401" || Device.FileVersion == "402")
                                    {
                                        valueNameList[i] = "Dead Line Pickup";
                                    }
                                    else
                                    {
                                        valueNameList[i] = proLogicInputList4000_401[intVal];
                                    }
                                }
                                else
                                {
                                    // The remaining codes in this table, such as 0, 76, 78 to 89
                                    // and 120, use their table label.
                                    valueNameList[i] = proLogicInputList4000_401[intVal];
                                }
                            }
                            else
                            {
                                valueNameList[i] = "Unused";
                            }
                        }
                        else if (Device.FileType == "4000")
                        {
                            if (proLogicInputList4000.ContainsKey(intVal))
                            {
                                // External inputs 1 to 20 sit at 44 to 63 here as well, named from
                                // vEI at code - 44.
                                if (44 <= intVal && 63 >= intVal)
                                {
                                    string valueext = Device.vEI.Count > intVal - 44 ? Device.vEI[intVal - 44].GetName() : "";
                                    valueNameList[i] = $"EI {intVal - 43} [{valueext}]";
                                }
                                else if (64 <= intVal && 87 >= intVal)
                                {
                                    string valueext = Device.vPLogic.Count > intVal - 64 ? Device.vPLogic[intVal - 64].GetName() : "";
                                    valueNameList[i] = $"PL {intVal - 63} [{valueext}]";
                                }
                                else if (122 <= intVal && 151 >= intVal)
                                {
                                    string valueext = Device.vVI.Count > intVal - 122 ? Device.vVI[intVal - 122].GetName() : "";
                                    valueNameList[i] = $"VI {intVal - 121} [{valueext}]";
                                }
                                else if (89 <= intVal && 109 >= intVal)
                                {
                                    string valueext = Device.vOutput.Count > intVal - 89 ? Device.vOutput[intVal - 89].GetName() : "";
                                    valueNameList[i] = $"OC {intVal - 88} [{valueext}]";
                                }
                                else if (17 == intVal)
                                {
                                    if (Device.FileVersion == "401" || Device.FileVersion == "402")
                                    {
                                        valueNameList[i] = "Dead Line Pickup";
                                    }
                                    else
                                    {
                                        valueNameList[i] = proLogicInputList4000[intVal];
                                    }
                                }
                                else
                                {
                                    // Codes such as 0, 88, 110 to 121 and 152 to 295 show their
                                    // table labels.
                                    valueNameList[i] = proLogicInputList4000[intVal];
                                }
                            }
                            else
                            {
                                // Negative codes and codes above 295 end here.
                                valueNameList[i] = "Unused";
                            }
                        }
                    }
                }
                // The rebuilt kvp carries the labels, so the base receives text such as
                // "PROLOGIC3_A=EI 7 [...]" rather than the raw codes.
                string valueName = valueNameList.JoinParamValues();
                kvp = columnname + "=" + valueName;
            }
            #endregion A , B, C, D, E
            #region TARGET
            else if (columnname.EndsWith("_TARGET"))
            {
                List<string> valueNameList = values.SplitParamValue();
                for (int i = 0; i < valueNameList.Count; i++)
                {
                    if (!Int32.TryParse(valueNameList[i], out int intVal))
                    {
                        valueNameList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (valueNameList[i])
                        {
                            case "0":
                                valueNameList[i] = "Disabled";
                                break;
                            case "1":
                                valueNameList[i] = "Enabled";
                                break;
                            default:
                                valueNameList[i] = "Disabled";
                                break;
                        }
                    }
                }
                string valueName = valueNameList.JoinParamValues();
                kvp = columnname + "=" + valueName;
            }
            #endregion TARGET
            // A column listed in paramNoDisplayList is dropped here after translation. Every other
            // line reaches the base with the seq looked up above, including lines whose suffix
            // matched no branch.
            if (!paramNoDisplayList.ContainsKey(columnname))
            {
                // kvp is the rebuilt column=labels text for translated suffixes. For NAME, for
                // unknown suffixes and for an empty key, it is still the original line.
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Adds nothing of its own; the XML output is whatever the base class writes for this
        /// element.
        /// </summary>
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// The post-increment gives keys 0 to 14 in the listed order, so each label's code is its
        /// position: END is 0, OR is 5, LATCH NOT is 14. Reordering these lines changes what every
        /// stored operator code shows.
        /// </summary>
        private void AddOperatorList()
        {
            int seq = 0;
            operatorList.Add(seq++, "END");
            operatorList.Add(seq++, "AND");
            operatorList.Add(seq++, "AND NOT");
            operatorList.Add(seq++, "NAND");
            operatorList.Add(seq++, "NAND NOT");
            operatorList.Add(seq++, "OR");
            operatorList.Add(seq++, "OR NOT");
            operatorList.Add(seq++, "NOR");
            operatorList.Add(seq++, "NOR NOT");
            operatorList.Add(seq++, "XOR");
            operatorList.Add(seq++, "XOR NOT");
            operatorList.Add(seq++, "NXOR");
            operatorList.Add(seq++, "NXOR NOT");
            operatorList.Add(seq++, "LATCH");
            operatorList.Add(seq++, "LATCH NOT");
        }
        
        /// <summary>
        /// Builds the three input-code tables. In each one, seq++ makes a label's key its
        /// zero-based position in the initializer, so the 4500 table runs 0 to 327, the 4000 table
        /// 0 to 295 and the 4000 version 401 table 0 to 120. The fixed ranges in ParseKVP, such as
        /// 44 to 63 for external inputs, assume these positions, so adding or removing a line
        /// shifts every later code away from that arithmetic.
        /// </summary>
        private void AddProLogicInputList()
        {
            #region 4500 input
            // seq starts at 0 so that the first label, Unused, has code 0. Labels may repeat, as
            // Unused does at 0, 41 and 42, because only the keys have to be unique.
            int seq = 0;
            // In this table external inputs 1 to 20 land on 44 to 63, ProLogic 1 to 24 on 64 to
            // 87, virtual inputs on 122 to 151, external inputs 21 to 24 on 294 to 297, output
            // contacts 22 to 32 on 298 to 308, and SPC1 to SPC12 on 316 to 327. These are the
            // ranges ParseKVP tests.
            proLogicInputList4500 = new Dictionary<int, string>()
            {
                { seq++, "Unused" },
                #region Protection 21P
                { seq++, "21P1 Trip" },
                { seq++, "21P2 Trip" },
                { seq++, "21P3 Trip" },
                { seq++, "21P4 Trip" },
                #endregion Protection 21P
                #region Protection 51/50
                { seq++, "51 Trip" },
                { seq++, "50 Trip" },
                #endregion Protection 51/50
                #region Protection 21N
                { seq++, "21N1 Trip" },
                { seq++, "21N2 Trip" },
                { seq++, "21N3 Trip" },
                { seq++, "21N4 Trip" },
                #endregion Protection 21N
                #region Protection 68
                { seq++, "68 Power Swing Block/Trip" },
                { seq++, "Impedance Circle Trig." },
                #endregion Protection 68
                #region Protection 51N/50N
                { seq++, "51N Trip" },
                { seq++, "50N Trip" },
                #endregion Protection 51N/50N
                #region Protection 46
                { seq++, "46-51 Trip" },
                { seq++, "46-50 Trip" },
                { seq++, "Switch-On-To-Fault" },
                #endregion Protection 46
                #region Protection 85
                { seq++, "Dist. Scheme Trip" },
                { seq++, "Dist. Scheme Send" },
                #endregion Protection 85
                #region Protection 67N
                { seq++, "50N-67F" },
                { seq++, "50N-67R" },
                #endregion Protection 67N
                #region Fuse Failure
                { seq++, "60 Alarm" },
                #endregion Fuse Failure
                #region Alarm
                { seq++, "21P2 Alarm" },
                { seq++, "21P3 Alarm" },
                { seq++, "21P4 Alarm" },
                { seq++, "21N2 Alarm" },
                { seq++, "21N3 Alarm" },
                { seq++, "21N4 Alarm" },
                { seq++, "51 Alarm" },
                { seq++, "51N Alarm" },
                { seq++, "46-51 Alarm" },
                { seq++, "Self Check Fail" },
                { seq++, "68 Outer Blinder Alarm" },
                { seq++, "68 Inner Blinder Alarm" },
                #endregion Alarm
                #region Voltage Elements
                { seq++, "27 Main" },
                { seq++, "27 Aux. Undervoltage" },
                { seq++, "59-1 Main Overvoltage" },
                { seq++, "59-1 Aux Overvoltage" },
                #endregion Voltage Elements
                #region LS Input
                { seq++, "50LS Main (Input 1)" },
                { seq++, "50LS Aux (Input 2)" },
                { seq++, "Unused" },
                { seq++, "Unused" },
                #endregion LS Input
                #region Synch Check
                { seq++, "25/27/59 Sync Check" },
                #endregion Synch Check
                #region External Input
                { seq++, "External Input 1" },
                { seq++, "External Input 2" },
                { seq++, "External Input 3" },
                { seq++, "External Input 4" },
                { seq++, "External Input 5" },
                { seq++, "External Input 6" },
                { seq++, "External Input 7" },
                { seq++, "External Input 8" },
                { seq++, "External Input 9" },
                { seq++, "External Input 10" },
                { seq++, "External Input 11" },
                { seq++, "External Input 12" },
                { seq++, "External Input 13" },
                { seq++, "External Input 14" },
                { seq++, "External Input 15" },
                { seq++, "External Input 16" },
                { seq++, "External Input 17" },
                { seq++, "External Input 18" },
                { seq++, "External Input 19" },
                { seq++, "External Input 20" },
                #endregion External Input
                #region ProLogic Input
                { seq++, "ProLogic 1" },
                { seq++, "ProLogic 2" },
                { seq++, "ProLogic 3" },
                { seq++, "ProLogic 4" },
                { seq++, "ProLogic 5" },
                { seq++, "ProLogic 6" },
                { seq++, "ProLogic 7" },
                { seq++, "ProLogic 8" },
                { seq++, "ProLogic 9" },
                { seq++, "ProLogic 10" },
                { seq++, "ProLogic 11" },
                { seq++, "ProLogic 12" },
                { seq++, "ProLogic 13" },
                { seq++, "ProLogic 14" },
                { seq++, "ProLogic 15" },
                { seq++, "ProLogic 16" },
                { seq++, "ProLogic 17" },
                { seq++, "ProLogic 18" },
                { seq++, "ProLogic 19" },
                { seq++, "ProLogic 20" },
                { seq++, "ProLogic 21" },
                { seq++, "ProLogic 22" },
                { seq++, "ProLogic 23" },
                { seq++, "ProLogic 24" },
                #endregion ProLogic Input
                #region Other Element
                { seq++, "Directional Element Phase" },
                { seq++, "Reserved" },
                #endregion Other Element
                #region Output Contact
                { seq++, "Output Contact 2" },
                { seq++, "Output Contact 3" },
                { seq++, "Output Contact 4" },
                { seq++, "Output Contact 5" },
                { seq++, "Output Contact 6" },
                { seq++, "Output Contact 7" },
                { seq++, "Output Contact 8" },
                { seq++, "Output Contact 9" },
                { seq++, "Output Contact 10" },
                { seq++, "Output Contact 11" },
                { seq++, "Output Contact 12" },
                { seq++, "Output Contact 13" },
                { seq++, "Output Contact 14" },
                { seq++, "Output Contact 15" },
                { seq++, "Output Contact 16" },
                { seq++, "Output Contact 17" },
                { seq++, "Output Contact 18" },
                { seq++, "Output Contact 19" },
                { seq++, "Output Contact 20" },
                { seq++, "Output Contact 21" },
                #endregion Output Contact
                #region Trip Matrix
                { seq++, "50BF Main-1 Trip" },
                { seq++, "50BF Main-2 Trip" },
                { seq++, "50BF Aux-1 Trip" },
                { seq++, "50BF Aux-2 Trip" },
                { seq++, "79-3Ph Main Reclose" },
                { seq++, "79-3Ph Aux Reclose" },
                { seq++, "79-3Ph Lead Lockout" },
                { seq++, "79-3Ph Follow Lockout" },
                { seq++, "81-1 Trip" },
                { seq++, "81-2 Trip" },
                { seq++, "81-3 Trip" },
                { seq++, "81-4 Trip" },
                #endregion Trip Matrix
                #region Virtual Input
                { seq++, "Virtual Input 1" },
                { seq++, "Virtual Input 2" },
                { seq++, "Virtual Input 3" },
                { seq++, "Virtual Input 4" },
                { seq++, "Virtual Input 5" },
                { seq++, "Virtual Input 6" },
                { seq++, "Virtual Input 7" },
                { seq++, "Virtual Input 8" },
                { seq++, "Virtual Input 9" },
                { seq++, "Virtual Input 10" },
                { seq++, "Virtual Input 11" },
                { seq++, "Virtual Input 12" },
                { seq++, "Virtual Input 13" },
                { seq++, "Virtual Input 14" },
                { seq++, "Virtual Input 15" },
                { seq++, "Virtual Input 16" },
                { seq++, "Virtual Input 17" },
                { seq++, "Virtual Input 18" },
                { seq++, "Virtual Input 19" },
                { seq++, "Virtual Input 20" },
                { seq++, "Virtual Input 21" },
                { seq++, "Virtual Input 22" },
                { seq++, "Virtual Input 23" },
                { seq++, "Virtual Input 24" },
                { seq++, "Virtual Input 25" },
                { seq++, "Virtual Input 26" },
                { seq++, "Virtual Input 27" },
                { seq++, "Virtual Input 28" },
                { seq++, "Virtual Input 29" },
                { seq++, "Virtual Input 30" },
                #endregion Virtual Input
                #region Other Element
                { seq++, "Directional Element Valid Phase" },
                #endregion Other Element
                #region Pole Reclosing
                { seq++, "79-3Ph Initiated" },
                { seq++, "79-3Ph Block" },
                { seq++, "Pole A Trip" },
                { seq++, "Pole B Trip" },
                { seq++, "Pole C Trip" },
                { seq++, "Single Pole Open" },
                { seq++, "79-1Ph Initiated" },
                { seq++, "79-1Ph Block" },
                { seq++, "79-1Ph Lead Lockout" },
                { seq++, "79-1Ph Follow Lockout" },
                { seq++, "79-1Ph Main A Reclose" },
                { seq++, "79-1Ph Main B Reclose" },
                { seq++, "79-1Ph Main C Reclose" },
                { seq++, "79-1Ph Aux A Reclose" },
                { seq++, "79-1Ph Aux B Reclose" },
                { seq++, "79-1Ph Aux C Reclose" },
                { seq++, "DEF Scheme Trip" },
                { seq++, "DEF Scheme Send" },
                { seq++, "1Ph Open Timeout" },
                { seq++, "1Ph Fault Lockout" },
                { seq++, "3Ph Fault Lockout" },
                { seq++, "1/3Ph Fault Lockout" },
                #endregion Pole Reclosing
                { seq++, "Time Sync Loss" },
                { seq++, "21P5 Trip" },
                { seq++, "21P5 Alarm" },
                { seq++, "21N5 Trip" },
                { seq++, "21N5 Alarm" },
                { seq++, "59N-DEF Trip" },
                { seq++, "59N-DEF Alarm" },
                { seq++, "59N-INV Trip" },
                { seq++, "59N-INV Alarm" },
                { seq++, "60-CTS Main" },
                { seq++, "60-CTS Aux" },
                { seq++, "Load Encroachment Block" },
                { seq++, "59-2 Main Overvoltage" },
                { seq++, "59-2 Aux Overvoltage" },
                { seq++, "Successful Reclose Main" },
                { seq++, "Successful Reclose Aux" },
                { seq++, "79 Fault Lockout" },
                #region Phase Segregated Trips
                { seq++, "21P1 Trip AB" },
                { seq++, "21P1 Trip BC" },
                { seq++, "21P1 Trip CA" },
                { seq++, "21P2 Trip AB" },
                { seq++, "21P2 Trip BC" },
                { seq++, "21P2 Trip CA" },
                { seq++, "21P3 Trip AB" },
                { seq++, "21P3 Trip BC" },
                { seq++, "21P3 Trip CA" },
                { seq++, "21P4 Trip AB" },
                { seq++, "21P4 Trip BC" },
                { seq++, "21P4 Trip CA" },
                { seq++, "21P5 Trip AB" },
                { seq++, "21P5 Trip BC" },
                { seq++, "21P5 Trip CA" },
                { seq++, "21N1 Trip AG" },
                { seq++, "21N1 Trip BG" },
                { seq++, "21N1 Trip CG" },
                { seq++, "21N2 Trip AG" },
                { seq++, "21N2 Trip BG" },
                { seq++, "21N2 Trip CG" },
                { seq++, "21N3 Trip AG" },
                { seq++, "21N3 Trip BG" },
                { seq++, "21N3 Trip CG" },
                { seq++, "21N4 Trip AG" },
                { seq++, "21N4 Trip BG" },
                { seq++, "21N4 Trip CG" },
                { seq++, "21N5 Trip AG" },
                { seq++, "21N5 Trip BG" },
                { seq++, "21N5 Trip CG" },
                { seq++, "21P2 Alarm AB" },
                { seq++, "21P2 Alarm BC" },
                { seq++, "21P2 Alarm CA" },
                { seq++, "21P3 Alarm AB" },
                { seq++, "21P3 Alarm BC" },
                { seq++, "21P3 Alarm CA" },
                { seq++, "21P4 Alarm AB" },
                { seq++, "21P4 Alarm BC" },
                { seq++, "21P4 Alarm CA" },
                { seq++, "21P5 Alarm AB" },
                { seq++, "21P5 Alarm BC" },
                { seq++, "21P5 Alarm CA" },
                { seq++, "21N2 Alarm AG" },
                { seq++, "21N2 Alarm BG" },
                { seq++, "21N2 Alarm CG" },
                { seq++, "21N3 Alarm AG" },
                { seq++, "21N3 Alarm BG" },
                { seq++, "21N3 Alarm CG" },
                { seq++, "21N4 Alarm AG" },
                { seq++, "21N4 Alarm BG" },
                { seq++, "21N4 Alarm CG" },
                { seq++, "21N5 Alarm AG" },
                { seq++, "21N5 Alarm BG" },
                { seq++, "21N5 Alarm CG" },
                { seq++, "51 Trip A" },
                { seq++, "51 Trip B" },
                { seq++, "51 Trip C" },
                { seq++, "50 Trip A" },
                { seq++, "50 Trip B" },
                { seq++, "50 Trip C" },
                { seq++, "51N Trip A" },
                { seq++, "51N Trip B" },
                { seq++, "51N Trip C" },
                { seq++, "50N Trip A" },
                { seq++, "50N Trip B" },
                { seq++, "50N Trip C" },
                { seq++, "51 Alarm A" },
                { seq++, "51 Alarm B" },
                { seq++, "51 Alarm C" },
                { seq++, "51N Alarm A" },
                { seq++, "51N Alarm B" },
                { seq++, "51N Alarm C" },
                { seq++, "50BF Main-1 Trip A" },
                { seq++, "50BF Main-1 Trip B" },
                { seq++, "50BF Main-1 Trip C" },
                { seq++, "50BF Main-2 Trip A" },
                { seq++, "50BF Main-2 Trip B" },
                { seq++, "50BF Main-2 Trip C" },
                { seq++, "50BF Aux-1 Trip A" },
                { seq++, "50BF Aux-1 Trip B" },
                { seq++, "50BF Aux-1 Trip C" },
                { seq++, "50BF Aux-2 Trip A" },
                { seq++, "50BF Aux-2 Trip B" },
                { seq++, "50BF Aux-2 Trip C" },
                { seq++, "27 Main Trip A" },
                { seq++, "27 Main Trip B" },
                { seq++, "27 Main Trip C" },
                { seq++, "27 Aux Trip A" },
                { seq++, "27 Aux Trip B" },
                { seq++, "27 Aux Trip C" },
                { seq++, "59-1 Main Trip A" },
                { seq++, "59-1 Main Trip B" },
                { seq++, "59-1 Main Trip C" },
                { seq++, "59-1 Aux Trip A" },
                { seq++, "59-1 Aux Trip B" },
                { seq++, "59-1 Aux Trip C" },
                { seq++, "59-2 Main Trip A" },
                { seq++, "59-2 Main Trip B" },
                { seq++, "59-2 Main Trip C" },
                { seq++, "59-2 Aux Trip A" },
                { seq++, "59-2 Aux Trip B" },
                { seq++, "59-2 Aux Trip C" },
                #endregion Phase Segregated Trips
                #region External Input
                { seq++, "External Input 21" },
                { seq++, "External Input 22" },
                { seq++, "External Input 23" },
                { seq++, "External Input 24" },
                #endregion External Input
                #region Output Contact
                { seq++, "Output Contact 22" },
                { seq++, "Output Contact 23" },
                { seq++, "Output Contact 24" },
                { seq++, "Output Contact 25" },
                { seq++, "Output Contact 26" },
                { seq++, "Output Contact 27" },
                { seq++, "Output Contact 28" },
                { seq++, "Output Contact 29" },
                { seq++, "Output Contact 30" },
                { seq++, "Output Contact 31" },
                { seq++, "Output Contact 32" },
                #endregion Output Contact
                #region 50G/51G/46BC
                { seq++, "50G Trip" },
                { seq++, "51G Trip" },
                { seq++, "51G Alarm" },
                { seq++, "IEC61850 Communication Alarm" },
                { seq++, "46BC Trip" },
                #endregion 50G/51G/46BC
                #region Other Element
                { seq++, "Directional Element Ground" },
                { seq++, "Directional Element Valid Ground" },
                #endregion Other Element
                #region Single Pole Control
                { seq++, "SPC1" },
                { seq++, "SPC2" },
                { seq++, "SPC3" },
                { seq++, "SPC4" },
                { seq++, "SPC5" },
                { seq++, "SPC6" },
                { seq++, "SPC7" },
                { seq++, "SPC8" },
                { seq++, "SPC9" },
                { seq++, "SPC10" },
                { seq++, "SPC11" },
                { seq++, "SPC12" }
                #endregion Single Pole Control
            };
            #endregion 4500 input
            #region 4000 input
            // seq has to be reset here, otherwise this table's keys would continue from where the
            // 4500 table stopped and every range check in ParseKVP would miss.
            seq = 0;
            // The first 64 positions follow the same layout as the 4500 table. After that it has
            // Output Contact 1 to 21 at 89 to 109 and ends after the phase-segregated entries,
            // with the two ground direction entries at 294 and 295.
            proLogicInputList4000 = new Dictionary<int, string>()
            {
                { seq++, "Unused" },
                #region Protection 21P
                { seq++, "21P1 Trip" },
                { seq++, "21P2 Trip" },
                { seq++, "21P3 Trip" },
                { seq++, "21P4 Trip" },
                #endregion Protection 21P
                #region Protection 51/50
                { seq++, "51 Trip" },
                { seq++, "50 Trip" },
                #endregion Protection 51/50
                #region Protection 21N
                { seq++, "21N1 Trip" },
                { seq++, "21N2 Trip" },
                { seq++, "21N3 Trip" },
                { seq++, "21N4 Trip" },
                #endregion Protection 21N
                #region Protection 68
                { seq++, "68 Power Swing Block/Trip" },
                { seq++, "Impedance Circle Trig." },
                #endregion Protection 68
                #region Protection 51N/50N
                { seq++, "51N Trip" },
                { seq++, "50N Trip" },
                #endregion Protection 51N/50N
                #region Protection 46
                { seq++, "46-51 Trip" },
                { seq++, "46-50 Trip" },
                { seq++, "Switch-On-To-Fault" },
                #endregion Protection 46
                #region Protection 85
                { seq++, "Dist. Scheme Trip" },
                { seq++, "Dist. Scheme Send" },
                #endregion Protection 85
                #region Protection 67N
                { seq++, "50N-67F" },
                { seq++, "50N-67R" },
                #endregion Protection 67N
                #region Fuse Failure
                { seq++, "60 Alarm" },
                #endregion Fuse Failure
                #region Alarm
                { seq++, "21P2 Alarm" },
                { seq++, "21P3 Alarm" },
                { seq++, "21P4 Alarm" },
                { seq++, "21N2 Alarm" },
                { seq++, "21N3 Alarm" },
                { seq++, "21N4 Alarm" },
                { seq++, "51 Alarm" },
                { seq++, "51N Alarm" },
                { seq++, "46-51 Alarm" },
                { seq++, "AuxDevFailureAlarm" },
                { seq++, "Outer Blinder Alarm" },
                { seq++, "Inner Blinder Alarm" },
                #endregion Alarm
                #region Voltage Elements
                { seq++, "27 Main Overvoltage" },
                { seq++, "27 Aux Overvoltage" },
                { seq++, "59-1 Main Overvoltage" },
                { seq++, "59-1 Aux Overvoltage" },
                #endregion Voltage Elements
                #region LS Input
                { seq++, "50LS Main (Input 1)" },
                { seq++, "50LS Aux. (Input 2)" },
                { seq++, "50LS Input 3" },
                { seq++, "50LS Input 4" },
                #endregion LS Input
                #region Synch Check
                { seq++, "25/27/29 Sync Check" },
                #endregion Synch Check
                #region External Input
                { seq++, "External Input 1" },
                { seq++, "External Input 2" },
                { seq++, "External Input 3" },
                { seq++, "External Input 4" },
                { seq++, "External Input 5" },
                { seq++, "External Input 6" },
                { seq++, "External Input 7" },
                { seq++, "External Input 8" },
                { seq++, "External Input 9" },
                { seq++, "External Input 10" },
                { seq++, "External Input 11" },
                { seq++, "External Input 12" },
                { seq++, "External Input 13" },
                { seq++, "External Input 14" },
                { seq++, "External Input 15" },
                { seq++, "External Input 16" },
                { seq++, "External Input 17" },
                { seq++, "External Input 18" },
                { seq++, "External Input 19" },
                { seq++, "External Input 20" },
                #endregion External Input
                #region ProLogic Input
                { seq++, "ProLogic1" },
                { seq++, "ProLogic2" },
                { seq++, "ProLogic3" },
                { seq++, "ProLogic4" },
                { seq++, "ProLogic5" },
                { seq++, "ProLogic6" },
                { seq++, "ProLogic7" },
                { seq++, "ProLogic8" },
                { seq++, "ProLogic9" },
                { seq++, "ProLogic10" },
                { seq++, "ProLogic11" },
                { seq++, "ProLogic12" },
                { seq++, "ProLogic13" },
                { seq++, "ProLogic14" },
                { seq++, "ProLogic15" },
                { seq++, "ProLogic16" },
                { seq++, "ProLogic17" },
                { seq++, "ProLogic18" },
                { seq++, "ProLogic19" },
                { seq++, "ProLogic20" },
                { seq++, "ProLogic21" },
                { seq++, "ProLogic22" },
                { seq++, "ProLogic23" },
                { seq++, "ProLogic24" },
                #endregion ProLogic Input
                #region Other Element
                { seq++, "Directional Element Phase" },
                #endregion Other Element
                #region Output Contact
                { seq++, "Output Contact 1" },
                { seq++, "Output Contact 2" },
                { seq++, "Output Contact 3" },
                { seq++, "Output Contact 4" },
                { seq++, "Output Contact 5" },
                { seq++, "Output Contact 6" },
                { seq++, "Output Contact 7" },
                { seq++, "Output Contact 8" },
                { seq++, "Output Contact 9" },
                { seq++, "Output Contact 10" },
                { seq++, "Output Contact 11" },
                { seq++, "Output Contact 12" },
                { seq++, "Output Contact 13" },
                { seq++, "Output Contact 14" },
                { seq++, "Output Contact 15" },
                { seq++, "Output Contact 16" },
                { seq++, "Output Contact 17" },
                { seq++, "Output Contact 18" },
                { seq++, "Output Contact 19" },
                { seq++, "Output Contact 20" },
                { seq++, "Output Contact 21" },
                #endregion Output Contact
                #region Trip Matrix
                { seq++, "50BF Main-1 Trip" },
                { seq++, "50BF Main-2 Trip" },
                { seq++, "50BF Aux-1 Trip" },
                { seq++, "50BF Aux-2 Trip" },
                { seq++, "79-3Ph Main Reclose" },
                { seq++, "79-3Ph Aux Reclose" },
                { seq++, "79-3Ph Lead Lockout" },
                { seq++, "79-3Ph Follow Lockout" },
                { seq++, "81-1 Trip" },
                { seq++, "81-2 Trip" },
                { seq++, "81-3 Trip" },
                { seq++, "81-4 Trip" },
                #endregion Trip Matrix
                #region Virtual Input
                { seq++, "Virtual Input1" },
                { seq++, "Virtual Input2" },
                { seq++, "Virtual Input3" },
                { seq++, "Virtual Input4" },
                { seq++, "Virtual Input5" },
                { seq++, "Virtual Input6" },
                { seq++, "Virtual Input7" },
                { seq++, "Virtual Input8" },
                { seq++, "Virtual Input9" },
                { seq++, "Virtual Input10" },
                { seq++, "Virtual Input11" },
                { seq++, "Virtual Input12" },
                { seq++, "Virtual Input13" },
                { seq++, "Virtual Input14" },
                { seq++, "Virtual Input15" },
                { seq++, "Virtual Input16" },
                { seq++, "Virtual Input17" },
                { seq++, "Virtual Input18" },
                { seq++, "Virtual Input19" },
                { seq++, "Virtual Input20" },
                { seq++, "Virtual Input21" },
                { seq++, "Virtual Input22" },
                { seq++, "Virtual Input23" },
                { seq++, "Virtual Input24" },
                { seq++, "Virtual Input25" },
                { seq++, "Virtual Input26" },
                { seq++, "Virtual Input27" },
                { seq++, "Virtual Input28" },
                { seq++, "Virtual Input29" },
                { seq++, "Virtual Input30" },
                #endregion Virtual Input
                #region Other Element
                { seq++, "Directional Element Valid Phase" },
                #endregion Other Element
                #region Pole Reclosing
                { seq++, "79-3Ph Initiated" },
                { seq++, "79-3Ph Block" },
                { seq++, "94-A Phase Trip" },
                { seq++, "94-B Phase Trip" },
                { seq++, "94-C Phase Trip" },
                { seq++, "Single Pole Open" },
                { seq++, "79-1Ph Initiated" },
                { seq++, "79-1Ph Block" },
                { seq++, "79-1Ph Lead Lockout" },
                { seq++, "79-1Ph Follow Lockout" },
                { seq++, "79-1Ph Main A Reclose" },
                { seq++, "79-1Ph Main B Reclose" },
                { seq++, "79-1Ph Main C Reclose" },
                { seq++, "79-1Ph Aux A Reclose" },
                { seq++, "79-1Ph Aux B Reclose" },
                { seq++, "79-1Ph Aux C Reclose" },
                { seq++, "DEF Scheme Trip" },
                { seq++, "DEF Scheme Send" },
                { seq++, "1Ph Open Timeout" },
                { seq++, "1Ph Fault Lockout" },
                { seq++, "3Ph Fault Lockout" },
                { seq++, "1/3Ph Fault Lockout" },
                #endregion Pole Reclosing
                { seq++, "IRIG-B Signal Loss" },
                { seq++, "21P5 Trip" },
                { seq++, "21P5 Alarm" },
                { seq++, "21N5 Trip" },
                { seq++, "21N5 Alarm" },
                { seq++, "59N-DEF Trip" },
                { seq++, "59N-DEF Pickup" },
                { seq++, "59N-INV Trip" },
                { seq++, "59N-INV Pickup" },
                { seq++, "60-CTS Main" },
                { seq++, "60-CTS Aux" },
                { seq++, "Load Encroachment Block" },
                { seq++, "59-2 Main Overvoltage" },
                { seq++, "59-2 Aux Overvoltage" },
                { seq++, "Successful RecloseMain" },
                { seq++, "Successful RecloseAux" },
                { seq++, "79 Fault Lockout" },
                #region Phase Segregated Trips
                { seq++, "21P1 Trip AB" },
                { seq++, "21P1 Trip BC" },
                { seq++, "21P1 Trip CA" },
                { seq++, "21P2 Trip AB" },
                { seq++, "21P2 Trip BC" },
                { seq++, "21P2 Trip CA" },
                { seq++, "21P3 Trip AB" },
                { seq++, "21P3 Trip BC" },
                { seq++, "21P3 Trip CA" },
                { seq++, "21P4 Trip AB" },
                { seq++, "21P4 Trip BC" },
                { seq++, "21P4 Trip CA" },
                { seq++, "21P5 Trip AB" },
                { seq++, "21P5 Trip BC" },
                { seq++, "21P5 Trip CA" },
                { seq++, "21N1 Trip AG" },
                { seq++, "21N1 Trip BG" },
                { seq++, "21N1 Trip CG" },
                { seq++, "21N2 Trip AG" },
                { seq++, "21N2 Trip BG" },
                { seq++, "21N2 Trip CG" },
                { seq++, "21N3 Trip AG" },
                { seq++, "21N3 Trip BG" },
                { seq++, "21N3 Trip CG" },
                { seq++, "21N4 Trip AG" },
                { seq++, "21N4 Trip BG" },
                { seq++, "21N4 Trip CG" },
                { seq++, "21N5 Trip AG" },
                { seq++, "21N5 Trip BG" },
                { seq++, "21N5 Trip CG" },
                { seq++, "21P2 Alarm AB" },
                { seq++, "21P2 Alarm BC" },
                { seq++, "21P2 Alarm CA" },
                { seq++, "21P3 Alarm AB" },
                { seq++, "21P3 Alarm BC" },
                { seq++, "21P3 Alarm CA" },
                { seq++, "21P4 Alarm AB" },
                { seq++, "21P4 Alarm BC" },
                { seq++, "21P4 Alarm CA" },
                { seq++, "21P5 Alarm AB" },
                { seq++, "21P5 Alarm BC" },
                { seq++, "21P5 Alarm CA" },
                { seq++, "21N2 Alarm AG" },
                { seq++, "21N2 Alarm BG" },
                { seq++, "21N2 Alarm CG" },
                { seq++, "21N3 Alarm AG" },
                { seq++, "21N3 Alarm BG" },
                { seq++, "21N3 Alarm CG" },
                { seq++, "21N4 Alarm AG" },
                { seq++, "21N4 Alarm BG" },
                { seq++, "21N4 Alarm CG" },
                { seq++, "21N5 Alarm AG" },
                { seq++, "21N5 Alarm BG" },
                { seq++, "21N5 Alarm CG" },
                { seq++, "51 Trip A" },
                { seq++, "51 Trip B" },
                { seq++, "51 Trip C" },
                { seq++, "50 Trip A" },
                { seq++, "50 Trip B" },
                { seq++, "50 Trip C" },
                { seq++, "51N Trip A" },
                { seq++, "51N Trip B" },
                { seq++, "51N Trip C" },
                { seq++, "50N Trip A" },
                { seq++, "50N Trip B" },
                { seq++, "50N Trip C" },
                { seq++, "51 Alarm A" },
                { seq++, "51 Alarm B" },
                { seq++, "51 Alarm C" },
                { seq++, "51N Alarm A" },
                { seq++, "51N Alarm B" },
                { seq++, "51N Alarm C" },
                { seq++, "50BF Main-1 Trip A" },
                { seq++, "50BF Main-1 Trip B" },
                { seq++, "50BF Main-1 Trip C" },
                { seq++, "50BF Main-2 Trip A" },
                { seq++, "50BF Main-2 Trip B" },
                { seq++, "50BF Main-2 Trip C" },
                { seq++, "50BF Aux-1 Trip A" },
                { seq++, "50BF Aux-1 Trip B" },
                { seq++, "50BF Aux-1 Trip C" },
                { seq++, "50BF Aux-2 Trip A" },
                { seq++, "50BF Aux-2 Trip B" },
                { seq++, "50BF Aux-2 Trip C" },
                { seq++, "27 Main Trip A" },
                { seq++, "27 Main Trip B" },
                { seq++, "27 Main Trip C" },
                { seq++, "27 Aux Trip A" },
                { seq++, "27 Aux Trip B" },
                { seq++, "27 Aux Trip C" },
                { seq++, "59-1 Main Trip A" },
                { seq++, "59-1 Main Trip B" },
                { seq++, "59-1 Main Trip C" },
                { seq++, "59-1 Aux Trip A" },
                { seq++, "59-1 Aux Trip B" },
                { seq++, "59-1 Aux Trip C" },
                { seq++, "59-2 Main Trip A" },
                { seq++, "59-2 Main Trip B" },
                { seq++, "59-2 Main Trip C" },
                { seq++, "59-2 Aux Trip A" },
                { seq++, "59-2 Aux Trip B" },
                { seq++, "59-2 Aux Trip C" },
                #endregion Phase Segregated Trips
                #region Other Element
                { seq++, "Directional Element Ground" },
                { seq++, "Directional Element Valid Ground" }
                #endregion Other Element
            };

            #endregion 4000 input
            #region 4000 400s input
            // Reset again for the same reason before the third table.
            seq = 0;
            // The shortest table. After the external inputs at 44 to 63 it holds only ProLogic 1
            // to 12 at 64 to 75, Directional Element Phase at 76, one output contact at 77, the
            // trip matrix at 78 to 89, virtual inputs at 90 to 119 and Directional Element Valid
            // Phase at 120.
            proLogicInputList4000_401 = new Dictionary<int, string>()
            {
                { seq++, "Unused" },
                #region Protection 21P
                { seq++, "21P1 Trip" },
                { seq++, "21P2 Trip" },
                { seq++, "21P3 Trip" },
                { seq++, "21P4 Trip" },
                #endregion Protection 21P
                #region Protection 51/50
                { seq++, "51 Trip" },
                { seq++, "50 Trip" },
                #endregion Protection 51/50
                #region Protection 21N
                { seq++, "21N1 Trip" },
                { seq++, "21N2 Trip" },
                { seq++, "21N3 Trip" },
                { seq++, "21N4 Trip" },
                #endregion Protection 21N
                #region Protection 68
                { seq++, "68 Power Swing Block/Trip" },
                { seq++, "Impedance Circle Trig." },
                #endregion Protection 68
                #region Protection 51N/50N
                { seq++, "51N Trip" },
                { seq++, "50N Trip" },
                #endregion Protection 51N/50N
                #region Protection 46
                { seq++, "46-51 Trip" },
                { seq++, "46-50 Trip" },
                { seq++, "Switch-On-To-Fault" },
                #endregion Protection 46
                #region Protection 85
                { seq++, "Dist. Scheme Trip" },
                { seq++, "Dist. Scheme Send" },
                #endregion Protection 85
                #region Protection 67N
                { seq++, "50N-67F" },
                { seq++, "50N-67R" },
                #endregion Protection 67N
                #region Fuse Failure
                { seq++, "60 Alarm" },
                #endregion Fuse Failure
                #region Alarm
                { seq++, "21P2 Alarm" },
                { seq++, "21P3 Alarm" },
                { seq++, "21P4 Alarm" },
                { seq++, "21N2 Alarm" },
                { seq++, "21N3 Alarm" },
                { seq++, "21N4 Alarm" },
                { seq++, "51 Alarm" },
                { seq++, "51N Alarm" },
                { seq++, "46-51 Alarm" },
                { seq++, "AuxDevFailureAlarm" },
                { seq++, "Outer Blinder Alarm" },
                { seq++, "Inner Blinder Alarm" },
                #endregion Alarm
                #region Voltage Elements
                { seq++, "27 Main Overvoltage" },
                { seq++, "27 Aux Overvoltage" },
                { seq++, "59-1 Main Overvoltage" },
                { seq++, "59-1 Aux Overvoltage" },
                #endregion Voltage Elements
                #region LS Input
                { seq++, "50LS Main (Input 1)" },
                { seq++, "50LS Aux. (Input 2)" },
                { seq++, "50LS Input 3" },
                { seq++, "50LS Input 4" },
                #endregion LS Input
                #region Synch Check
                { seq++, "25/27/29 Sync Check" },
                #endregion Synch Check
                #region External Input
                { seq++, "External Input 1" },
                { seq++, "External Input 2" },
                { seq++, "External Input 3" },
                { seq++, "External Input 4" },
                { seq++, "External Input 5" },
                { seq++, "External Input 6" },
                { seq++, "External Input 7" },
                { seq++, "External Input 8" },
                { seq++, "External Input 9" },
                { seq++, "External Input 10" },
                { seq++, "External Input 11" },
                { seq++, "External Input 12" },
                { seq++, "External Input 13" },
                { seq++, "External Input 14" },
                { seq++, "External Input 15" },
                { seq++, "External Input 16" },
                { seq++, "External Input 17" },
                { seq++, "External Input 18" },
                { seq++, "External Input 19" },
                { seq++, "External Input 20" },
                #endregion External Input
                #region ProLogic Input
                { seq++, "ProLogic1" },
                { seq++, "ProLogic2" },
                { seq++, "ProLogic3" },
                { seq++, "ProLogic4" },
                { seq++, "ProLogic5" },
                { seq++, "ProLogic6" },
                { seq++, "ProLogic7" },
                { seq++, "ProLogic8" },
                { seq++, "ProLogic9" },
                { seq++, "ProLogic10" },
                { seq++, "ProLogic11" },
                { seq++, "ProLogic12" },
                #endregion ProLogic Input
                #region Other Element
                { seq++, "Directional Element Phase" },
                #endregion Other Element
                #region Output Contact
                { seq++, "Output Contact 14" },
                #endregion Output Contact
                #region Trip Matrix
                { seq++, "50BF Main-1 Trip" },
                { seq++, "50BF Main-2 Trip" },
                { seq++, "50BF Aux-1 Trip" },
                { seq++, "50BF Aux-2 Trip" },
                { seq++, "79-3Ph Main Reclose" },
                { seq++, "79-3Ph Aux Reclose" },
                { seq++, "79-3Ph Lead Lockout" },
                { seq++, "79-3Ph Follow Lockout" },
                { seq++, "81-1 Trip" },
                { seq++, "81-2 Trip" },
                { seq++, "81-3 Trip" },
                { seq++, "81-4 Trip" },
                #endregion Trip Matrix
                #region Virtual Input
                { seq++, "Virtual Input1" },
                { seq++, "Virtual Input2" },
                { seq++, "Virtual Input3" },
                { seq++, "Virtual Input4" },
                { seq++, "Virtual Input5" },
                { seq++, "Virtual Input6" },
                { seq++, "Virtual Input7" },
                { seq++, "Virtual Input8" },
                { seq++, "Virtual Input9" },
                { seq++, "Virtual Input10" },
                { seq++, "Virtual Input11" },
                { seq++, "Virtual Input12" },
                { seq++, "Virtual Input13" },
                { seq++, "Virtual Input14" },
                { seq++, "Virtual Input15" },
                { seq++, "Virtual Input16" },
                { seq++, "Virtual Input17" },
                { seq++, "Virtual Input18" },
                { seq++, "Virtual Input19" },
                { seq++, "Virtual Input20" },
                { seq++, "Virtual Input21" },
                { seq++, "Virtual Input22" },
                { seq++, "Virtual Input23" },
                { seq++, "Virtual Input24" },
                { seq++, "Virtual Input25" },
                { seq++, "Virtual Input26" },
                { seq++, "Virtual Input27" },
                { seq++, "Virtual Input28" },
                { seq++, "Virtual Input29" },
                { seq++, "Virtual Input30" },
                #endregion Virtual Input
                #region Other Element
                { seq++, "Directional Element Valid Phase" }
                #endregion Other Element
            };
            #endregion 4000 400s input
        }
    }
}
