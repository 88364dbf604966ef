/*
 * Turns raw group logic settings, keyed like GROUPLOGIC01_ENAB, into readable text and hands the
 * rewritten key-value line to the base SettingObject with a fixed sequence number. The constructor
 * fills three tables: paramList gives each of the 16 groups' 14 keys a running number,
 * operatorList maps operator codes 0 to 14 to names, and groupLogicInputList covers input codes 0
 * to 93. ParseKVP prefixes the raw key with the given name, picks a rule by the key's ending,
 * converts each entry of the value list, and sets Invalid on any entry that isn't a number. Input
 * codes are labelled with names read from the Device's EI, PL, VI and group logic lists.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    internal class GroupLogic : SettingObject
    {
        /// <summary>
        /// Input code to label table for codes 0 to 93; it stays null until AddGroupLogicInputList
        /// runs in the constructor, and ParseKVP reads it for the _A to _E keys.
        /// </summary>
        public Dictionary<int, string> groupLogicInputList;
        /// <summary>
        /// Full parameter name to its sequence number, built once in the constructor; ParseKVP
        /// gives any key not found here sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are not passed to the base at all; nothing in this class adds to it.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        private string ActualName = string.Empty;

        /// <summary>
        /// Operator code to name for the OPERATOR2 to OPERATOR5 values; codes 0 to 14 are present.
        /// </summary>
        public Dictionary<int, string> operatorList = new Dictionary<int, string>();

        public GroupLogic(string name, string actualName, int id = 1)
            : base(name, id)
        {
            AddParamList();
            this.ActualName = actualName;
            // Both lookup tables must be filled before ParseKVP is called, since the operator and
            // input rules index into them.
            AddOperatorList();
            AddGroupLogicInputList();
        }
        /// <summary>
        ///  Initialize setting params in Group Setting
        /// </summary>
        private void AddParamList()
        {
            // Numbers run on across groups, 14 per group, so group x starts at 14*(x-1)+1; e.g.
            // GROUPLOGIC03 takes 29 to 42 and GROUPLOGIC03_TP is 32.
            int seq = 0;
            for (int x = 1; x <= 16; x++)
            {
                // Groups 1 to 9 get a leading zero (GROUPLOGIC01) so every name has two digits;
                // groups 10 to 16 are written as they are.
                if (x < 10)
                {
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_ENAB", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_NAME", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_GROUP", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_TP", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_A", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_OPERATOR1", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_B", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_OPERATOR2", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_C", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_OPERATOR3", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_D", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_OPERATOR4", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_E", ++seq);
                    paramList.Add("GROUPLOGIC0" + x.ToString() + "_OPERATOR5", ++seq);
                }
                else
                {
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_ENAB", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_NAME", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_GROUP", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_TP", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_A", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_OPERATOR1", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_B", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_OPERATOR2", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_C", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_OPERATOR3", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_D", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_OPERATOR4", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_E", ++seq);
                    paramList.Add("GROUPLOGIC" + x.ToString() + "_OPERATOR5", ++seq);
                }
            }
        }
        /// <summary>
        /// Initialize setting params that would not be displayed on HIM and TOR
        /// </summary>
        private void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// Parse a key-value item
        /// </summary>
        /// <param name="kvp"></param>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // Only the text between the first and second '=' is the value; with no '=' it is
            // empty.
            string[] kvpList = kvp.Split('=');
            string param = kvpList[0].Trim();
            // The prefix turns a raw key such as ENAB under the name GROUPLOGIC01 into
            // GROUPLOGIC01_ENAB, the form paramList uses; an empty raw key stays empty and gets no
            // prefix.
            if (!string.IsNullOrEmpty(param))
            {
                param = name + "_" + param;
            }
            string value = kvpList.Count() > 1 ? kvpList[1].Trim() : "";



            // The rule is picked by the key's ending; a key matching none, such as one ending in
            // _NAME, keeps its original line and is passed on unchanged.
            if (param.EndsWith("ENAB"))
            {
                // Each entry of the value list is converted on its own and the list is rejoined,
                // so one bad entry marks Invalid without stopping the rest.
                List<string> values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    int tmp = 0;
                    if (int.TryParse(values[i], out tmp) == false)
                    {
                        values[i] = "Invalid";
                        // ParseKVP only ever sets Invalid to true, so a single bad entry on any
                        // line leaves the object marked.
                        this.Invalid = true;
                    }
                    else
                    {
                        // The switch compares the original text, not the parsed number, so "01"
                        // parses but falls to the default and reads Disabled; any integer other
                        // than 0 or 1 also reads Disabled.
                        switch (values[i])
                        {
                            case "0":
                                {
                                    values[i] = "Disabled";
                                    break;
                                }
                            case "1":
                                {
                                    values[i] = "Enabled";
                                    break;
                                }
                            default:
                                {
                                    values[i] = "Disabled";
                                    break;
                                }
                        }
                    }
                }
                var finalValue = values.JoinParamValues();
                // The rewritten line carries the display text, so the base stores labels rather
                // than codes.
                kvp = param + "=" + finalValue;
            }
            else if (param.EndsWith("TP"))
            {
                List<string> values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    float tmp = 0;
                    // Parsed with the invariant culture and thousands separators allowed, so
                    // "1,250" reads as 1250 and "2.5" as 2.5.
                    if (float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp) == false)
                    {
                        values[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Rounded to two places and shown with a seconds unit; e.g. 2.5 becomes
                        // "2.50 s".
                        tmp = (float)Math.Round(tmp, 2);
                        values[i] = tmp.ToString("0.00")+" s";
                    }
                }
                var finalValue = values.JoinParamValues();
                kvp = param + "=" + finalValue;
            }
            else if (param.EndsWith("GROUP"))
            {
                List<string> values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    int tmp = 0;
                    if (int.TryParse(values[i], out tmp) == false)
                    {
                        values[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        var id = 0;
                        // Only 1 to 8 get an SG label, built from the entry's own text, so "3"
                        // reads "SG 3" and "03" reads "SG 03"; 0, 9 or negative numbers read None.
                        if (int.TryParse(values[i], out id) && (id >= 1 && id <= 8))
                        {
                            values[i] = "SG " + values[i];
                        }
                        else
                        {
                            values[i] = "None";
                        }
                    }
                }
                var finalValue = values.JoinParamValues();
                kvp = param + "=" + finalValue;
            }
            else if (param.EndsWith("OPERATOR1"))
            {
                List<string> values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    int tmp = 0;
                    if (int.TryParse(values[i], out tmp) == false)
                    {
                        values[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // The first operator has only two meanings: "1" is NOT, and every other
                        // integer, compared as text as above, is No Operation.
                        switch (values[i])
                        {
                            case "0":
                                {
                                    values[i] = "No Operation";
                                    break;
                                }
                            case "1":
                                {
                                    values[i] = "NOT";
                                    break;
                                }
                            default:
                                {
                                    values[i] = "No Operation";
                                    break;
                                }
                        }
                    }
                }
                var finalValue = values.JoinParamValues();
                kvp = param + "=" + finalValue;
            }
            else if (param.EndsWith("OPERATOR2") || param.EndsWith("OPERATOR3") || param.EndsWith("OPERATOR4") || param.EndsWith("OPERATOR5"))
            {
                List<string> values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    int tmp = 0;
                    if (int.TryParse(values[i], out tmp) == false)
                    {
                        values[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Codes 0 to 14 take their name from operatorList; anything else, such as
                        // 20 or -1, reads END, the same as code 0.
                        if (operatorList.ContainsKey(tmp) == true)
                        {
                            values[i] = operatorList[tmp];
                        }
                        else
                        {
                            values[i] = "END";
                        }
                    }
                }
                var finalValue = values.JoinParamValues();
                kvp = param + "=" + finalValue;
            }
            else if (param.EndsWith("_A") || param.EndsWith("_B") || param.EndsWith("_C") || param.EndsWith("_D") || param.EndsWith("_E"))
            {
                List<string> values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    int tmp = 0;
                    if (int.TryParse(values[i], out tmp) == false)
                    {
                        values[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // The label depends on the Device's FileType and FileVersion: type 4500
                        // with any version but 601 takes this branch, while 4000 and 4500 version
                        // 601 take the next; for any other FileType the entry keeps its numeric
                        // text.
                        if (Device.FileType == "4500" && Device.FileVersion != "601")
                        {
                            // Codes outside 0 to 93 read Unused; inside the table every code from
                            // 1 to 93 falls in one of the ranges below, so only code 0 reaches the
                            // table's own label, which is also Unused.
                            if (groupLogicInputList.ContainsKey(tmp) == true)
                            {
                                // Codes 1 to 20 index vEI directly: code 5 reads vEI[4] and shows
                                // "EI 5 [name]"; if the list is too short, the brackets are empty.
                                if (tmp >= 1 && tmp <= 20)
                                {
                                    string eiName = (Device.vEI.Count > (tmp - 1)) ? (Device.vEI[tmp - 1].GetName()) : "";
                                    values[i] = $"EI {tmp} [{eiName}]";
                                }
                                else if (tmp >= 90 && tmp <= 93)
                                {
                                    // Codes 90 to 93 continue the EI numbering after 20: code 91
                                    // reads vEI[21] and shows "EI 22 [name]".
                                    string eiName = (Device.vEI.Count > (tmp - 70)) ? (Device.vEI[tmp - 70].GetName()) : "";
                                    values[i] = $"EI {tmp - 69} [{eiName}]";
                                }
                                else if (tmp >= 21 && tmp <= 30)
                                {
                                    // Codes 21 to 30 are PL 1 to 10: code 23 reads vPLogic[2] and
                                    // shows PL 3.
                                    string plName = (Device.vPLogic.Count > (tmp - 21)) ? (Device.vPLogic[tmp - 21].GetName()) : "";
                                    values[i] = $"PL {tmp - 20} [{plName}]";
                                }
                                else if (tmp >= 76 && tmp <= 89)
                                {
                                    // Codes 76 to 89 continue PL from 11: code 80 reads
                                    // vPLogic[14] and shows PL 15.
                                    string plName = (Device.vPLogic.Count > (tmp - 66)) ? (Device.vPLogic[tmp - 66].GetName()) : "";
                                    values[i] = $"PL {tmp - 65} [{plName}]";
                                }
                                else if (tmp >= 46 && tmp <= 75)
                                {
                                    // Codes 46 to 75 are VI 1 to 30: code 50 reads vVI[4] and
                                    // shows VI 5.
                                    string viName = (Device.vVI.Count > (tmp - 46)) ? (Device.vVI[tmp - 46].GetName()) : "";
                                    values[i] = $"VI {tmp - 45} [{viName}]";
                                }
                                else if (tmp >= 31 && tmp <= 45)
                                {
                                    // Codes 31 to 45 read vGLogic and show as GI 1 to 15; e.g. 33
                                    // gives GI 3 from vGLogic[2], although the table's own label
                                    // for that code is Group Logic3.
                                    string glName = (Device.vGLogic.Count > (tmp - 31)) ? (Device.vGLogic[tmp - 31].GetName()) : "";
                                    values[i] = $"GI {tmp - 30} [{glName}]";
                                }
                                else
                                    values[i] = groupLogicInputList[tmp];
                            }
                            else
                            {
                                values[i] = "Unused";
                            }
                        }
                        else if (Device.FileType == "4000" || (Device.FileType == "4500" && Device.FileVersion == "601"))
                        {
                            // Uses the same code ranges and labels as the branch above.
                            if (groupLogicInputList.ContainsKey(tmp) == true)
                            {
                                if (tmp >= 1 && tmp <= 20)
                                {
                                    string eiName = (Device.vEI.Count > (tmp - 1)) ? (Device.vEI[tmp - 1].GetName()) : "";
                                    values[i] = $"EI {tmp} [{eiName}]";
                                }
                                else if (tmp >= 90 && tmp <= 93)
                                {
                                    string eiName = (Device.vEI.Count > (tmp - 70)) ? (Device.vEI[tmp - 70].GetName()) : "";
                                    values[i] = $"EI {tmp - 69} [{eiName}]";
                                }
                                else if (tmp >= 21 && tmp <= 30)
                                {
                                    string plName = (Device.vPLogic.Count > (tmp - 21)) ? (Device.vPLogic[tmp - 21].GetName()) : "";
                                    values[i] = $"PL {tmp - 20} [{plName}]";
                                }
                                else if (tmp >= 76 && tmp <= 89)
                                {
                                    string plName = (Device.vPLogic.Count > (tmp - 66)) ? (Device.vPLogic[tmp - 66].GetName()) : "";
                                    values[i] = $"PL {tmp - 65} [{plName}]";
                                }
                                else if (tmp >= 46 && tmp <= 75)
                                {
                                    string viName = (Device.vVI.Count > (tmp - 46)) ? (Device.vVI[tmp - 46].GetName()) : "";
                                    values[i] = $"VI {tmp - 45} [{viName}]";
                                }
                                else if (tmp >= 31 && tmp <= 45)
                                {
                                    string glName = (Device.vGLogic.Count > (tmp - 31)) ? (Device.vGLogic[tmp - 31].GetName()) : "";
                                    values[i] = $"GI {tmp - 30} [{glName}]";
                                }
                                else
                                    values[i] = groupLogicInputList[tmp];
                            }
                            else
                            {
                                values[i] = "Unused";
                            }
                        }
                    }
                }
                var finalValue = values.JoinParamValues();
                kvp = param + "=" + finalValue;
            }

            // Keys not in paramList still reach the base, sharing sequence 1 with
            // GROUPLOGIC01_ENAB.
            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
        private void AddOperatorList()
        {
            // Post-increment makes the first key 0, so END is 0 and LATCH NOT is 14; the order of
            // these lines fixes each code.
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
        private void AddGroupLogicInputList()
        {
            // Keys start at 0 (Unused) and run to 93: EI 1-20 are 1-20, PL 1-10 are 21-30, Group
            // Logic1-15 are 31-45, VI 1-30 are 46-75, PL 11-24 are 76-89 and EI 21-24 are 90-93,
            // matching the ranges ParseKVP tests.
            int seq = 0;
            groupLogicInputList = new Dictionary<int, string>() { { seq++, "Unused" }, { seq++, "EI 1" }, { seq++, "EI 2" }, { seq++, "EI 3" }, { seq++, "EI 4" }, { seq++, "EI 5" }, { seq++, "EI 6" }, { seq++, "EI 7" }, { seq++, "EI 8" },
                                                                                  { seq++, "EI 9" }, { seq++, "EI 10" }, { seq++, "EI 11" }, { seq++, "EI 12" }, { seq++, "EI 13" }, { seq++, "EI 14" }, { seq++, "EI 15" }, { seq++, "EI 16" }, { seq++, "EI 17" },
                                                                                  { seq++, "EI 18" }, { seq++, "EI 19" }, { seq++, "EI 20" }, { seq++, "PL 1" }, { seq++, "PL 2" }, { seq++, "PL 3" }, { seq++, "PL 4" }, { seq++, "PL 5" }, { seq++, "PL 6" }, { seq++, "PL 7" },
                                                                                  { seq++, "PL 8" }, { seq++, "PL 9" }, { seq++, "PL 10" }, { seq++, "Group Logic1" }, { seq++, "Group Logic2" }, { seq++, "Group Logic3" }, { seq++, "Group Logic4" }, { seq++, "Group Logic5" },
                                                                                  { seq++, "Group Logic6" }, { seq++, "Group Logic7" }, { seq++, "Group Logic8" }, { seq++, "Group Logic9" }, { seq++, "Group Logic10" }, { seq++, "Group Logic11" }, { seq++, "Group Logic12"},
                                                                                  { seq++, "Group Logic13" }, { seq++, "Group Logic14" }, { seq++, "Group Logic15" }, { seq++, "VI 1" }, { seq++, "VI 2" }, { seq++, "VI 3" }, { seq++, "VI 4" }, { seq++, "VI 5" }, { seq++, "VI 6" },
                                                                                  { seq++, "VI 7" }, { seq++, "VI 8" }, { seq++, "VI 9" }, { seq++, "VI 10" }, { seq++, "VI 11" }, { seq++, "VI 12" }, { seq++, "VI 13" }, { seq++, "VI 14" }, { seq++, "VI 15" }, { seq++, "VI 16" },
                                                                                  { seq++, "VI 17" }, { seq++, "VI 18" }, { seq++, "VI 19" }, { seq++, "VI 20" }, { seq++, "VI 21" }, { seq++, "VI 22" }, { seq++, "VI 23" }, { seq++, "VI 24" }, { seq++, "VI 25" }, { seq++, "VI 26" },
                                                                                  { seq++, "VI 27" }, { seq++, "VI 28" }, { seq++, "VI 29" }, { seq++, "VI 30" }, { seq++, "PL 11" }, { seq++, "PL 12" }, { seq++, "PL 13" }, { seq++, "PL 14" }, { seq++, "PL 15" }, { seq++, "PL 16" },
                                                                                  { seq++, "PL 17" }, { seq++, "PL 18" }, { seq++, "PL 19" }, { seq++, "PL 20" }, { seq++, "PL 21" }, { seq++, "PL 22" }, { seq++, "PL 23" }, { seq++, "PL 24" }, { seq++, "EI 21" }, { seq++, "EI 22" }, { seq++, "EI 23" }, { seq++, "EI 24" }};
        }
        public void AlterParamList()
        {
        }
    }
}
