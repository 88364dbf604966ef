/*
 * Turns the raw key=value lines of up to 24 ProLogic blocks into readable settings, then hands
 * each line to the SettingObject base. The constructor builds four tables: a key-to-sequence
 * table, an operator table and two input-code tables. ParseKVP needs all of them, so they must be
 * filled before it runs. ParseKVP prefixes each key with the block name, looks up its sequence
 * number and rewrites the value according to the key's suffix: names go into Device.vPLogic, flags
 * and operators become words, times become seconds, and input codes become labels. Input codes are
 * read against the table chosen by Device.FileType and Device.FileVersion, and codes for EI, PL,
 * VI, OC and SPC points take the names held in the matching Device collections at the moment of
 * parsing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    /// <summary>
    /// Settings object for the ProLogic blocks; each instance builds its own copies of the lookup
    /// tables in the constructor.
    /// </summary>
    class ProLogic : SettingObject
    {
        /// <summary>
        /// Input code to label for 4500 files of any version except 601; keys run from 0 in list
        /// order, so a key is the entry's position in the list.
        /// </summary>
        public Dictionary<int, string> proLogicInputList4500;
        /// <summary>
        /// Input code to label for 4000 files and for 4500 files of version 601, keyed by position
        /// from 0 in the same way.
        /// </summary>
        public Dictionary<int, string> proLogicInputList4000;
        public Dictionary<int, string> proLogicInputList4000_402And401;
        /// <summary>
        /// Full key, such as PROLOGIC2_TP, to the sequence number that ParseKVP passes to the base;
        /// 24 blocks of 14 keys give the numbers 1 to 336.
        /// </summary>
        public Dictionary<string, int> paramList = new();
        /// <summary>
        /// Full keys listed here are still parsed, but they are not passed on to base.ParseKVP.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new();
        private string ActualName = string.Empty;
        /// <summary>
        /// Operator code to text, used only for OPERATOR2 to OPERATOR5; codes run from 0 to 14, and
        /// 0 means END.
        /// </summary>
        public Dictionary<int, string> operatorList = new();
        /// <summary>
        /// Runs the base constructor with name and id first, then fills the tables that ParseKVP
        /// reads.
        /// </summary>
        public ProLogic(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            // The three fills do not depend on each other, but all of them must finish before the
            // first ParseKVP call, because ParseKVP reads paramList, operatorList and the input
            // tables.
            AddParamList();
            AddOperatorList();
            AddProLogicInputList();
        }
        /// <summary>
        /// Numbers the 14 keys of each block in a fixed order with one running counter, so block j,
        /// field k (counted from 0) gets (j - 1) * 14 + k + 1. Example: PROLOGIC2_TP is (2 - 1) *
        /// 14 + 2 + 1 = 17.
        /// </summary>
        private void AddParamList()
        {
            // Pre-increment makes the first number 1, not 0, and the last key,
            // PROLOGIC24_OPERATOR5, ends at 336.
            int i = 0;
            for (int j = 1; j <= 24; j++)
            {
                // Dictionary.Add throws on a repeated key, so each block number may appear only
                // once. Reordering these lines renumbers every later key and changes the seq each
                // key sends to the base.
                paramList.Add("PROLOGIC" + j.ToString() + "_ENAB", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_NAME", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_TP", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_TD", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_A", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_OPERATOR1", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_B", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_OPERATOR2", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_C", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_OPERATOR3", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_D", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_OPERATOR4", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_E", ++i);
                paramList.Add("PROLOGIC" + j.ToString() + "_OPERATOR5", ++i);

            }
        }

        private void ParamNoDisplayList()
        {

        }
        /// <summary>
        /// Takes one raw line and the block name, builds the full key and rewrites the value
        /// according to the key's suffix. It then passes the line to the base with the key's
        /// sequence number. The suffix tests run in a fixed order and the first match wins. In
        /// every branch, an entry that fails to parse is replaced with "Invalid" and sets Invalid
        /// on this object, while the other entries are still translated.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // Only the text before the first '=' and the text between the first and second '=' are
            // used; anything after a second '=' is dropped. Example: "TP=1.5" gives the key "TP"
            // and the value "1.5".
            var KeyValue = kvp.Split('=');
            var Key = KeyValue[0].Trim();
            // An empty key is not prefixed, so it matches no suffix and no paramList entry, and
            // goes to the base unchanged with sequence 1. Example: the name "PROLOGIC3" and the
            // key "TD" give "PROLOGIC3_TD".
            if (!string.IsNullOrEmpty(Key))
                Key = name + "_" + Key;

            // A line without '=' gives an empty value.
            var Value = KeyValue.Count() > 1 ? KeyValue[1].Trim() : "";
            // The seq argument is always replaced here: a key found in paramList gets its number,
            // and any other key gets 1.
            seq = paramList.ContainsKey(Key) ? paramList[Key] : 1;
            // NAME is tested first. This branch never rebuilds kvp, so the base receives the line
            // as read, still carrying the unprefixed key.
            if (Key.EndsWith("NAME"))
            {
                // Captures the block number that follows PROLOGIC, for example 12 from
                // PROLOGIC12_NAME.
                string pattern = @"PROLOGIC(\d+)_";
                Match match = Regex.Match(Key, pattern);

                // A NAME key without PROLOGIC and digits, or with more digits than int can hold,
                // sets no name.
                if (match.Success && int.TryParse(match.Groups[1].Value, out int name2))
                {
                    // Only the first entry of the value list becomes the block name.
                    var ValueList = Value.SplitParamValue();
                    // The name is set only when vPLogic holds at least that many blocks;
                    // PROLOGIC12_NAME writes into vPLogic[11]. Input codes 70–79 and 136–149 read
                    // these names while parsing, so an input line parsed before this NAME line
                    // shows the name vPLogic held at that time.
                    if (Device.vPLogic.Count >= name2)
                    {
                        Device.vPLogic[name2 - 1].SetName(ValueList[0]);
                    }
                }
            }
            else if (Key.EndsWith("ENAB"))
            {
                // Enable flag: the integer text "1" becomes Enabled, while "0" and every other
                // integer, such as 2, become Disabled.
                var ValueList = Value.SplitParamValue();
                // Each entry of the value list is translated in place, so several entries give
                // several labels in the same order.
                for (int i = 0; i < ValueList.Count; i++)
                {
                    int j = 0;
                    // Text that is not an integer, such as "yes" or an empty entry, is replaced
                    // with "Invalid" and marks the object invalid. The loop then carries on with
                    // the remaining entries.
                    if (!int.TryParse(ValueList[i], out j))
                    {
                        ValueList[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        switch (ValueList[i])
                        {
                            case "0":
                                ValueList[i] = "Disabled";
                                break;

                            case "1":
                                ValueList[i] = "Enabled";
                                break;

                            default:
                                ValueList[i] = "Disabled";
                                break;
                        }
                    }
                }
                // Rebuilding kvp under the full key sends the prefixed key and the translated
                // values to the base; every rewriting branch below ends the same way.
                var Value2 = ValueList.JoinParamValues();
                kvp = Key + "=" + Value2;
            }
            else if (Key.EndsWith("TP") || Key.EndsWith("TD"))
            {
                // TP and TD share one format: a number shown with two decimals and an "s" suffix.
                var ValueList = Value.SplitParamValue();
                for (int i = 0; i < ValueList.Count; i++)
                {
                    float f = 0;
                    // AllowThousands also accepts comma group separators, so "1,000.5" is read as
                    // 1000.5. Text such as "abc", or an empty entry, fails to parse and becomes
                    // Invalid.
                    if (!float.TryParse(ValueList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out f))
                    {
                        ValueList[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Times are rounded to two decimals and shown in seconds. Example: "1.234"
                        // is shown as "1.23 s". float.TryParse uses the invariant culture, so the
                        // decimal separator in the file is always a dot.
                        f = (float)Math.Round(f, 2);
                        // Math.Round rounds halves to even by default, so an exact 0.125 becomes
                        // 0.12. The interpolated format uses the current culture, so the decimal
                        // separator shown can differ from the dot in the file.
                        ValueList[i] = $"{f:0.00}" + " s";
                    }
                }
                var Value2 = ValueList.JoinParamValues();
                kvp = Key + "=" + Value2;
            }
            else if (Key.EndsWith("OPERATOR1"))
            {
                // OPERATOR1 has its own two-value mapping instead of operatorList: "1" becomes
                // NOT, and "0" or any other integer becomes No Operation. Keys ending in OPERATOR1
                // never reach operatorList.
                var ValueList = Value.SplitParamValue();
                for (int i = 0; i < ValueList.Count; i++)
                {
                    int j = 0;
                    if (!int.TryParse(ValueList[i], out j))
                    {
                        ValueList[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        switch (ValueList[i])
                        {
                            case "0":
                                ValueList[i] = "No Operation";
                                break;

                            case "1":
                                ValueList[i] = "NOT";
                                break;

                            default:
                                ValueList[i] = "No Operation";
                                break;
                        }
                    }
                }
                var Value2 = ValueList.JoinParamValues();
                kvp = Key + "=" + Value2;
            }
            else if (Key.EndsWith("OPERATOR2") || Key.EndsWith("OPERATOR3") || Key.EndsWith("OPERATOR4") || Key.EndsWith("OPERATOR5"))
            {
                // OPERATOR2 to OPERATOR5 are translated through operatorList. Example: 5 becomes
                // "OR" and 14 becomes "LATCH NOT".
                var ValueList = Value.SplitParamValue();
                for (int i = 0; i < ValueList.Count; i++)
                {
                    int j = 0;
                    if (!int.TryParse(ValueList[i], out j))
                    {
                        ValueList[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // A code outside 0–14, such as 20 or -1, shows END, the same text as code
                        // 0.
                        if (operatorList.ContainsKey(j))
                            ValueList[i] = operatorList[j];
                        else
                            ValueList[i] = "END";
                    }
                }
                var Value2 = ValueList.JoinParamValues();
                kvp = Key + "=" + Value2;
            }
            else if (Key.EndsWith("_A") || Key.EndsWith("_B") || Key.EndsWith("_C") || Key.EndsWith("_D") || Key.EndsWith("_E"))
            {
                // Inputs A to E are numeric codes, read against a table chosen by file type and
                // version. These suffixes are tested last, so they apply only when no earlier
                // suffix matched. For a FileType other than 4000 or 4500, neither branch runs and
                // a valid integer keeps its digits.
                var ValueList = Value.SplitParamValue();
                for (int i = 0; i < ValueList.Count; i++)
                {
                    int j = 0;
                    if (!int.TryParse(ValueList[i], out j))
                    {
                        ValueList[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else if (Device.FileType == "4500" && Device.FileVersion != "601")
                    {
                        // For 4500 files other than version 601, the table decides whether a code
                        // is known. The table's keys run from 0 to 408, so a negative code or any
                        // code of 409 or more shows Unused.
                        if (proLogicInputList4500.ContainsKey(j))
                        {
                            // The ranges below are checked in order. A code inside one of them
                            // gets a label built from the code plus the point's current name in
                            // brackets, replacing the table text. Only codes in none of the ranges
                            // show the table text.
                            if (j >= 50 && j <= 69)
                            {
                                // Codes 50–69 are EI 1–20, named from vEI[j - 50]. Example: 52
                                // gives "EI 3 [...]" with vEI[2]'s name. If vEI has two or fewer
                                // entries, the brackets are empty.
                                var name3 = Device.vEI.Count > j - 50 ? Device.vEI[j - 50].GetName() : "";
                                ValueList[i] = $"EI {j - 49} [{name3}]";
                            }
                            else if (j >= 303 && j <= 306)
                            {
                                // Codes 303–306 carry on the EI numbering after a gap: 303 gives
                                // EI 21, named from vEI[20].
                                var name3 = Device.vEI.Count > j - 283 ? Device.vEI[j - 283].GetName() : "";
                                ValueList[i] = $"EI {j - 282} [{name3}]";
                            }
                            else if (j >= 70 && j <= 79)
                            {
                                // Codes 70–79 are PL 1–10, named from vPLogic[j - 70]; for
                                // example, 75 gives PL 6 from vPLogic[5].
                                var name3 = Device.vPLogic.Count > j - 70 ? Device.vPLogic[j - 70].GetName() : "";
                                ValueList[i] = $"PL {j - 69} [{name3}]";
                            }
                            else if (j >= 136 && j <= 149)
                            {
                                // Codes 136–149 are PL 11–24; j - 126 maps 136 to vPLogic[10] and
                                // 149 to vPLogic[23].
                                var name3 = Device.vPLogic.Count > j - 126 ? Device.vPLogic[j - 126].GetName() : "";
                                ValueList[i] = $"PL {j - 125} [{name3}]";
                            }
                            else if (j >= 106 && j <= 135)
                            {
                                // Codes 106–135 are VI 1–30, named from vVI[j - 106]; for example,
                                // 106 gives VI 1 from vVI[0].
                                var name3 = Device.vVI.Count > j - 106 ? Device.vVI[j - 106].GetName() : "";
                                ValueList[i] = $"VI {j - 105} [{name3}]";
                            }
                            else if (j >= 151 && j <= 170)
                            {
                                // In this table code 150 is the Reserved entry, so the OC range
                                // starts at 151: 151 gives OC 2 from vOutput[1], and 170 gives OC
                                // 21 from vOutput[20]. Code 150 falls through and shows the table
                                // text.
                                var name3 = Device.vOutput.Count > j - 150 ? Device.vOutput[j - 150].GetName() : "";
                                ValueList[i] = $"OC {j - 149} [{name3}]";
                            }
                            else if (j >= 307 && j <= 317)
                            {
                                // Codes 307–317 are OC 22–32; for example, 307 gives OC 22 from
                                // vOutput[21].
                                var name3 = Device.vOutput.Count > j - 286 ? Device.vOutput[j - 286].GetName() : "";
                                ValueList[i] = $"OC {j - 285} [{name3}]";
                            }
                            else if (j >= 397 && j <= 408)
                            {
                                // Codes 397–408 are SPC 1–12, named from vControlCommands[j -
                                // 397]. The label is written "SPC n" with a space, unlike the
                                // table's "SPCn".
                                var name3 = Device.vControlCommands.Count > j - 397 ? Device.vControlCommands[j - 397].GetName() : "";
                                ValueList[i] = $"SPC {j - 396} [{name3}]";
                            }
                            else
                            {
                                // Every other known code shows its table text unchanged, including
                                // entries whose text is Unused or Reserved.
                                ValueList[i] = proLogicInputList4500[j];
                            }
                        }
                        else
                        {
                            // Negative codes and codes past the end of the 4500 table show Unused.
                            ValueList[i] = "Unused";
                        }
                    }
                    else if (Device.FileType == "4000" || (Device.FileType == "4500" && Device.FileVersion == "601"))
                    {
                        // 4000 files and 4500 files of version 601 use the 4000 table, which has
                        // no EI 21–24, OC 22–32 or SPC ranges. Codes at those positions show
                        // whatever the 4000 table holds there, or Unused beyond its end.
                        if (proLogicInputList4000.ContainsKey(j))
                        {
                            if (j >= 50 && j <= 69)
                            {
                                // Uses the same EI 1–20 mapping as the 4500 branch, naming from
                                // vEI[j - 50].
                                var name3 = Device.vEI.Count > j - 50 ? Device.vEI[j - 50].GetName() : "";
                                ValueList[i] = $"EI {j - 49} [{name3}]";
                            }
                            else if (j >= 70 && j <= 79)
                            {
                                // Codes 70–79 are PL 1–10, named from vPLogic[j - 70]. The label
                                // is built here as "PL n", not taken from the table's "ProLogicn"
                                // text.
                                var name3 = Device.vPLogic.Count > j - 70 ? Device.vPLogic[j - 70].GetName() : "";
                                ValueList[i] = $"PL {j - 69} [{name3}]";
                            }
                            else if (j >= 136 && j <= 149)
                            {
                                // Codes 136–149 are PL 11–24, named from vPLogic[j - 126].
                                var name3 = Device.vPLogic.Count > j - 126 ? Device.vPLogic[j - 126].GetName() : "";
                                ValueList[i] = $"PL {j - 125} [{name3}]";
                            }
                            else if (j >= 106 && j <= 135)
                            {
                                // Codes 106–135 are VI 1–30, named from vVI[j - 106].
                                var name3 = Device.vVI.Count > j - 106 ? Device.vVI[j - 106].GetName() : "";
                                ValueList[i] = $"VI {j - 105} [{name3}]";
                            }
                            else if (j >= 150 && j <= 170)
                            {
                                // Here the OC range starts at 150, so 150 gives OC 1 from
                                // vOutput[0]. The numbering is one code lower than in the 4500
                                // branch, where 151 gives OC 2.
                                var name3 = Device.vOutput.Count > j - 150 ? Device.vOutput[j - 150].GetName() : "";
                                ValueList[i] = $"OC {j - 149} [{name3}]";
                            }
                            else
                            {
                                // Any other known code shows the 4000 table text.
                                ValueList[i] = proLogicInputList4000[j];
                            }
                        }
                        else
                        {
                            // Codes outside the 4000 table's keys show Unused.
                            ValueList[i] = "Unused";
                        }
                    }
                }
                // Joins the translated entries, one for each entry read, and rebuilds the line
                // under the full key.
                var Value2 = ValueList.JoinParamValues();
                kvp = Key + "=" + Value2;
            }

            // The base receives the line, rewritten or as read, with the sequence number found
            // above. A key listed in paramNoDisplayList stops here, although a NAME key has
            // already updated vPLogic by this point.
            if (!paramNoDisplayList.ContainsKey(Key))
                base.ParseKVP(kvp, seq);


        }
        /// <summary>
        /// Writes the XML element through the base only; this class adds nothing of its own to the
        /// output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);


        }

        /// <summary>
        /// Post-increment starts the codes at 0, so each operator's code is its position: 0 is END,
        /// 1 is AND and 14 is LATCH NOT. Reordering these lines changes how stored operator codes
        /// are read.
        /// </summary>
        private void AddOperatorList()
        {
            int i = 0;
            operatorList.Add(i++, "END");
            operatorList.Add(i++, "AND");
            operatorList.Add(i++, "AND NOT");
            operatorList.Add(i++, "NAND");
            operatorList.Add(i++, "NAND NOT");
            operatorList.Add(i++, "OR");
            operatorList.Add(i++, "OR NOT");
            operatorList.Add(i++, "NOR");
            operatorList.Add(i++, "NOR NOT");
            operatorList.Add(i++, "XOR");
            operatorList.Add(i++, "XOR NOT");
            operatorList.Add(i++, "NXOR");
            operatorList.Add(i++, "NXOR NOT");
            operatorList.Add(i++, "LATCH");
            operatorList.Add(i++, "LATCH NOT");
        }
        /// <summary>
        /// Builds both input tables with one running counter, so each entry's code is its position
        /// in its list. Inserting or removing an entry shifts every later code, and the EI, PL, VI,
        /// OC and SPC ranges written into ParseKVP must then move with it.
        /// </summary>
        private void AddProLogicInputList()
        {

            // One counter serves both tables; it is reset before the second table is built.
            int i = 0;

            // Collection initializers add entries in the order written, so the keys run 0, 1, 2
            // and on with no gaps, and the trailing numbers on some entries mark those positions.
            // For codes inside ParseKVP's name ranges, the label is built there, so only the
            // code's presence in this table matters.
            proLogicInputList4500 = new Dictionary<int, string>
            {
                { i++, "Unused" },//0
                { i++, "87 Trip" },//1
                { i++, "87N-HV Trip" },//2
                { i++, "87N-LV Trip" },//3
                { i++, "Unused" },//4
                { i++, "51-HV Trip" },//5
                { i++, "51-HV Alarm" },//6
                { i++, "50-HV Trip" },//7
                { i++, "51-LV Trip" },//8
                { i++, "51-LV Alarm" },//9
                { i++, "50-LV Trip" },//10
                { i++, "51-TV Trip" },//11
                { i++, "51-TV Alarm" },//12
                { i++, "50-TV Trip" },//13
                { i++, "51G-HV Trip" },//14
                { i++, "51G-HV Alarm" },//15
                { i++, "50G-HV Trip" },//16
                { i++, "51G-LV Trip" },//17
                { i++, "51G-LV Alarm" },//18
                { i++, "50G-LV Trip" },//19
                { i++, "Unused" },//20
                { i++, "Unused" },//21
                { i++, "Unused" },//22
                { i++, "67-HV Trip" },//23
                { i++, "67-HV Alarm" },//24
                { i++, "24INV V1 Trip" },//25
                { i++, "24INV V1 Alarm" },//26
                { i++, "24DEF-1 V1 Trip" },//27
                { i++, "59G V1 Trip" },//28
                { i++, "59G V1 Alarm" },//29
                { i++, "60 V1 Alarm" },//30
                { i++, "THD Alarm" },//31
                { i++, "Self Check Fail" },//32
                { i++, "IEC61850 Communication Alarm" },
                { i++, "Unused" },//34
                { i++, "Unused" },//35
                { i++, "Unused" },
                { i++, "Unused" },
                { i++, "49-1"},//38
                { i++, "49-2" },
                { i++, "49-3" },
                { i++, "49-4" },
                { i++, "49-5" },
                { i++, "49-6" },
                { i++, "49-7" },
                { i++, "49-8" },
                { i++, "49-9" },
                { i++, "49-10" },
                { i++, "49-11" },
                { i++, "49-12" },//49
                { i++, "EI 1"},
                { i++, "EI 2" },
                { i++, "EI 3" },
                { i++, "EI 4" },
                { i++, "EI 5" },
                { i++, "EI 6" },
                { i++, "EI 7" },
                { i++, "EI 8" },
                { i++, "EI 9" },
                { i++, "EI 10" },
                { i++, "EI 11" },
                { i++, "EI 12" },
                { i++, "EI 13" },
                { i++, "EI 14" },
                { i++, "EI 15" },
                { i++, "EI 16" },
                { i++, "EI 17" },
                { i++, "EI 18" },
                { i++, "EI 19" },
                { i++, "EI 20" },//69
                { i++, "ProLogic 1" },//70
                { i++, "ProLogic 2" },
                { i++, "ProLogic 3" },
                { i++, "ProLogic 4" },
                { i++, "ProLogic 5" },
                { i++, "ProLogic 6" },
                { i++, "ProLogic 7" },
                { i++, "ProLogic 8" },
                { i++, "ProLogic 9" },
                { i++, "ProLogic 10" },
                { i++, "81-1 V1 Trip" },
                { i++, "81-2 V1 Trip" },
                { i++, "81-3 V1 Trip" },
                { i++, "81-4 V1 Trip" },
                { i++, "27-1 V1 Trip" },
                { i++, "27-2 V1 Trip" },
                { i++, "I2t Alarm" },
                { i++, "87 High Mismatch" },
                { i++, "87N-HV High Mismatch" },
                { i++, "87N-LV High Mismatch" },//89
                { i++, "Unused" },
                { i++, "87 Unrestrained" },
                { i++, "24DEF-2 V1 Trip" },
                { i++, "59-1 V1 Trip" },
                { i++, "59-2 V1 Trip" },
                { i++, "50BF-Input1-Trip1"},
                { i++, "50BF-Input1-Trip2" },
                { i++, "50BF-Input2-Trip1" },
                { i++, "50BF-Input2-Trip2" },
                { i++, "50BF-Input3-Trip1" },
                { i++, "50BF-Input3-Trip2" },
                { i++, "Unused" },//101
                { i++, "Unused" },//102
                { i++, "Unused" },//103
                { i++, "Unused" },//104
                { i++, "Time Sync Loss" },//105
                { i++, "VI 1" },//106
                { i++, "VI 2" },
                { i++, "VI 3" },
                { i++, "VI 4" },
                { i++, "VI 5" },
                { i++, "VI 6" },
                { i++, "VI 7" },
                { i++, "VI 8" },
                { i++, "VI 9" },
                { i++, "VI 10" },
                { i++, "VI 11" },
                { i++, "VI 12" },
                { i++, "VI 13" },
                { i++, "VI 14" },
                { i++, "VI 15" },
                { i++, "VI 16" },
                { i++, "VI 17" },
                { i++, "VI 18" },
                { i++, "VI 19" },
                { i++, "VI 20" },
                { i++, "VI 21" },
                { i++, "VI 22" },
                { i++, "VI 23" },
                { i++, "VI 24" },
                { i++, "VI 25" },
                { i++, "VI 26" },
                { i++, "VI 27" },
                { i++, "VI 28" },
                { i++, "VI 29" },
                { i++, "VI 30" },//135
                { i++, "ProLogic 11" },//136
                { i++, "ProLogic 12" },
                { i++, "ProLogic 13" },
                { i++, "ProLogic 14" },
                { i++, "ProLogic 15" },
                { i++, "ProLogic 16" },
                { i++, "ProLogic 17" },
                { i++, "ProLogic 18" },
                { i++, "ProLogic 19" },
                { i++, "ProLogic 20" },
                { i++, "ProLogic 21" },
                { i++, "ProLogic 22" },
                { i++, "ProLogic 23" },
                { i++, "ProLogic 24" },
                { i++, "Reserved" },//150
                { i++, "OC 2" },
                { i++, "OC 3" },
                { i++, "OC 4" },
                { i++, "OC 5" },
                { i++, "OC 6" },
                { i++, "OC 7" },
                { i++, "OC 8" },
                { i++, "OC 9" },
                { i++, "OC 10" },
                { i++, "OC 11" },
                { i++, "OC 12" },
                { i++, "OC 13" },
                { i++, "OC 14" },
                { i++, "OC 15" },
                { i++, "OC 16" },
                { i++, "OC 17" },
                { i++, "OC 18" },
                { i++, "OC 19" },
                { i++, "OC 20" },
                { i++, "OC 21" },//170
                { i++, "67N HV Trip" },
                { i++, "67N HV Alarm" },
                { i++, "67 HV Directional" },
                { i++, "67N HV Directional" },
                { i++, "87 Trip A" },
                { i++, "87 Trip B" },
                { i++, "87 Trip C" },
                { i++, "50-HV Trip A" },
                { i++, "50-HV Trip B" },
                { i++, "50-HV Trip C" },
                { i++, "50-LV Trip A" },
                { i++, "50-LV Trip B" },
                { i++, "50-LV Trip C" },
                { i++, "50-TV Trip A" },
                { i++, "50-TV Trip B" },
                { i++, "50-TV Trip C" },
                { i++, "51-HV Trip A" },
                { i++, "51-HV Trip B" },
                { i++, "51-HV Trip C" },
                { i++, "51-LV Trip A" },//190
                { i++, "51-LV Trip B" },
                { i++, "51-LV Trip C" },
                { i++, "51-TV Trip A" },
                { i++, "51-TV Trip B" },
                { i++, "51-TV Trip C" },
                { i++, "51-HV Alarm A" },
                { i++, "51-HV Alarm B" },
                { i++, "51-HV Alarm C" },
                { i++, "51-LV Alarm A" },
                { i++, "51-LV Alarm B" },
                { i++, "51-LV Alarm C" },
                { i++, "51-TV Alarm A" },
                { i++, "51-TV Alarm B" },
                { i++, "51-TV Alarm C" },
                { i++, "50N-HV Trip A" },
                { i++, "50N-HV Trip B" },
                { i++, "50N-HV Trip C" },
                { i++, "50N-LV Trip A" },
                { i++, "50N-LV Trip B" },
                { i++, "50N-LV Trip C" },//210
                { i++, "Unused" },
                { i++, "Unused" },
                { i++, "Unused" },
                { i++, "51N-HV Trip A" },
                { i++, "51N-HV Trip B" },
                { i++, "51N-HV Trip C" },
                { i++, "51N-LV Trip A" },
                { i++, "51N-LV Trip B" },
                { i++, "51N-LV Trip C" },
                { i++, "Unused" },
                { i++, "Unused" },
                { i++, "Unused" },
                { i++, "51N-HV Alarm A" },
                { i++, "51N-HV Alarm B" },
                { i++, "51N-HV Alarm C" },
                { i++, "51N-LV Alarm A" },
                { i++, "51N-LV Alarm B" },
                { i++, "51N-LV Alarm C" },
                { i++, "Unused" },
                { i++, "Unused" },//230
                { i++, "Unused" },
                { i++, "67 HV Trip A" },
                { i++, "67 HV Trip B" },
                { i++, "67 HV Trip C" },
                { i++, "67 HV Alarm A" },
                { i++, "67 HV Alarm B" },
                { i++, "67 HV Alarm C" },
                { i++, "67N HV Trip A" },
                { i++, "67N HV Trip B" },
                { i++, "67N HV Trip C" },
                { i++, "67N HV Alarm A" },
                { i++, "67N HV Alarm B" },
                { i++, "67N HV Alarm C" },
                { i++, "27-1 V1 Trip A" },
                { i++, "27-1 V1 Trip B" },
                { i++, "27-1 V1 Trip C" },
                { i++, "27-2 V1 Trip A" },
                { i++, "27-2 V1 Trip B" },
                { i++, "27-2 V1 Trip C" },
                { i++, "59-1 V1 Trip A" },
                { i++, "59-1 V1 Trip B" },//251
                { i++, "59-1 V1 Trip C" },
                { i++, "59-2 V1 Trip A" },
                { i++, "59-2 V1 Trip B" },
                { i++, "59-2 V1 Trip C" },
                { i++, "67 LV Trip" },
                { i++, "67 LV Alarm" },
                { i++, "67 LV Directional" },
                { i++, "67 LV Trip A" },
                { i++, "67 LV Trip B" },
                { i++, "67 LV Trip C" },
                { i++, "67 LV Alarm A" },
                { i++, "67 LV Alarm B" },
                { i++, "67 LV Alarm C" },
                { i++, "67N LV Trip" },
                { i++, "67N LV Alarm" },
                { i++, "67N LV Directional" },
                { i++, "67N LV Trip A" },
                { i++, "67N LV Trip B" },
                { i++, "67N LV Trip C" },
                { i++, "67N LV Alarm A" },
                { i++, "67N LV Alarm B" },
                { i++, "67N LV Alarm C" },
                { i++, "24INV V2 Trip" },
                { i++, "24INV V2 Alarm" },
                { i++, "24DEF-1 V2 Trip" },
                { i++, "24DEF-2 V2 Trip" },
                { i++, "59N V2 Trip" },
                { i++, "59N V2 Alarm" },
                { i++, "60 V2 Alarm" },
                { i++, "81-1 V2 Trip" },
                { i++, "81-2 V2 Trip" },
                { i++, "81-3 V2 Trip" },
                { i++, "81-4 V2 Trip" },
                { i++, "27-1 V2 Trip" },
                { i++, "27-2 V2 Trip" },
                { i++, "27-1 V2 Trip A" },
                { i++, "27-1 V2 Trip B" },
                { i++, "27-1 V2 Trip C" },
                { i++, "27-2 V2 Trip A" },
                { i++, "27-2 V2 Trip B" },
                { i++, "27-2 V2 Trip C" },//292
                { i++, "59-1 V2 Trip" },
                { i++, "59-2 V2 Trip" },
                { i++, "59-1 V2 Trip A" },
                { i++, "59-1 V2 Trip B" },
                { i++, "59-1 V2 Trip C" },
                { i++, "59-2 V2 Trip A" },
                { i++, "59-2 V2 Trip B" },
                { i++, "59-2 V2 Trip C" },
                { i++, "59G-1 Trip" },
                { i++, "59G-2 Trip" },
                { i++, "EI 21" },
                { i++, "EI 22" },
                { i++, "EI 23" },
                { i++, "EI 24" },
                { i++, "OC 22" },
                { i++, "OC 23" },
                { i++, "OC 24" },
                { i++, "OC 25" },
                { i++, "OC 26" },
                { i++, "OC 27" },
                { i++, "OC 28" },
                { i++, "OC 29" },//314
                { i++, "OC 30" },
                { i++, "OC 31" },
                { i++, "OC 32" },
                { i++, "21P1 Trip" },
                { i++, "21P2 Trip" },
                { i++, "21P3 Trip" },
                { i++, "21N1 Trip" },
                { i++, "21N2 Trip" },
                { i++, "21N3 Trip" },
                { i++, "21P1 Alarm" },
                { i++, "21P2 Alarm" },
                { i++, "21P3 Alarm" },
                { i++, "21N1 Alarm" },
                { i++, "21N2 Alarm" },
                { i++, "21N3 Alarm" },
                { i++, "Load Encroachment Block" },
                { i++, "Directional Element" },
                { i++, "Directional Element Valid" },
                { i++, "21P1 Trip AB" },
                { i++, "21P1 Trip BC" },//334
                { i++, "21P1 Trip CA" },
                { i++, "21P2 Trip AB" },
                { i++, "21P2 Trip BC" },
                { i++, "21P2 Trip CA" },
                { i++, "21P3 Trip AB" },
                { i++, "21P3 Trip BC" },
                { i++, "21P3 Trip CA" },
                { i++, "21N1 Trip A" },
                { i++, "21N1 Trip B" },
                { i++, "21N1 Trip C" },
                { i++, "21N2 Trip A" },
                { i++, "21N2 Trip B" },
                { i++, "21N2 Trip C" },
                { i++, "21N3 Trip A" },
                { i++, "21N3 Trip B" },
                { i++, "21N3 Trip C" },
                { i++, "21P1 Alarm AB" },
                { i++, "21P1 Alarm BC" },
                { i++, "21P1 Alarm CA" },//353
                { i++, "21P2 Alarm AB" },
                { i++, "21P2 Alarm BC" },
                { i++, "21P2 Alarm CA" },
                { i++, "21P3 Alarm AB" },
                { i++, "21P3 Alarm BC" },
                { i++, "21P3 Alarm CA" },
                { i++, "21N1 Alarm A" },
                { i++, "21N1 Alarm B" },
                { i++, "21N1 Alarm C" },
                { i++, "21N2 Alarm A" },
                { i++, "21N2 Alarm B" },
                { i++, "21N2 Alarm C" },
                { i++, "21N3 Alarm A" },
                { i++, "21N3 Alarm B" },
                { i++, "21N3 Alarm C" },
                { i++, "68 Power Swing Block" },
                { i++, "68 Outer Blinder Alarm" },
                { i++, "68 Inner Blinder Alarm" },
                { i++, "87 Unrestrained A" },
                { i++, "87 Unrestrained B" },//373
                { i++, "87 Unrestrained C" },
                { i++, "2nd Harmonic restraint" },
                { i++, "5th Harmonic restraint" },
                { i++, "87 Alarm" },
                { i++, "87 Alarm A" },
                { i++, "87 Alarm B" },
                { i++, "87 Alarm C" },
                { i++, "87 Delta Phase A" },
                { i++, "87 Delta Phase B" },
                { i++, "87 Delta Phase C" },
                { i++, "87 ROCOD A" },
                { i++, "87 ROCOD B" },
                { i++, "87 ROCOD C" },
                { i++, "87N-HV Delta Phase" },
                { i++, "87N-LV Delta Phase" },
                { i++, "2nd Harmonic restraint A" },
                { i++, "2nd Harmonic restraint B" },
                { i++, "2nd Harmonic restraint C" },
                { i++, "5th Harmonic restraint A" },
                { i++, "5th Harmonic restraint B" },
                { i++, "5th Harmonic restraint C" },//394
                { i++, "Directional Element Ground" },
                { i++, "Directional Element Valid Ground" },
                { i++, "SPC1" },
                { i++, "SPC2" },
                { i++, "SPC3" },
                { i++, "SPC4" },
                { i++, "SPC5" },
                { i++, "SPC6" },
                { i++, "SPC7" },
                { i++, "SPC8" },
                { i++, "SPC9" },
                { i++, "SPC10" },
                { i++, "SPC11" },
                { i++, "SPC12" },
            };


            // The counter must be reset so that the 4000 table's keys also start at 0; without the
            // reset they would carry on from 409.
            i = 0;
            // The EI, ProLogic and VI entries sit at the same codes as in the 4500 table, while
            // code 150 here is OC 1 instead of Reserved. Many other entries differ in text, such
            // as code 4.
            proLogicInputList4000 = new Dictionary<int, string>
            {
                { i++, "Unused" },
                { i++, "87 Trip" },
                { i++, "87N-HV Trip" },
                { i++, "87N-LV Trip" },
                { i++, "87N-TV Trip" },
                { i++, "51-HV Trip" },
                { i++, "51-HV Alarm" },
                { i++, "50-HV Trip" },
                { i++, "51-LV Trip" },
                { i++, "51-LV Alarm" },
                { i++, "50-LV Trip" },
                { i++, "51-TV Trip" },
                { i++, "51-TV Alarm" },
                { i++, "50-TV Trip" },
                { i++, "51N-HV Trip" },
                { i++, "51N-HV Alarm" },
                { i++, "50N-HV Trip" },
                { i++, "51N-LV Trip" },
                { i++, "51N-LV Alarm" },
                { i++, "50N-LV Trip" },
                { i++, "51N-TV Trip" },
                { i++, "51N-TV Alarm" },
                { i++, "50N-TV Trip" },
                { i++, "67 Trip" },
                { i++, "67 Alarm" },
                { i++, "24INV Trip" },
                { i++, "24INV Alarm" },
                { i++, "24DEF-1 Trip" },
                { i++, "59N Trip" },
                { i++, "59N Alarm" },
                { i++, "60 Alarm" },
                { i++, "THD Alarm" },
                { i++, "Self Check Fail" },
                { i++, "Amb. Out Of Range Alarm" },
                { i++, "Top Oil Out Of Range Alarm" },
                { i++, "TOEWS 15 Min Alarm" },
                { i++, "TOEWS 30 Min Alarm" },
                { i++, "TOEWS Trip" },
                { i++, "49-1"},
                { i++, "49-2" },
                { i++, "49-3" },
                { i++, "49-4" },
                { i++, "49-5" },
                { i++, "49-6" },
                { i++, "49-7" },
                { i++, "49-8" },
                { i++, "49-9" },
                { i++, "49-10" },
                { i++, "49-11" },
                { i++, "49-12" },
                { i++, "EI 1"},
                { i++, "EI 2" },
                { i++, "EI 3" },
                { i++, "EI 4" },
                { i++, "EI 5" },
                { i++, "EI 6" },
                { i++, "EI 7" },
                { i++, "EI 8" },
                { i++, "EI 9" },
                { i++, "EI 10" },
                { i++, "EI 11" },
                { i++, "EI 12" },
                { i++, "EI 13" },
                { i++, "EI 14" },
                { i++, "EI 15" },
                { i++, "EI 16" },
                { i++, "EI 17" },
                { i++, "EI 18" },
                { i++, "EI 19" },
                { i++, "EI 20" },//69
                { i++, "ProLogic1" },
                { i++, "ProLogic2" },
                { i++, "ProLogic3" },
                { i++, "ProLogic4" },
                { i++, "ProLogic5" },
                { i++, "ProLogic6" },
                { i++, "ProLogic7" },
                { i++, "ProLogic8" },
                { i++, "ProLogic9" },
                { i++, "ProLogic10" },
                { i++, "81-1 Trip" },
                { i++, "81-2 Trip" },
                { i++, "81-3 Trip" },
                { i++, "81-4 Trip" },
                { i++, "27-1 Trip" },
                { i++, "27-2 Trip" },
                { i++, "I2t Alarm" },
                { i++, "87 High Mismatch" },
                { i++, "87N-HV High Mismatch" },
                { i++, "87N-LV High Mismatch" },
                { i++, "87N-TV High Mismatch" },
                { i++, "87 Unrestrained" },
                { i++, "24DEF-2 Trip" },
                { i++, "59-1 Trip" },
                { i++, "59-2 Trip" },
                { i++, "50BF-Input1-Trip1"},
                { i++, "50BF-Input1-Trip2" },
                { i++, "50BF-Input2-Trip1" },
                { i++, "50BF-Input2-Trip2" },
                { i++, "50BF-Input3-Trip1" },
                { i++, "50BF-Input3-Trip2" },
                { i++, "50BF-Input4-Trip1" },
                { i++, "50BF-Input4-Trip2" },
                { i++, "50BF-Input5-Trip1" },
                { i++, "50BF-Input5-Trip2" },
                { i++, "IRIG-B Signal Loss" },//105
                { i++, "VI 1" },
                { i++, "VI 2" },
                { i++, "VI 3" },
                { i++, "VI 4" },
                { i++, "VI 5" },
                { i++, "VI 6" },
                { i++, "VI 7" },
                { i++, "VI 8" },
                { i++, "VI 9" },
                { i++, "VI 10" },
                { i++, "VI 11" },
                { i++, "VI 12" },
                { i++, "VI 13" },
                { i++, "VI 14" },
                { i++, "VI 15" },
                { i++, "VI 16" },
                { i++, "VI 17" },
                { i++, "VI 18" },
                { i++, "VI 19" },
                { i++, "VI 20" },
                { i++, "VI 21" },
                { i++, "VI 22" },
                { i++, "VI 23" },
                { i++, "VI 24" },
                { i++, "VI 25" },
                { i++, "VI 26" },
                { i++, "VI 27" },
                { i++, "VI 28" },
                { i++, "VI 29" },
                { i++, "VI 30" },//135
                { i++, "ProLogic11" }, //136
                { i++, "ProLogic12" },
                { i++, "ProLogic13" },
                { i++, "ProLogic14" },
                { i++, "ProLogic15" },
                { i++, "ProLogic16" },
                { i++, "ProLogic17" },
                { i++, "ProLogic18" },
                { i++, "ProLogic19" },
                { i++, "ProLogic20" },
                { i++, "ProLogic21" },
                { i++, "ProLogic22" },
                { i++, "ProLogic23" },
                { i++, "ProLogic24" },
                { i++, "OC 1" }, //150
                { i++, "OC 2" },
                { i++, "OC 3" },
                { i++, "OC 4" },
                { i++, "OC 5" },
                { i++, "OC 6" },
                { i++, "OC 7" },
                { i++, "OC 8" },
                { i++, "OC 9" },
                { i++, "OC 10" },
                { i++, "OC 11" },
                { i++, "OC 12" },
                { i++, "OC 13" },
                { i++, "OC 14" },
                { i++, "OC 15" },
                { i++, "OC 16" },
                { i++, "OC 17" },
                { i++, "OC 18" },
                { i++, "OC 19" },
                { i++, "OC 20" },
                { i++, "OC 21" },
                { i++, "67N Trip" },
                { i++, "67N Alarm" },
                { i++, "67 Directional" },
                { i++, "67N Directional" },
                { i++, "87 TripA" },
                { i++, "87 TripB" },
                { i++, "87 TripC" },
                { i++, "50-HV Trip A" },
                { i++, "50-HV Trip B" },
                { i++, "50-HV Trip C" },
                { i++, "50-LV Trip A" },
                { i++, "50-LV Trip B" },
                { i++, "50-LV Trip C" },
                { i++, "50-TV Trip A" },
                { i++, "50-TV Trip B" },
                { i++, "50-TV Trip C" },
                { i++, "51-HV Trip A" },
                { i++, "51-HV Trip B" },
                { i++, "51-HV Trip C" },
                { i++, "51-LV Trip A" },
                { i++, "51-LV Trip B" },
                { i++, "51-LV Trip C" },
                { i++, "51-TV Trip A" },
                { i++, "51-TV Trip B" },
                { i++, "51-TV Trip C" },
                { i++, "51-HV Alarm A" },
                { i++, "51-HV Alarm B" },
                { i++, "51-HV Alarm C" },
                { i++, "51-LV Alarm A" },
                { i++, "51-LV Alarm B" },
                { i++, "51-LV Alarm C" },
                { i++, "51-TV Alarm A" },
                { i++, "51-TV Alarm B" },
                { i++, "51-TV Alarm C" },
                { i++, "50N-HV Trip A" },
                { i++, "50N-HV Trip B" },
                { i++, "50N-HV Trip C" },
                { i++, "50N-LV Trip A" },
                { i++, "50N-LV Trip B" },
                { i++, "50N-LV Trip C" },
                { i++, "50N-TV Trip A" },
                { i++, "50N-TV Trip B" },
                { i++, "50N-TV Trip C" },
                { i++, "51N-HV Trip A" },
                { i++, "51N-HV Trip B" },
                { i++, "51N-HV Trip C" },
                { i++, "51N-LV Trip A" },
                { i++, "51N-LV Trip B" },
                { i++, "51N-LV Trip C" },
                { i++, "51N-TV Trip A" },
                { i++, "51N-TV Trip B" },
                { i++, "51N-TV Trip C" },
                { i++, "51N-HV Alarm A" },
                { i++, "51N-HV Alarm B" },
                { i++, "51N-HV Alarm C" },
                { i++, "51N-LV Alarm A" },
                { i++, "51N-LV Alarm B" },
                { i++, "51N-LV Alarm C" },
                { i++, "51N-TV Alarm A" },
                { i++, "51N-TV Alarm B" },
                { i++, "51N-TV Alarm C" },
                { i++, "67 Trip A" },
                { i++, "67 Trip B" },
                { i++, "67 Trip C" },
                { i++, "67 Alarm A" },
                { i++, "67 Alarm B" },
                { i++, "67 Alarm C" },
                { i++, "67N Trip A" },
                { i++, "67N Trip B" },
                { i++, "67N Trip C" },
                { i++, "67N Alarm A" },
                { i++, "67N Alarm B" },
                { i++, "67N Alarm C" },
                { i++, "27-1 Trip A" },
                { i++, "27-1 Trip B" },
                { i++, "27-1 Trip C" },
                { i++, "27-2 Trip A" },
                { i++, "27-2 Trip B" },
                { i++, "27-2 Trip C" },
                { i++, "59-1 Trip A" },
                { i++, "59-1 Trip B" },
                { i++, "59-1 Trip C" },
                { i++, "59-2 Trip A" },
                { i++, "59-2 Trip B" },
                { i++, "59-2 Trip C" },
            };
        }
    }
}
