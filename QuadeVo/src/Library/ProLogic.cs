/*
 * Turns ProLogic setting lines of the form "KEY=value" into display text and hands each one, with
 * a sequence number, to the SettingObject base. The constructor first fills the lookup tables that
 * parsing needs: a key-to-sequence map for 24 ProLogic blocks of 15 fields each, the operator code
 * names, and two input-code tables, one per Device.FileType ("4001" or "4000"). ParseKVP prefixes
 * each key with the block name, picks a branch by the key's ending, rewrites numeric codes into
 * labels, and sets the inherited Invalid flag when a value does not parse. A NAME line calls
 * SetName on an entry of Device.vPLogic, the same list whose GetName later supplies the names
 * shown in "PL n [name]" input labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml;
using QuadeVo.ExtensionMethods;

using System.Text.RegularExpressions;

namespace QuadeVo.Library
{
    /// <summary>
    /// All value translation happens in ParseKVP. FormatXml adds nothing beyond the base.
    /// </summary>
    class ProLogic : SettingObject
    {
        /// <summary>
        /// Maps a full key such as "PROLOGIC2_TD" to its sequence number. ParseKVP passes that
        /// number to the base, and any key not found here gets 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are still parsed, but they are not passed on to the base. No code in
        /// this class adds entries to it.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private string ActualName = string.Empty;
        /// <summary>
        /// The input-code tables are keyed by the number stored in the A to E fields, and
        /// Device.FileType picks which one is read. The "4001" table holds codes 0–204 and the
        /// "4000" table holds codes 0–161.
        /// </summary>
        public Dictionary<int, string> proLogicInputList4001;
        public Dictionary<int, string> proLogicInputList4000;
        /// <summary>
        /// Maps operator codes 0–14 to their names. It is used only for the OPERATOR2 to OPERATOR5
        /// fields.
        /// </summary>
        public Dictionary<int, string> operatorList = new Dictionary<int, string>();
        /// <summary>
        /// All three table builders run here, before any ParseKVP call, because ParseKVP reads
        /// every table. Each builder uses Dictionary.Add, so running one a second time on the same
        /// object would throw on its first duplicate key.
        /// </summary>
        public ProLogic(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;

            AddParamList();
            AddOperatorList();
            AddProLogicInputList();
        }
        #region Param list
        /// <summary>
        /// Numbers the fields 1 to 360 in a fixed order. Block j holds 15 fields, so its ENAB is
        /// 15*(j-1)+1 and its OPERATOR5 is 15*j. For example, PROLOGIC2_ENAB is 16, PROLOGIC2_TD is
        /// 19 and PROLOGIC24_OPERATOR5 is 360.
        /// </summary>
        private void AddParamList()
        {
            int i = 0;
            for (int j = 1; j <= 24; j++)
            {
                // The pre-increment makes the first number 1 rather than 0. The field order inside
                // the loop body is what sets each field's offset within its block.
                paramList.Add($"PROLOGIC{j}_ENAB", ++i);
                paramList.Add($"PROLOGIC{j}_NAME", ++i);
                paramList.Add($"PROLOGIC{j}_TP", ++i);
                paramList.Add($"PROLOGIC{j}_TD", ++i);
                paramList.Add($"PROLOGIC{j}_TARGET", ++i);
                paramList.Add($"PROLOGIC{j}_A", ++i);
                paramList.Add($"PROLOGIC{j}_OPERATOR1", ++i);
                paramList.Add($"PROLOGIC{j}_B", ++i);
                paramList.Add($"PROLOGIC{j}_OPERATOR2", ++i);
                paramList.Add($"PROLOGIC{j}_C", ++i);
                paramList.Add($"PROLOGIC{j}_OPERATOR3", ++i);
                paramList.Add($"PROLOGIC{j}_D", ++i);
                paramList.Add($"PROLOGIC{j}_OPERATOR4", ++i);
                paramList.Add($"PROLOGIC{j}_E", ++i);
                paramList.Add($"PROLOGIC{j}_OPERATOR5", ++i);
            }
        }

        private void ParamNoDisplayList()
        {

        }

        #endregion 

        #region Parse

        /// <summary>
        /// Rebuilds one setting line and forwards it to the base. The seq argument is never used as
        /// passed: it is replaced by the paramList lookup below. Suffix branches are tested in
        /// order, and most of them split the value list, convert each entry on its own and join the
        /// entries back.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // The text is split on every '=', so only the text between the first and second '='
            // becomes the value. A line with no '=' gets an empty value.
            string[] tok = kvp.Split('=');
            string field = tok[0].Trim();

            // An empty key stays empty and unprefixed. It then matches no branch and no paramList
            // entry, and reaches the base with seq 1.
            if (!string.IsNullOrEmpty(field))
            {
                // paramList holds full names, so the lookup only succeeds when name is a block
                // prefix such as "PROLOGIC3". Then "ENAB" becomes "PROLOGIC3_ENAB", which has seq
                // 31.
                field = name + "_" + field;
            }

            var val = (tok.Count() > 1) ? tok[1].Trim() : "";

            // Keys missing from paramList fall back to sequence 1.
            seq = (paramList.ContainsKey(field)) ? paramList[field] : 1;
            // TARGET and any unlisted ending match none of these branches, so the kvp text passes
            // to the base unchanged. The NAME branch also leaves kvp as received, without the
            // block prefix.
            if (field.EndsWith("NAME"))
            {
                // The capture group takes the block number: "PROLOGIC12_NAME" yields 12, which
                // then selects vPLogic[11].
                string pattern = @"PROLOGIC(\d+)_";
                Match match = Regex.Match(field, pattern);

                if (match.Success && int.TryParse(match.Groups[1].Value, out int proLogicNumber))
                {
                    // Split the val into individual parameter values for processing
                    var pVals = val.SplitParamValue();

                    // The Count check keeps the index n-1 inside the list. If the list has 10
                    // entries, a name for block 12 is dropped.
                    if (Device.vPLogic.Count >= proLogicNumber)
                    {
                        Device.vPLogic[proLogicNumber - 1].SetName(pVals[0]);
                    }
                }
            }
            else if (field.EndsWith("ENAB"))
            {
                // Each comma-separated entry is converted on its own. A bad entry does not stop
                // the loop, so the other entries still get their labels.
                var pVals = val.SplitParamValue();

                for (int i = 0; i < pVals.Count; i++)
                {
                    int v = 0;

                    // A value that is not an integer is shown as "Invalid" and also sets the
                    // object's Invalid flag.
                    if (!int.TryParse(pVals[i], out v))
                    {
                        pVals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch compares the original text, not the parsed number. So "1"
                        // gives "Enabled", but "01" or "+1" parse as integers and still fall to
                        // "Disabled", as any other integer does.
                        switch (pVals[i]) 
                        {
                            case "0":
                                pVals[i] = "Disabled";
                                break;
                            case "1":
                                    pVals[i] = "Enabled";
                                break;
                            default:
                                pVals[i] = "Disabled";
                                break;
                        }
                    }
                }

                // Rebuilds the line with the prefixed key and the labels, for example
                // "PROLOGIC1_ENAB=Enabled".
                string c_Vals = ExtensionMethods.ExtensionMethods.JoinParamValues(pVals);

                kvp = field + "=" + c_Vals;
            }
            else if (field.EndsWith("TP") || field.EndsWith("TD"))
            {
                // TP and TD values are timer settings shown in seconds. No other key in paramList
                // ends in these two letters.
                var pVals = val.SplitParamValue();

                for (int i = 0; i < pVals.Count; i++)
                {
                    float v = 0;

                    // AllowThousands lets "1,500" parse as 1500, which is shown as "1500.00 s".
                    // Text with letters, or an empty entry, becomes "Invalid".
                    if (!float.TryParse(pVals[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        pVals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Rounding is to two decimals, so "1.236" becomes "1.24 s". Parsing
                        // and output always use '.' as the decimal separator.
                        v = (float)Math.Round(v, 2);
                        pVals[i] = v.ToString("0.00", CultureInfo.InvariantCulture) + " " + "s";
                    }
                }

                string c_Vals = ExtensionMethods.ExtensionMethods.JoinParamValues(pVals);

                kvp = field + "=" + c_Vals;
            }
            else if (field.EndsWith("OPERATOR1"))
            {
                // OPERATOR1 has only two labels: 0 gives "No Operation" and 1 gives "NOT". Any
                // other integer also gives "No Operation", and as with ENAB the match is on the
                // text, so "01" gives "No Operation".
                var pVals = val.SplitParamValue();

                for (int i = 0; i < pVals.Count; i++)
                {
                    int v = 0;

                    if (!int.TryParse(pVals[i], out v))
                    {
                        pVals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (pVals[i])
                        {
                            case "0":
                                pVals[i] = "No Operation";
                                    break;
                            case "1":
                                pVals[i]  = "NOT";
                                break;
                            default:
                                    pVals[i] = "No Operation";
                                break;
                        }
                    }
                }

                string c_Vals = ExtensionMethods.ExtensionMethods.JoinParamValues(pVals);

                kvp = field + "=" + c_Vals;
            }
            else if (field.EndsWith("OPERATOR2") || field.EndsWith("OPERATOR3") || field.EndsWith("OPERATOR4") || field.EndsWith("OPERATOR5"))
            {
                // Each code is looked up in operatorList: 5 gives "OR" and 14 gives "LATCH NOT".
                // Integers outside 0–14, negatives included, show "END", the same label as code 0.
                var pVals = val.SplitParamValue();

                for (int i = 0; i < pVals.Count; i++)
                {
                    int v = 0;

                    if (!int.TryParse(pVals[i], out v))
                    {
                        pVals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        if (operatorList.ContainsKey(v))
                        {
                            pVals[i] = operatorList[v];
                        }
                        else
                        {
                            pVals[i] = "END";
                        }
                    }
                }

                string c_Vals = ExtensionMethods.ExtensionMethods.JoinParamValues(pVals);

                kvp = field + "=" + c_Vals;
            }
            else if (field.EndsWith("_A") || field.EndsWith("_B") || field.EndsWith("_C") || field.EndsWith("_D") || field.EndsWith("_E"))
            {
                var pVals = val.SplitParamValue();

                for (int i = 0; i < pVals.Count; i++)
                {
                    int v = 0;

                    // A non-integer input code is shown as "Invalid" and sets the flag, whatever
                    // the file type.
                    if (!int.TryParse(pVals[i], out v))
                    {
                        pVals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Device.FileType selects the table. If it is neither "4001" nor "4000", a
                        // code that parses is left as its original digits.
                        if (Device.FileType == "4001")
                        {
                            // Codes missing from the table, including negatives and anything above
                            // 204, are shown as "Unused".
                            if (proLogicInputList4001.ContainsKey(v))
                            {
                                // EI
                                if (v >= 67 && v <= 86)
                                {
                                    var Name = (Device.vEI.Count > v - 67) ? 
                                        Device.vEI[v - 67].GetName() : "";

                                    if (!string.IsNullOrEmpty(Name))
                                    {
                                        pVals[i] = $"EI {v - 66} [{Name}]";
                                    }
                                    else
                                    {
                                        pVals[i] = "Unused";
                                    }
                                }
                                else if (v >= 87 && v <= 110)
                                {
                                    // Codes 87–110 are ProLogic 1–24. For example, v=90 reads
                                    // vPLogic[3] and shows "PL 4 [name]". Unlike EI and OC, a
                                    // blank name is not replaced, so the result is "PL 4 []".
                                    var Name = (Device.vPLogic.Count > v - 87) ?
                                        Device.vPLogic[v - 87].GetName() : "";

                                    pVals[i] = $"PL {v - 86} [{Name}]";
                                }
                                // VI
                                else if (v >= 111 && v <= 140)
                                {
                                    // Codes 111–140 are Virtual Input 1–30. For example, v=111
                                    // reads vVI[0] and shows "VI 1 [name]", and the brackets stay
                                    // even when the name is blank.
                                    var Name = (Device.vVI.Count > v - 111) ?
                                        Device.vVI[v - 111].GetName() : "";

                                    pVals[i] = $"VI {v - 110} [{Name}]";
                                }
                                // Output Contacts
                                else if (v >= 141 && v <= 161)
                                {
                                    // Codes 141–161 are Output Contact 1–21. For example, v=141
                                    // reads vOutput[0] and shows "OC 1 [name]", and a blank name
                                    // gives "Unused".
                                    var Name = (Device.vOutput.Count > v - 141) ?
                                        Device.vOutput[v - 141].GetName() : "";

                                    if (!string.IsNullOrEmpty(Name))
                                    {
                                        pVals[i] = $"OC {v - 140} [{Name}]";
                                    }
                                    else
                                    {
                                        pVals[i] = "Unused";
                                    }
                                }
                                else
                                {
                                    // Any other code shows the table text as it stands: 42 gives
                                    // "27 Main Trip" and 0 gives "Unused". Codes 162–204 exist
                                    // only in this table and give its counter-alarm, per-phase and
                                    // IEC61850 entries.
                                    pVals[i] = proLogicInputList4001[v];
                                }
                            }
                            else
                            {
                                pVals[i] = "Unused";
                            }
                        }
                        else if (Device.FileType == "4000")
                        {
                            if (proLogicInputList4000.ContainsKey(v))
                            {
                                // EI
                                if (v >= 67 && v <= 86)
                                {
                                    var Name = (Device.vEI.Count > v - 67) ?
                                        Device.vEI[v - 67].GetName() : "";

                                    if (!string.IsNullOrEmpty(Name))
                                    {
                                        pVals[i] = $"EI {v - 66} [{Name}]";
                                    }
                                    else
                                    {
                                        pVals[i] = "Unused";
                                    }
                                }
                                else if (v >= 87 && v <= 110)
                                {
                                    var Name = (Device.vPLogic.Count > v - 87) ?
                                        Device.vPLogic[v - 87].GetName() : "";

                                    pVals[i] = $"PL {v - 86} [{Name}]";
                                }
                                // VI
                                else if (v >= 111 && v <= 140)
                                {
                                    var Name = (Device.vVI.Count > v - 111) ?
                                        Device.vVI[v - 111].GetName() : "";

                                    pVals[i] = $"VI {v - 110} [{Name}]";
                                }
                                // Output Contacts
                                else if (v >= 141 && v <= 161)
                                {
                                    var Name = (Device.vOutput.Count > v - 141) ?
                                        Device.vOutput[v - 141].GetName() : "";

                                    if (!string.IsNullOrEmpty(Name))
                                    {
                                        pVals[i] = $"OC {v - 140} [{Name}]";
                                    }
                                    else
                                    {
                                        pVals[i] = "Unused";
                                    }
                                }
                                else
                                {
                                    pVals[i] = proLogicInputList4000[v];
                                }
                            }
                            else
                            {
                                // In this table, codes 162 and above reach this line and are shown
                                // as "Unused".
                                pVals[i] = "Unused";
                            }
                        }
                    }
                }

                string c_Vals = ExtensionMethods.ExtensionMethods.JoinParamValues(pVals);

                kvp = field + "=" + c_Vals;
            }

            // This is the final step for every branch. kvp holds the rewritten text for the
            // converting branches and the original text otherwise, and it goes to the base with
            // the seq found above.
            if (!paramNoDisplayList.ContainsKey(field))
            {
                base.ParseKVP(kvp, seq); 
            }
        }

        /// <summary>
        /// Post-increment makes the keys start at 0 and follow the line order: 0 is END, 5 is OR, 9
        /// is XOR and 13 is LATCH. Moving a line changes the label that every later code shows.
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
        /// Nothing is added here; XML output is whatever the base writes from the values ParseKVP
        /// passed to it.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Keys come from a running counter, so each entry's code is its position counting from 0.
        /// "External Input 1" lands at 67 and "Output Contact 21" at 161, which are the bounds
        /// ParseKVP's range checks rely on. Inserting or removing a line shifts every later code.
        /// </summary>
        private void AddProLogicInputList()
        {
            int i = 0;

            // The "4001" table has 205 entries, codes 0–204. After Output Contact 21 it adds 43
            // more entries that exist only in this table.
            proLogicInputList4001 = new Dictionary<int, string>()
            { 
				{ i++, "Unused" },
				{ i++, "SHD1 Current 1 Pickup" },
				{ i++, "SHD1 Current 1 Trip" },
				{ i++, "SHD2 Current 1 Pickup" },
				{ i++, "SHD2 Current 1 Trip" },
				{ i++, "SHD1 Current 2 Pickup" },
				{ i++, "SHD1 Current 2 Trip" },
				{ i++, "SHD2 Current 2 Pickup" },
				{ i++, "SHD2 Current 2 Trip" },
				{ i++, "SHD1 Current 3 Pickup" },
				{ i++, "SHD1 Current 3 Trip" },
				{ i++, "SHD2 Current 3 Pickup" },
				{ i++, "SHD2 Current 3 Trip" },
				{ i++, "SHD1 Current 4 Pickup" },
				{ i++, "SHD1 Current 4 Trip" },
				{ i++, "SHD2 Current 4 Pickup" },
				{ i++, "SHD2 Current 4 Trip" },
				{ i++, "SHD1 Main Voltage Pickup" },
				{ i++, "SHD1 Main Voltage Trip" },
				{ i++, "SHD2 Main Voltage Pickup" },
				{ i++, "SHD2 Main Voltage Trip" },
				{ i++, "SHD1 Aux Voltage Pickup" },
				{ i++, "SHD1 Aux Voltage Trip" },
				{ i++, "SHD2 Aux Voltage Pickup" },
				{ i++, "SHD2 Aux Voltage Trip" },
				{ i++, "SHD1 Summation 1 Pickup" },
				{ i++, "SHD1 Summation 1 Trip" },
				{ i++, "SHD2 Summation 1 Pickup" },
				{ i++, "SHD2 Summation 1 Trip" },
				{ i++, "SHD1 Summation 2 Pickup" },
				{ i++, "SHD1 Summation 2 Trip" },
				{ i++, "SHD2 Summation 2 Pickup" },
				{ i++, "SHD2 Summation 2 Trip" },
				{ i++, "SHD1 Summation 3 Pickup" },
				{ i++, "SHD1 Summation 3 Trip" },
				{ i++, "SHD2 Summation 3 Pickup" },
				{ i++, "SHD2 Summation 3 Trip" },
				{ i++, "SHD1 Summation 4 Pickup" },
				{ i++, "SHD1 Summation 4 Trip" },
				{ i++, "SHD2 Summation 4 Pickup" },
				{ i++, "SHD2 Summation 4 Trip" },
				{ i++, "27 Main Pickup" },
				{ i++, "27 Main Trip" },
				{ i++, "27 Aux Pickup" },
				{ i++, "27 Aux Trip" },
				{ i++, "59-1 Main Pickup" },
				{ i++, "59-1 Main Trip" },
				{ i++, "59-1 Aux Pickup" },
				{ i++, "59-1 Aux Trip" },
				{ i++, "50LS Current 1 Pickup" },
				{ i++, "50LS Current 1 Trip" },
				{ i++, "50LS Current 2 Pickup" },
				{ i++, "50LS Current 2 Trip" },
				{ i++, "50LS Current 3 Pickup" },
				{ i++, "50LS Current 3 Trip" },
				{ i++, "50LS Current 4 Pickup" },
				{ i++, "50LS Current 4 Trip" },
				{ i++, "50LS Summation 1 Pickup" },
				{ i++, "50LS Summation 1 Trip" },
				{ i++, "50LS Summation 2 Pickup" },
				{ i++, "50LS Summation 2 Trip" },
				{ i++, "50LS Summation 3 Pickup" },
				{ i++, "50LS Summation 3 Trip" },
				{ i++, "50LS Summation 4 Pickup" },
				{ i++, "50LS Summation 4 Trip" },
				{ i++, "Self Check Fail" },
				{ i++, "Time Sync Loss" },
				{ i++, "External Input 1" },
				{ i++, "External Input 2" },
				{ i++, "External Input 3" },
				{ i++, "External Input 4" },
				{ i++, "External Input 5" },
				{ i++, "External Input 6" },
				{ i++, "External Input 7" },
				{ i++, "External Input 8" },
				{ i++, "External Input 9" },
				{ i++, "External Input 10" },
				{ i++, "External Input 11" },
				{ i++, "External Input 12" },
				{ i++, "External Input 13" },
				{ i++, "External Input 14" },
				{ i++, "External Input 15" },
				{ i++, "External Input 16" },
				{ i++, "External Input 17" },
				{ i++, "External Input 18" },
				{ i++, "External Input 19" },
				{ i++, "External Input 20" },
				{ i++, "ProLogic 1" },
				{ i++, "ProLogic 2" },
				{ i++, "ProLogic 3" },
				{ i++, "ProLogic 4" },
				{ i++, "ProLogic 5" },
				{ i++, "ProLogic 6" },
				{ i++, "ProLogic 7" },
				{ i++, "ProLogic 8" },
				{ i++, "ProLogic 9" },
				{ i++, "ProLogic 10" },
				{ i++, "ProLogic 11" },
				{ i++, "ProLogic 12" },
				{ i++, "ProLogic 13" },
				{ i++, "ProLogic 14" },
				{ i++, "ProLogic 15" },
				{ i++, "ProLogic 16" },
				{ i++, "ProLogic 17" },
				{ i++, "ProLogic 18" },
				{ i++, "ProLogic 19" },
				{ i++, "ProLogic 20" },
				 {i++, "ProLogic 21" },
                { i++, "ProLogic 22" },
                { i++, "ProLogic 23" },
                { i++, "ProLogic 24" },
                { i++, "Virtual Input 1" },
				{ i++, "Virtual Input 2" },
				{ i++, "Virtual Input 3" },
				{ i++, "Virtual Input 4" },
				{ i++, "Virtual Input 5" },
				{ i++, "Virtual Input 6" },
				{ i++, "Virtual Input 7" },
				{ i++, "Virtual Input 8" },
				{ i++, "Virtual Input 9" },
				{ i++, "Virtual Input 10" },
				{ i++, "Virtual Input 11" },
				{ i++, "Virtual Input 12" },
				{ i++, "Virtual Input 13" },
				{ i++, "Virtual Input 14" },
				{ i++, "Virtual Input 15" },
				{ i++, "Virtual Input 16" },
				{ i++, "Virtual Input 17" },
				{ i++, "Virtual Input 18" },
				{ i++, "Virtual Input 19" },
				{ i++, "Virtual Input 20" },
				{ i++, "Virtual Input 21" },
				{ i++, "Virtual Input 22" },
				{ i++, "Virtual Input 23" },
				{ i++, "Virtual Input 24" },
				{ i++, "Virtual Input 25" },
				{ i++, "Virtual Input 26" },
				{ i++, "Virtual Input 27" },
				{ i++, "Virtual Input 28" },
				{ i++, "Virtual Input 29" },
				{ i++, "Virtual Input 30" },
				{ i++, "Output Contact 1" },
				{ i++, "Output Contact 2" },
				{ i++, "Output Contact 3" },
				{ i++, "Output Contact 4" },
				{ i++, "Output Contact 5" },
				{ i++, "Output Contact 6" },
				{ i++, "Output Contact 7" },
				{ i++, "Output Contact 8" },
				{ i++, "Output Contact 9" },
				{ i++, "Output Contact 10" },
				{ i++, "Output Contact 11" },
				{ i++, "Output Contact 12" },
				{ i++, "Output Contact 13" },
				{ i++, "Output Contact 14" },
				{ i++, "Output Contact 15" },
				{ i++, "Output Contact 16" },
				{ i++, "Output Contact 17" },
				{ i++, "Output Contact 18" },
				{ i++, "Output Contact 19" },
				{ i++, "Output Contact 20" },
				{ i++, "Output Contact 21" },
				{ i++, "SHD1 Current 1 Pickup Counter Alarm" },
				{ i++, "SHD2 Current 1 Pickup Counter Alarm" },
				{ i++, "SHD1 Current 2 Pickup Counter Alarm" },
				{ i++, "SHD2 Current 2 Pickup Counter Alarm" },
				{ i++, "SHD1 Current 3 Pickup Counter Alarm" },
				{ i++, "SHD2 Current 3 Pickup Counter Alarm" },
				{ i++, "SHD1 Current 4 Pickup Counter Alarm" },
				{ i++, "SHD2 Current 4 Pickup Counter Alarm" },
				{ i++, "SHD1 Main Voltage Pickup Counter Alarm" },
				{ i++, "SHD2 Main Voltage Pickup Counter Alarm" },
				{ i++, "SHD1 Aux Voltage Pickup Counter Alarm" },
				{ i++, "SHD2 Aux Voltage Pickup Counter Alarm" },
				{ i++, "SHD1 Summation 1 Pickup Counter Alarm" },
				{ i++, "SHD2 Summation 1 Pickup Counter Alarm" },
				{ i++, "SHD1 Summation 2 Pickup Counter Alarm" },
				{ i++, "SHD2 Summation 2 Pickup Counter Alarm" },
				{ i++, "SHD1 Summation 3 Pickup Counter Alarm" },
				{ i++, "SHD2 Summation 3 Pickup Counter Alarm" },
				{ i++, "SHD1 Summation 4 Pickup Counter Alarm" },
				{ i++, "SHD2 Summation 4 Pickup Counter Alarm" },
				{ i++, "27 Main Trip A" },
				{ i++, "27 Main Trip B" },
				{ i++, "27 Main Trip C" },
				{ i++, "27 Aux Trip A" },
				{ i++, "27 Aux Trip B" },
				{ i++, "27 Aux Trip C" },
				{ i++, "59-1 Main Trip A" },
				{ i++, "59-1 Main Trip B" },
				{ i++, "59-1 Main Trip C" },
				{ i++, "59-1 Aux Trip A" },
				{ i++, "59-1 Aux Trip B" },
				{ i++, "59-1 Aux Trip C" },
				{ i++, "59-2 Main Pickup" },
				{ i++, "59-2 Main Trip" },
				{ i++, "59-2 Main Trip A" },
				{ i++, "59-2 Main Trip B" },
				{ i++, "59-2 Main Trip C" },
				 {i++, "59-2 Aux Pickup" },
                { i++, "59-2 Aux Trip" },
                { i++, "59-2 Aux Trip A" },
                { i++, "59-2 Aux Trip B" },
                { i++, "59-2 Aux Trip C" },
                 {i++, "IEC61850 Communication Alarm" }
            };


            // The counter is reset so the "4000" table also starts at code 0. Without the reset
            // its keys would continue from 205, and none of the EI, PL, VI or OC ranges would
            // match.
            i = 0;

            // The "4000" table has 162 entries, codes 0–161, and ends at Output Contact 21. In the
            // same positions it follows the "4001" table line for line.
            proLogicInputList4000 = new Dictionary<int, string>()
            {
                { i++, "Unused" },
                { i++, "SHD1 Current 1 Pickup" },
                { i++, "SHD1 Current 1 Trip" },
                { i++, "SHD2 Current 1 Pickup" },
                { i++, "SHD2 Current 1 Trip" },
                { i++, "SHD1 Current 2 Pickup" },
                { i++, "SHD1 Current 2 Trip" },
                { i++, "SHD2 Current 2 Pickup" },
                { i++, "SHD2 Current 2 Trip" },
                { i++, "SHD1 Current 3 Pickup" },
                { i++, "SHD1 Current 3 Trip" },
                { i++, "SHD2 Current 3 Pickup" },
                { i++, "SHD2 Current 3 Trip" },
                { i++, "SHD1 Current 4 Pickup" },
                { i++, "SHD1 Current 4 Trip" },
                { i++, "SHD2 Current 4 Pickup" },
                { i++, "SHD2 Current 4 Trip" },
                { i++, "SHD1 Main Voltage Pickup" },
                { i++, "SHD1 Main Voltage Trip" },
                { i++, "SHD2 Main Voltage Pickup" },
                { i++, "SHD2 Main Voltage Trip" },
                { i++, "SHD1 Aux Voltage Pickup" },
                { i++, "SHD1 Aux Voltage Trip" },
                { i++, "SHD2 Aux Voltage Pickup" },
                { i++, "SHD2 Aux Voltage Trip" },
                { i++, "SHD1 Summation 1 Pickup" },
                { i++, "SHD1 Summation 1 Trip" },
                { i++, "SHD2 Summation 1 Pickup" },
                { i++, "SHD2 Summation 1 Trip" },
                { i++, "SHD1 Summation 2 Pickup" },
                { i++, "SHD1 Summation 2 Trip" },
                { i++, "SHD2 Summation 2 Pickup" },
                { i++, "SHD2 Summation 2 Trip" },
                { i++, "SHD1 Summation 3 Pickup" },
                { i++, "SHD1 Summation 3 Trip" },
                { i++, "SHD2 Summation 3 Pickup" },
                { i++, "SHD2 Summation 3 Trip" },
                { i++, "SHD1 Summation 4 Pickup" },
                { i++, "SHD1 Summation 4 Trip" },
                { i++, "SHD2 Summation 4 Pickup" },
                { i++, "SHD2 Summation 4 Trip" },
                { i++, "27 Main Pickup" },
                { i++, "27 Main Trip" },
                { i++, "27 Aux Pickup" },
                { i++, "27 Aux Trip" },
                { i++, "59 Main Pickup" },
                { i++, "59 Main Trip" },
                { i++, "59 Aux Pickup" },
                { i++, "59 Aux Trip" },
                { i++, "50LS Current 1 Pickup" },
                { i++, "50LS Current 1 Trip" },
                { i++, "50LS Current 2 Pickup" },
                { i++, "50LS Current 2 Trip" },
                { i++, "50LS Current 3 Pickup" },
                { i++, "50LS Current 3 Trip" },
                { i++, "50LS Current 4 Pickup" },
                { i++, "50LS Current 4 Trip" },
                { i++, "50LS Summation 1 Pickup" },
                { i++, "50LS Summation 1 Trip" },
                { i++, "50LS Summation 2 Pickup" },
                { i++, "50LS Summation 2 Trip" },
                { i++, "50LS Summation 3 Pickup" },
                { i++, "50LS Summation 3 Trip" },
                { i++, "50LS Summation 4 Pickup" },
                { i++, "50LS Summation 4 Trip" },
                { i++, "Self Check Fail" },
                { i++, "IRIG-B Signal Loss" },
                { i++, "External Input 1" },
                { i++, "External Input 2" },
                { i++, "External Input 3" },
                { i++, "External Input 4" },
                { i++, "External Input 5" },
                { i++, "External Input 6" },
                { i++, "External Input 7" },
                { i++, "External Input 8" },
                { i++, "External Input 9" },
                { i++, "External Input 10" },
                { i++, "External Input 11" },
                { i++, "External Input 12" },
                { i++, "External Input 13" },
                { i++, "External Input 14" },
                { i++, "External Input 15" },
                { i++, "External Input 16" },
                { i++, "External Input 17" },
                { i++, "External Input 18" },
                { i++, "External Input 19" },
                { i++, "External Input 20" },
                { i++, "ProLogic 1" },
                { i++, "ProLogic 2" },
                { i++, "ProLogic 3" },
                { i++, "ProLogic 4" },
                { i++, "ProLogic 5" },
                { i++, "ProLogic 6" },
                { i++, "ProLogic 7" },
                { i++, "ProLogic 8" },
                { i++, "ProLogic 9" },
                { i++, "ProLogic 10" },
                { i++, "ProLogic 11" },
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
                { i++, "Virtual Input 1" },
                { i++, "Virtual Input 2" },
                { i++, "Virtual Input 3" },
                { i++, "Virtual Input 4" },
                { i++, "Virtual Input 5" },
                { i++, "Virtual Input 6" },
                { i++, "Virtual Input 7" },
                { i++, "Virtual Input 8" },
                { i++, "Virtual Input 9" },
                { i++, "Virtual Input 10" },
                { i++, "Virtual Input 11" },
                { i++, "Virtual Input 12" },
                { i++, "Virtual Input 13" },
                { i++, "Virtual Input 14" },
                { i++, "Virtual Input 15" },
                { i++, "Virtual Input 16" },
                { i++, "Virtual Input 17" },
                { i++, "Virtual Input 18" },
                { i++, "Virtual Input 19" },
                { i++, "Virtual Input 20" },
                { i++, "Virtual Input 21" },
                { i++, "Virtual Input 22" },
                { i++, "Virtual Input 23" },
                { i++, "Virtual Input 24" },
                { i++, "Virtual Input 25" },
                { i++, "Virtual Input 26" },
                { i++, "Virtual Input 27" },
                { i++, "Virtual Input 28" },
                { i++, "Virtual Input 29" },
                { i++, "Virtual Input 30" },
                { i++, "Output Contact 1" },
                { i++, "Output Contact 2" },
                { i++, "Output Contact 3" },
                { i++, "Output Contact 4" },
                { i++, "Output Contact 5" },
                { i++, "Output Contact 6" },
                { i++, "Output Contact 7" },
                { i++, "Output Contact 8" },
                { i++, "Output Contact 9" },
                { i++, "Output Contact 10" },
                { i++, "Output Contact 11" },
                { i++, "Output Contact 12" },
                { i++, "Output Contact 13" },
                { i++, "Output Contact 14" },
                { i++, "Output Contact 15" },
                { i++, "Output Contact 16" },
                { i++, "Output Contact 17" },
                { i++, "Output Contact 18" },
                { i++, "Output Contact 19" },
                { i++, "Output Contact 20" },
                { i++, "Output Contact 21" }
            };
        }

        #endregion

        #region Methods


        #endregion
    }
}
