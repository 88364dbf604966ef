/*
 * Turns raw group-logic setting lines into readable text and passes them to the base SettingObject
 * parser with a sequence number. Each key is prefixed with the name passed to ParseKVP, such as
 * GROUPLOGIC03, and the key's ending picks the decoder: enable flags, a time in seconds, a setting
 * group, logic operators, or input codes. Input codes are resolved to the names currently held in
 * Device.vEI, vPLogic, vGLogic and vVI, so those objects need their names set before group-logic
 * lines are parsed for the labels to appear. The constructor fills the tables that ParseKVP relies
 * on.
 */
using System.Globalization;
using System.Xml;
using QuadeVo.ExtensionMethods;


namespace QuadeVo.Library
{
    internal class GroupLogic : SettingObject
    {
        #region 设置组|Setting group

        #region 参数列表
        /// <summary>
        /// Built by AddGroupLogicInputList with keys 0 to 89: 0 is unused, 1 to 20 are external
        /// inputs, 21 to 44 ProLogic, 45 to 59 group logic and 60 to 89 virtual inputs. ParseKVP
        /// mostly uses it as a membership test; only the text for code 0 is ever displayed from it.
        /// </summary>
        public Dictionary<int, string> groupLogicInputList;
        /// <summary>
        /// Maps each full prefixed key, such as GROUPLOGIC03_TP, to its sequence number. Sixteen
        /// blocks of 14 keys give numbers 1 to 224.
        /// </summary>
        public Dictionary<string, int> paramList = new();
        /// <summary>
        /// This class adds nothing to this table, so on its own it filters out no line.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new();
        public Dictionary<string, string> alterParamList = new();

        string ActualName = string.Empty;
        /// <summary>
        /// Display text for codes 0 to 14, used for OPERATOR2 to OPERATOR5 values.
        /// </summary>
        public Dictionary<int, String> operatorList = new();
        #endregion

        #region 初始化|Initializer
        /// <summary>
        /// The tables are filled here, before any ParseKVP call needs them. groupLogicInputList
        /// stays null until AddGroupLogicInputList runs.
        /// </summary>
        public GroupLogic(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
            AddOperatorList();
            AddGroupLogicInputList();
        }

        /// <summary>
        /// Each logic number i gets 14 consecutive sequence numbers in a fixed field order,
        /// starting at 14 × (i − 1) + 1. For i = 3, ENAB is 29, NAME 30, GROUP 31 and TP 32.
        /// Numbers below 10 are zero-padded in the key, so keys read GROUPLOGIC03 but GROUPLOGIC12.
        /// </summary>
        private void AddParamList()
        {
            int o = 0;
            for (int i = 1; i <= 16; i++)
            {
                if (i < 10)
                {
                    paramList.Add($"GROUPLOGIC0{i}_ENAB", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_NAME", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_GROUP", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_TP", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_A", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_OPERATOR1", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_B", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_OPERATOR2", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_C", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_OPERATOR3", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_D", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_OPERATOR4", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_E", ++o);
                    paramList.Add($"GROUPLOGIC0{i}_OPERATOR5", ++o);
                }
                else
                {
                    paramList.Add($"GROUPLOGIC{i}_ENAB", ++o);
                    paramList.Add($"GROUPLOGIC{i}_NAME", ++o);
                    paramList.Add($"GROUPLOGIC{i}_GROUP", ++o);
                    paramList.Add($"GROUPLOGIC{i}_TP", ++o);
                    paramList.Add($"GROUPLOGIC{i}_A", ++o);
                    paramList.Add($"GROUPLOGIC{i}_OPERATOR1", ++o);
                    paramList.Add($"GROUPLOGIC{i}_B", ++o);
                    paramList.Add($"GROUPLOGIC{i}_OPERATOR2", ++o);
                    paramList.Add($"GROUPLOGIC{i}_C", ++o);
                    paramList.Add($"GROUPLOGIC{i}_OPERATOR3", ++o);
                    paramList.Add($"GROUPLOGIC{i}_D", ++o);
                    paramList.Add($"GROUPLOGIC{i}_OPERATOR4", ++o);
                    paramList.Add($"GROUPLOGIC{i}_E", ++o);
                    paramList.Add($"GROUPLOGIC{i}_OPERATOR5", ++o);
                }
            }
        }
        private void ParamNoDisplayList()
        {
        }
        #endregion

        #region methods
        /// <summary>
        /// Turns one raw line into display text before passing it on. The key gets the name prefix,
        /// its ending picks a decoder, each part of the value is converted, and the line is rebuilt
        /// as prefixed key=joined text. Parts that fail to parse become Invalid and set the
        /// object's Invalid flag, which nothing here clears. Keys matching no ending, such as NAME,
        /// keep their original unprefixed line but still take the sequence of the prefixed key.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            string[] KVP = kvp.Split('=');

            string? setting_key = KVP[0].Trim();
            // An empty key is left unprefixed. For example, name GROUPLOGIC03 with line TP=1.5
            // gives the key GROUPLOGIC03_TP, which matches paramList only because the name uses
            // that zero-padded form.
            if (!String.IsNullOrEmpty(setting_key))
            {
                setting_key = name + "_" + setting_key;
            }
            string? setting_value = KVP.Count() > 1 ? KVP[1].Trim() : "";

            if (setting_key.EndsWith("ENAB"))
            {
                // Each part must parse as an integer. Only the exact text 1 gives Enabled; 0, 2 or
                // 01 all show as Disabled because the switch compares the original text, not the
                // parsed number.
                List<string> valRange = setting_value.SplitParamValue();
                for (int i = 0; i < valRange.Count; i++)
                {
                    int j = 0;
                    if (int.TryParse(valRange[i], out j) == false)
                    {
                        valRange[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    switch (valRange[i])
                    {
                        case "0":
                            valRange[i] = "Disabled";
                            break;
                        case "1":
                            valRange[i] = "Enabled";
                            break;
                        default:
                            valRange[i] = "Disabled";
                            break;
                    }
                }
                // The parts are joined back and the line is rebuilt with the prefixed key, so the
                // base receives display text rather than raw codes.
                var tempSetVal = valRange.JoinParamValues();
                kvp = $"{setting_key}={tempSetVal}";
            }
            else if (setting_key.EndsWith("TP"))
            {
                var valRange = setting_value.SplitParamValue();
                for (int i = 0; i < valRange.Count; i++)
                {
                    float j = 0;
                    // Parsing uses the invariant culture and accepts thousands separators, so
                    // 1,000 reads as one thousand. The result is rounded to two places and
                    // formatted with two decimals and an s unit; for example, 1.234 rounds to
                    // 1.23.
                    if (float.TryParse(valRange[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out j) == false)
                    {
                        valRange[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    else
                    {
                        j = (float)Math.Round(j, 2);
                        valRange[i] = $"{j:0.00} s";
                    }
                }
                var tempSetVal = valRange.JoinParamValues();
                kvp = $"{setting_key}={tempSetVal}";
            }
            else if (setting_key.EndsWith("GROUP"))
            {
                var valRange = setting_value.SplitParamValue();
                for (int i = 0; i < valRange.Count; i++)
                {
                    int j = 0;
                    if (int.TryParse(valRange[i], out j) == false)
                    {
                        valRange[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    else
                    {
                        // Only whole numbers 1 to 8 name a setting group, shown using the original
                        // text, so 3 becomes SG 3. Values such as 0 or 9 become None.
                        int value = 0;
                        if (int.TryParse(valRange[i], out value) && value >= 1 && value <= 8)
                            valRange[i] = $"SG {valRange[i]}";
                        else
                            valRange[i] = "None";
                    }
                }
                var tempSetVal = valRange.JoinParamValues();
                kvp = $"{setting_key}={tempSetVal}";
            }
            else if (setting_key.EndsWith("OPERATOR1"))
            {
                var valRange = setting_value.SplitParamValue();
                for (int i = 0; i < valRange.Count; i++)
                {
                    int j = 0;
                    if (int.TryParse(valRange[i], out j) == false)
                    {
                        valRange[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    // OPERATOR1 has only one code with its own meaning: 1 is NOT, and every other
                    // integer, including 0, shows as No Operation.
                    switch (valRange[i])
                    {
                        case "0":
                            valRange[i] = "No Operation";
                            break;
                        case "1":
                            valRange[i] = "NOT";
                            break;
                        default:
                            valRange[i] = "No Operation";
                            break;
                    }
                }
                var tempSetVal = valRange.JoinParamValues();
                kvp = $"{setting_key}={tempSetVal}";
            }
            else if (setting_key.EndsWith("OPERATOR2") || setting_key.EndsWith("OPERATOR3") || setting_key.EndsWith("OPERATOR4") || setting_key.EndsWith("OPERATOR5"))
            {
                var valRange = setting_value.SplitParamValue();
                for (int i = 0; i < valRange.Count; i++)
                {
                    int j = 0;
                    if (int.TryParse(valRange[i], out j) == false)
                    {
                        valRange[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }

                    // Codes outside 0 to 14 fall back to END, the same text as code 0. For
                    // example, 5 gives OR and 20 gives END.
                    if (operatorList.ContainsKey(j))
                    {
                        valRange[i] = operatorList[j];
                    }
                    else
                    {
                        valRange[i] = "END";
                    }
                }
                var tempSetVal = valRange.JoinParamValues();
                kvp = $"{setting_key}={tempSetVal}";
            }
            else if (setting_key.EndsWith("_A") || setting_key.EndsWith("_B") || setting_key.EndsWith("_C") || setting_key.EndsWith("_D") || setting_key.EndsWith("_E"))
            {
                // The underscore in the _A to _E tests keeps NAME, whose key ends in ME, out of
                // this input branch.
                var valRange = setting_value.SplitParamValue();
                for (int i = 0; i < valRange.Count; i++)
                {
                    int j = 0;
                    if (int.TryParse(valRange[i], out j) == false)
                    {
                        valRange[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }

                    // Codes outside the table's 0 to 89 show as Unused. Inside it, each range
                    // reads the live name of a device object by its offset from the range start.
                    // The Count checks give an empty name when a list is shorter, instead of an
                    // index error.
                    if (groupLogicInputList.ContainsKey(j))
                    {
                        if (j >= 1 && j <= 20)
                        {
                            // An external input with no name shows as Unused rather than as an
                            // empty label. For example, j = 3 with vEI[2] named Pump gives EI 3
                            // [Pump].
                            string eiName = Device.vEI.Count > (j - 1) ? Device.vEI[j - 1].GetName() : "";
                            if (!String.IsNullOrEmpty(eiName))
                                valRange[i] = $"EI {j} [{eiName}]";
                            else
                                valRange[i] = "Unused";
                        }
                        else if (j >= 21 && j <= 44)
                        {
                            // In this range and the next two, an empty name still shows, as empty
                            // brackets. For example, j = 21 gives PL 1 and j = 47 gives GL 3.
                            string plName = Device.vPLogic.Count > (j - 21) ? Device.vPLogic[j - 21].GetName() : "";
                            valRange[i] = $"PL {j - 20} [{plName}]";
                        }
                        else if (j >= 45 && j <= 59)
                        {
                            string flgName = Device.vGLogic.Count > (j - 45) ? Device.vGLogic[j - 45].GetName() : "";
                            valRange[i] = $"GL {j - 44} [{flgName}]";
                        }
                        else if (j >= 60 && j <= 89)
                        {
                            // For example, j = 89 reads vVI[29] and gives VI 30.
                            string viName = Device.vVI.Count > (j - 60) ? Device.vVI[j - 60].GetName() : "";
                            valRange[i] = $"VI {j - 59} [{viName}]";
                        }
                        else
                        {
                            // Only code 0 reaches this branch, because every other table key falls
                            // in one of the ranges above, so it shows Unused.
                            valRange[i] = groupLogicInputList[j];
                        }
                    }
                    else
                    {
                        valRange[i] = "Unused";
                    }
                }
                var tempSetVal = valRange.JoinParamValues();
                kvp = $"{setting_key}={tempSetVal}";
            }


            // The sequence comes from the prefixed key, so rebuilt lines and untouched ones such
            // as NAME are numbered the same way. Unknown keys fall back to 1.
            if (!paramNoDisplayList.ContainsKey(setting_key))
            {
                if (paramList.ContainsKey(setting_key))
                    seq = paramList[setting_key];
                else
                    seq = 1;
                base.ParseKVP(kvp, seq);
            }
        }





        #endregion

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Post-increment from 0 gives END code 0 through LATCH NOT code 14, matching the codes
        /// read in ParseKVP.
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
        /// Post-increment from 0 gives 90 entries with keys 0 to 89. The range bounds hard-coded in
        /// ParseKVP depend on this order, so inserting an entry would shift every later code.
        /// </summary>
        private void AddGroupLogicInputList()
        {
            int i = 0;
            groupLogicInputList = new()
            {
                { i++, "Unused" },//0
                
                { i++, "External Input 1" },//1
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
                { i++, "External Input 20" },//20

                { i++, "ProLogic1" },//21
                { i++, "ProLogic2" },
                { i++, "ProLogic3" },
                { i++, "ProLogic4" },
                { i++, "ProLogic5" },
                { i++, "ProLogic6" },
                { i++, "ProLogic7" },
                { i++, "ProLogic8" },
                { i++, "ProLogic9" },
                { i++, "ProLogic10" },
                { i++, "ProLogic11" },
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
                { i++, "ProLogic24" },//44

                { i++, "Group Logic1" },//45
                { i++, "Group Logic2" },
                { i++, "Group Logic3" },
                { i++, "Group Logic4" },
                { i++, "Group Logic5" },
                { i++, "Group Logic6" },
                { i++, "Group Logic7" },
                { i++, "Group Logic8" },
                { i++, "Group Logic9" },
                { i++, "Group Logic10" },
                { i++, "Group Logic11" },
                { i++, "Group Logic12" },
                { i++, "Group Logic13" },
                { i++, "Group Logic14" },
                { i++, "Group Logic15" },//59

                { i++, "Virtual Input1" },//60
                { i++, "Virtual Input2" },
                { i++, "Virtual Input3" },
                { i++, "Virtual Input4" },
                { i++, "Virtual Input5" },
                { i++, "Virtual Input6" },
                { i++, "Virtual Input7" },
                { i++, "Virtual Input8" },
                { i++, "Virtual Input9" },
                { i++, "Virtual Input10" },
                { i++, "Virtual Input11" },
                { i++, "Virtual Input12" },
                { i++, "Virtual Input13" },
                { i++, "Virtual Input14" },
                { i++, "Virtual Input15" },
                { i++, "Virtual Input16" },
                { i++, "Virtual Input17" },
                { i++, "Virtual Input18" },
                { i++, "Virtual Input19" },
                { i++, "Virtual Input20" },
                { i++, "Virtual Input21" },
                { i++, "Virtual Input22" },
                { i++, "Virtual Input23" },
                { i++, "Virtual Input24" },
                { i++, "Virtual Input25" },
                { i++, "Virtual Input26" },
                { i++, "Virtual Input27" },
                { i++, "Virtual Input28" },
                { i++, "Virtual Input29" },
                { i++, "Virtual Input30" },//89
            };
        }

        public void AlterParamList()
        {

        }
        #endregion
    }
}
