/*
 * Reads a bracket-sectioned settings file, with "[name]" headers followed by key=value lines, into
 * setting objects stored by group name in vGroups. ParseModel clears the per-device collections
 * and then reads the file line by line. Each header is renamed and matched against many lookup
 * lists to get an object type, an object name and a target group. An existing object with that
 * name is reused, or a new one is built by type, and it becomes the current object. Later
 * key=value lines go to that object's ParseKVP until the next header. Once the whole file is read,
 * a fixed series of update calls copies and adjusts values between the built objects.
 */
using DravaDex.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DravaDex.Library
{
    public partial class Device : SettingObject
    {
        /// <summary>
        /// Creates the base SettingObject with an empty name and index 1, then runs the four Set
        /// initializers in this order before any parsing can happen.
        /// </summary>
        public Device() : base("", 1)
        {
            SetAliesName();
            SetModuleName();
            SetPriority();
            SetAlam();
        }


        /// <summary>
        /// The finalizer hands its work to removeAll, so any cleanup added there also runs when the
        /// object is collected.
        /// </summary>
        ~Device()
        {
            removeAll();
        }
        /// <summary>
        /// Has no statements, so calling it directly or from the finalizer changes no state.
        /// </summary>
        public void removeAll()
        {

        }
        /// <summary>
        /// Parses one raw "key=value" line for the device itself by passing it to the base parser
        /// with index 1.
        /// </summary>
        public void ParseKVP(string kvp)
        {
            try
            {
                // The base parser gets the whole untrimmed line; any exception it raises reaches
                // the catch below.
                base.ParseKVP(kvp, 1);
                String[] lineChange = kvp.Split('=');
                String key = lineChange[0].Trim();
                if (lineChange.Count() > 1)
                {
                    String value = lineChange[1].Trim();
                }
            }
            catch (Exception ex)
            {
                // Writes the message, inner exception and stack trace to the console, then uses a
                // bare throw so the caller gets the original exception with its stack trace
                // intact.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw;
            }
        }
        public bool flag_updateList;
        /// <summary>
        /// Key of the shared vGroups entry that ParseModel uses for most protection-function
        /// sections, as well as the setting-info, ProLogic and GroupLogic sections.
        /// </summary>
        public const string SettingInfoGroupName = "SettingInfoGroup1";
        public const string ProtectionFunctionName = "ProtectionFunctions";

        /// <summary>
        /// The label fields are empty until ParseModel reads a header from the matching list. The
        /// label is then set to a fixed text such as "59N" and used as both object type and object
        /// name for that section. Nothing resets them, so they keep their labels across later
        /// headers and later calls.
        /// </summary>
        public string D59SectionName = string.Empty;
        public string D87SectionName = string.Empty;
        /// <summary>
        /// Holds the path of the file most recently given to ParseModel; it is set after the
        /// existence check, so a missing file leaves the previous path in place.
        /// </summary>
        public string sFile = string.Empty;
        public string sDescriptor = String.Empty;
        public string D81SectionName = String.Empty;
        public string D59GSectionName = String.Empty;
        public string D67SectionName = String.Empty;
        public string D67NSectionName = String.Empty;
        public string D21NSectionName = String.Empty;
        /// <summary>
        /// Private counterparts of the label fields above, used in the same way: each is set to a
        /// fixed label when its list matches a header, and then routes that header.
        /// </summary>
        private string D60CTSsectionName = string.Empty;
        private string D50LSsectionName = String.Empty;

        /// <summary>
        /// The DEADBAND and SCALE headers are renamed to these texts, and the same texts are then
        /// matched as object types to build the DNP deadband and scale objects.
        /// </summary>
        private string DNPDeadbandSectionName = "DNP_DEADBAND";
        private string DNPScaleSectionName = "DNP_SCALE";

        /// <summary>
        /// Label fields for the remaining protection, system-parameter, breaker-status and
        /// scheme-selector sections; ParseModel fills them from header matches in the same way as
        /// the fields above.
        /// </summary>
        private string D24SectionName = string.Empty;
        private string D27SectionName = string.Empty;
        private string D49SectionName = string.Empty;
        private string D50BFSectionName = String.Empty;
        private string D505167SectionName = String.Empty;
        private string D50N51N67SectionName = String.Empty;
        private string D4650_4651_67SectionName = String.Empty;
        private string D50N51NSectionName = String.Empty;
        private string D59OverVoltageSectionName = String.Empty;
        private string D21PSectionName = String.Empty;
        private string SystemParameterSectionName = String.Empty;
        private string BreakerStatusSectionName = String.Empty;
        private string SchemeSelectorSectionName = String.Empty;
        /// <summary>
        /// Maps a group name to its SettingGroup. ParseModel replaces this dictionary at the start
        /// of every call, so groups from an earlier file never mix with the new one.
        /// </summary>
        public Dictionary<String, SettingGroup> vGroups = new Dictionary<String, SettingGroup>();
        /// <summary>
        /// Reads the file at file_path into vGroups and the device lists and returns true when it
        /// succeeds. A missing file, or any exception during reading or post-processing, is written
        /// to the console and rethrown, so false is never returned. The reader is disposed on every
        /// path.
        /// </summary>
        public bool ParseModel(string file_path)
        {
            // Position number passed to each new object's constructor. It is reset to 0 whenever a
            // group is created and is increased once for every header that finds no existing
            // object. For example, the first header of a new group builds its object with index 0
            // and leaves index at 1.
            int index = 0;


            String section;
            String key;
            // Holds the normalized header text. It is not cleared for key=value lines, so the
            // constructors and ParseKVP calls below get the text of the most recent header.
            String value = string.Empty;
            // Trimmed text after the first '=' of a key=value line; it is only used to pass the
            // IO_MODEL value to UpdateListData.
            String setting_value;
            string object_type = string.Empty;
            // Keeps the header text that was replaced by "Output_Matrix", so the output matrix
            // object can learn which header its following lines came from.
            string outputMatrixVal = string.Empty;
            string object_name = string.Empty;
            // All per-device collections and the channel lookup are rebuilt here, so calling
            // ParseModel again does not append to the results of an earlier call.
            vAnalogInputs = new List<ISettingObject>();
            vFrequency = new List<ISettingObject>();
            vEI = new List<ISettingObject>();
            vPF = new List<ISettingObject>();
            vVI = new List<ISettingObject>();
            vPLogic = new List<ISettingObject>();
            vOutput = new List<ISettingObject>();
            vControlCommands = new List<ISettingObject>();
            vGroups = new Dictionary<String, SettingGroup>();
            channelsInfo = new LookUpData("Channels Lookup");
            // Runs after channelsInfo has been replaced with a new LookUpData, so it acts on the
            // new lookup.
            SetChannelsInfo();
            SerialNo = "";
            FileType = "";
            // Starts as null so the finally block can tell whether the reader was ever opened.
            StreamReader sr = null;

            try
            {
                // This exception goes to the catch below like any other failure: it is logged and
                // rethrown before the reader exists.
                if (!File.Exists(file_path)) throw new Exception("Unable to find output file: \n" + file_path);
                sFile = file_path;
                string dir = Path.GetFileName(file_path);
                // Only the file name, without its directory, is kept; it is passed to the Relay
                // built for the ID section.
                String sHandler = Path.GetFileName(file_path);

                sr = new StreamReader(file_path);
                string line = sr.ReadLine();
                // Placeholder current object. Any key=value lines that come before the first
                // header are given to it, although it belongs to no group.
                ISettingObject so = new SettingObject("", 1);
                // Reads until ReadLine returns null at end of stream; every path through the body
                // reads the next line before it loops again.
                while (line != null)
                {
                    // Only header lines choose a group, so this is cleared on each pass and stays
                    // null for key=value lines.
                    SettingGroup pv_group = null;
                    // The trimmed full line; for key=value lines this whole text, not the split
                    // parts, is what ParseKVP gets.
                    section = line.Trim();
                    // Empty and whitespace-only lines are skipped without changing the current
                    // object.
                    if (String.IsNullOrEmpty(section))
                    {
                        line = sr.ReadLine();
                        continue;
                    }

                    // The bracket test uses the untrimmed line, so a header with leading or
                    // trailing spaces is handled as a key=value line instead.
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {

                        // Clears the current object. If this header finds or builds no object, the
                        // key=value lines after it are dropped until a later header gives a new
                        // object.
                        so = null;
                        // Every '[' and ']' becomes a space and the result is trimmed, so "[D87]"
                        // gives "D87".
                        value = line.Replace('[', ' ');
                        value = value.Replace(']', ' ');
                        value = value.Trim();
                        // Renames other header spellings to the names the lists and constructors
                        // expect. For example "D27BUS" becomes "D27_V2". Several headers fold into
                        // one name: OUTTYPES, OUTTIMERS and OUTRESET all become "OUTNAMES", and
                        // TREND and THERM become "RECORD", so their lines can reach the same
                        // object.
                        switch (value)
                        {
                            case "CLASS_NONE_MAP":
                                value = "CLASS_0_MAP";
                                break;
                            case "OUTTYPES":
                            case "OUTTIMERS":
                            case "OUTRESET":
                                value = "OUTNAMES";
                                break;
                            case "TREND":
                            case "THERM":
                                value = "RECORD";
                                break;
                            case "D24INV":
                                value = "D24INV_MAIN";
                                break;
                            case "D24DEF":
                                value = "D24DEF_1_MAIN";
                                break;
                            case "D24DEF_2":
                                value = "D24DEF_2_MAIN";
                                break;
                            case "D87":
                                value = "87";
                                break;
                            case "THD":
                                value = "THD Alarm";
                                break;
                            case "THRUFLT_MON":
                                value = "Through Fault Monitor";
                                break;
                            case "D51NHV":
                                value = "D50_51NHV";
                                break;
                            case "D51NLV":
                                value = "D50_51NLV";
                                break;
                            case "D50_51_67":
                                value = "D5051";
                                break;
                            case "D50MAINBF":
                                value = "D50BFMAIN";
                                break;
                            case "D50AUXBF":
                                value = "D50BFAUX";
                                break;
                            case "D4650_4651":
                                value = "D4650_4651_67";
                                break;
                            case "D27BUS":
                                value = "D27_V2";
                                break;
                            case "D27LINE":
                                value = "D27_V1";
                                break;
                            case "D59LINE":
                                value = "D59_1_V1";
                                break;
                            case "D59BUS":
                                value = "D59_1_V2";
                                break;
                            case "D59LINE2":
                                value = "D59_2_V1";
                                break;
                            case "D59BUS2":
                                value = "D59_2_V2";
                                break;
                            // These two map to the private DNP texts above instead of a literal,
                            // so they match the object types tested when objects are built.
                            case "DEADBAND":
                                value = DNPDeadbandSectionName;
                                break;
                            case "SCALE":
                                value = DNPScaleSectionName;
                                break;

                            case "D50N51N":
                                value = "D50N_51N_67";
                                break;
                            case "D50LOWSET1":
                                value = "D50LS_I1";
                                break;
                            case "D50LOWSET2":
                                value = "D50LS_I2";
                                break;
                        }
                        // These list checks run after the rename, so each list is matched against
                        // the new name. A match sets that list's label before the routing chain
                        // below, so that chain always finds the label already filled in for the
                        // same header.
                        if (D24List.Contains(value))
                        {
                            D24SectionName = "24";
                        }
                        if (D27List.Contains(value))
                        {
                            D27SectionName = "27";
                        }
                        if (D49List.Contains(value))
                        {
                            D49SectionName = "49";
                        }
                        if (D60CTSGroupList.Contains(value))
                        {
                            D60CTSsectionName = "60CTS";
                        }
                        if (D87NList.Contains(value))
                        {
                            D87SectionName = "87N";
                        }
                        if (D59NList.Contains(value))
                        {
                            D59SectionName = "59N";
                        }
                        if (D81List.Contains(value))
                        {
                            D81SectionName = "81";
                        }
                        if (D59GList.Contains(value))
                        {
                            D59GSectionName = "59G";
                        }
                        if (D67List.Contains(value))
                        {
                            D67SectionName = "67";
                        }
                        if (D67NList.Contains(value))
                        {
                            D67NSectionName = "67N";
                        }
                        if (D21NList.Contains(value))
                        {
                            D21NSectionName = "21N";
                        }
                        if (D50BFList.Contains(value))
                        {
                            D50BFSectionName = "50BF";
                        }
                        if (D505167List.Contains(value))
                        {
                            D505167SectionName = "50/51/67";
                        }
                        if (D50N51N67List.Contains(value))
                        {
                            D50N51N67SectionName = "50N/51N/67";
                        }
                        if (D4650_4651_67List.Contains(value))
                        {
                            D4650_4651_67SectionName = "46-50/46-51/67";
                        }
                        if (D50N51NList.Contains(value))
                        {
                            D50N51NSectionName = "50G/51G";
                        }
                        if (D59List.Contains(value))
                        {
                            D59OverVoltageSectionName = "59";
                        }
                        if (D21PList.Contains(value))
                        {
                            D21PSectionName = "21P";
                        }
                        if (D50LSList.Contains(value))
                        {
                            D50LSsectionName = "50LS";
                        }
                        // This second rename runs after the protection-list checks above. For
                        // example "D68" is checked against those lists under its old name and only
                        // then becomes "68". The system-parameter, breaker-status, scheme-selector
                        // and output-matrix checks below see the new name.
                        if (value == "D68")
                        {
                            value = "68";
                        }
                        if (value == "D60")
                        {
                            value = "60";
                        }
                        if (value == "WEAKINFEED")
                        {
                            value = "Weak Infeed";
                        }
                        if (value == "DEADLINE")
                        {
                            value = "SOTF";
                        }
                        if (value == "D252759")
                        {
                            value = "Sync Check";
                        }
                        if (value == "D46BC")
                        {
                            value = "46BC";
                        }
                        if (value == "D50G_51G_67")
                        {
                            value = "50G/51G/67";
                        }
                        if (value == "PROT_SCHEME")
                        {
                            value = "79";
                        }
                        if (SystemParametersList.Contains(value))
                        {
                            SystemParameterSectionName = "SystemParameters";
                        }
                        if (BreakerStatusList.Contains(value))
                        {
                            BreakerStatusSectionName = "BreakerStatus";
                        }
                        if (SchemeSelectorList.Contains(value))
                        {
                            SchemeSelectorSectionName = "SCHEME";
                        }
                        // Output matrix headers all become "Output_Matrix", and the real header is
                        // kept in outputMatrixVal for the parse calls that follow.
                        if (outputMatrixList.Contains(value))
                        {
                            outputMatrixVal = value;
                            value = "Output_Matrix";
                        }
                        // Finds the position of the first digit, or -1 if there is none. For
                        // "ABC12" it is 3; for "87" it is 0, and a name that starts with a digit
                        // is not split below.
                        int num_index = -1;
                        for (int j = 0, m = value.Length; j < m; ++j) if (Char.IsNumber(value[j])) { num_index = j; break; }
                        // Names with a digit after the first character are split into type and
                        // name, unless one of these lists claims them, because listed sections are
                        // routed by the branches further down.
                        if (num_index > 0 && !protectionFunctionList.Contains(value) && !D24List.Contains(value) && !D59NList.Contains(value) && !TOEWSList.Contains(value) && !D87NList.Contains(value) && !D27List.Contains(value) && !D49List.Contains(value) && !ProLogicList.Contains(value) && !GroupLogicList.Contains(value) && !D81List.Contains(value) && !D59GList.Contains(value) && !D67List.Contains(value) && !D67NList.Contains(value) && !D21NList.Contains(value) && !D50BFList.Contains(value) && !D505167List.Contains(value) && !D50N51N67List.Contains(value) && !D4650_4651_67List.Contains(value) && !D50N51NList.Contains(value) && !D59OverVoltageList.Contains(value) && !D21PList.Contains(value) && !SystemParametersList.Contains(value) && !BreakerStatusList.Contains(value) && !D60CTSGroupList.Contains(value) && !D50LSList.Contains(value) && !SchemeSelectorList.Contains(value))
                        {
                            String[] lineChange = value.Split('-');
                            if (lineChange.Count() > 1)
                            {
                                int num_str = int.Parse(lineChange[1].Trim());
                            }


                            // Text before the first digit becomes the type and the rest becomes
                            // the name. For example "CLASS_0_MAP" gives type "CLASS_" and name
                            // "0_MAP", which later builds a DNPClass; CLASS_NONE_MAP was renamed
                            // to reach this same path.
                            object_type = value.Substring(0, num_index);
                            object_name = value.Substring(num_index);

                        }
                        else if (idList.Contains(value))
                        {
                            object_type = value;
                            object_name = value;
                            string new_group_name = "Identification";
                            SettingGroup objSection;
                            // Get-or-create pattern used by every branch below: an existing group
                            // is reused, and a new one is added and sets index back to 0 so its
                            // objects are numbered from zero.
                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;

                        }
                        else if (SystemParametersList.Contains(value))
                        {
                            object_type = SystemParameterSectionName;
                            object_name = "general";
                            SettingGroup objSection;
                            string new_group_name = SystemParameterSectionName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }

                        else if (settingInfoGroupList.Contains(value) || protectionFunctionList.Contains(value) ||
                            ProLogicList.Contains(value) || GroupLogicList.Contains(value))
                        {
                            object_type = value;
                            object_name = value;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;

                        }
                        else if (D59NList.Contains(value))
                        {
                            object_type = D59SectionName;
                            object_name = D59SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (BreakerStatusList.Contains(value))
                        {
                            object_type = BreakerStatusSectionName;
                            object_name = BreakerStatusSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (SchemeSelectorList.Contains(value))
                        {
                            object_type = SchemeSelectorSectionName;
                            object_name = SchemeSelectorSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D87NList.Contains(value))
                        {
                            object_type = D87SectionName;
                            object_name = D87SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (TOEWSList.Contains(value))
                        {
                            object_type = value;
                            object_name = value;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D60CTSGroupList.Contains(value))
                        {
                            object_type = D60CTSsectionName;
                            object_name = D60CTSsectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D24List.Contains(value))
                        {
                            object_type = D24SectionName;
                            object_name = D24SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D27List.Contains(value))
                        {
                            object_type = D27SectionName;
                            object_name = D27SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;

                        }
                        else if (D49List.Contains(value))
                        {
                            object_type = D49SectionName;
                            object_name = D49SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D81List.Contains(value))
                        {
                            object_type = D81SectionName;
                            object_name = D81SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D59GList.Contains(value))
                        {
                            object_type = D59GSectionName;
                            object_name = D59GSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D67List.Contains(value))
                        {
                            object_type = D67SectionName;
                            object_name = D67SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D67NList.Contains(value))
                        {
                            object_type = D67NSectionName;
                            object_name = D67NSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;

                        }
                        else if (D21NList.Contains(value))
                        {
                            object_type = D21NSectionName;
                            object_name = D21NSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D50BFList.Contains(value))
                        {
                            object_type = D50BFSectionName;
                            object_name = D50BFSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }

                        else if (D505167List.Contains(value))
                        {
                            object_type = D505167SectionName;
                            object_name = D505167SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D50N51N67List.Contains(value))
                        {
                            object_type = D50N51N67SectionName;
                            object_name = D50N51N67SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D4650_4651_67List.Contains(value))
                        {
                            object_type = D4650_4651_67SectionName;
                            object_name = D4650_4651_67SectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;

                        }
                        else if (D50N51NList.Contains(value))
                        {
                            object_type = D50N51NSectionName;
                            object_name = D50N51NSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }
                        else if (D59OverVoltageList.Contains(value))
                        {
                            object_type = D59OverVoltageSectionName;
                            object_name = D59OverVoltageSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;

                        }
                        else if (D21PList.Contains(value))
                        {
                            object_type = D21PSectionName;
                            object_name = D21PSectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;

                        }
                        else if (D50LSList.Contains(value))
                        {
                            object_type = D50LSsectionName;
                            object_name = D50LSsectionName;
                            SettingGroup objSection;
                            string new_group_name = SettingInfoGroupName;

                            if (vGroups.ContainsKey(new_group_name))
                            {
                                objSection = vGroups[new_group_name] as SettingGroup;
                            }
                            else
                            {
                                objSection = new SettingGroup(new_group_name);
                                vGroups.Add(new_group_name, objSection);
                                index = 0;
                            }
                            pv_group = objSection;
                        }

                        else
                        {
                            object_type = value;
                            object_name = "general";
                        }
                        // The class alias can swap the type after routing. This changes which
                        // constructor is chosen and which group is found by type, but not a group
                        // already chosen above.
                        if (saClassAlias.Property.ContainsKey(object_type))
                        {
                            object_type = saClassAlias.Property[object_type].ToString();
                        }
                        // With no group chosen yet, a group whose key equals the type is used. It
                        // is created only when ImplementedGroupList allows it; otherwise pv_group
                        // stays null, and any object built is used for parsing but never stored in
                        // vGroups.
                        if (pv_group == null)
                        {
                            if(vGroups.ContainsKey(object_type))
                            {
                                pv_group= vGroups[object_type] as SettingGroup;
                            }
                            
                            if (pv_group == null)
                            {
                                if(ImplementedGroupList.Contains(object_type))
                                {
                                    pv_group = new SettingGroup(object_type);
                                    vGroups.Add(object_type, pv_group);
                                    index = 0;
                                }                                
                            }
                        }
                        // The name alias is applied after the group is chosen and before the
                        // lookup by name, so aliased names match objects already stored under the
                        // aliased name.
                        if (saAlias.Property.ContainsKey(object_name))
                        {
                            object_name = saAlias.Property[object_name].ToString();
                        }
                        // Reuses an object with the same name that is already in the group, so
                        // repeated or renamed headers that resolve to the same name add lines to
                        // one object. An empty or missing group leaves so null, which leads to
                        // building a new one.
                        if (pv_group?.vSettingObject?.Count > 0)
                        {
                            so = pv_group.vSettingObject.Where(s => s.GetName() == object_name).FirstOrDefault();
                        }

                        
                        // Builds an object by exact type, except TOEWS, which is matched by
                        // substring, and PROLOGIC and GROUPLOGIC, which are matched by prefix. The
                        // tests run in order, so an earlier exact match wins. An unknown type
                        // leaves so null.
                        if (so == null)
                        {
                            if (object_type == "ID")
                            {
                                // Only the identification object gets the file name as well.
                                so = new Relay(object_name, sHandler, index);
                            }
                            else if (object_type == "ANALOGNAMES")
                            {
                                so = new AnalogInputs(object_name, index);
                            }
                            else if (object_type == "EXTIPNAMES")
                            {
                                so = new ExternalInputs(object_name, index);
                            }
                            else if (object_type == "OUTNAMES")
                            {
                                so = new OutputContracts(object_name, index);
                            }
                            else if (object_type == "CONTROLNAMES")
                            {
                                so = new ControlCommands(object_name, index);
                            }
                            else if (object_type == "VINAMES")
                            {
                                so = new VitualInputs(object_name, index);
                            }
                            else if (object_type == "TARGETRESET")
                            {
                                so = new TargetReset(object_name, index);
                            }
                            else if (object_type == "SETGRPNAMES")
                            {
                                so = new SettingGroupNames(object_name, index);
                            }
                            else if (object_type == "SCADA")
                            {
                                so = new Scada(object_name, index);
                            }
                            else if (object_type == "RECORD")
                            {
                                so = new RecordLength(object_name, index);
                            }
                            else if (object_type == "LINE")
                            {
                                so = new Line(object_name, index);
                            }
                            else if (object_type == "COMMENTS")
                            {
                                so = new Comments(object_name, index);
                            }
                            else if (object_type == "DIRELEMENT")
                            {
                                so = new DirectionalElement(object_name, index);
                            }
                            else if (object_type == "SCHEME")
                            {
                                so = new Scheme(object_name, index);
                            }
                            else if (object_type == "BreakerStatus")
                            {
                                so = new BreakerStatus(object_name, value, index);
                            }
                            else if (object_type == "ZCIRCLE")
                            {
                                so = new Zcircle(object_name, index);
                            }
                            else if (object_type == "87N")
                            {
                                so = new D87N(object_name, object_type, index);
                            }
                            else if (object_type == "59N")
                            {
                                so = new D59N(object_name, object_type, index);
                            }
                            else if (object_type.Contains("TOEWS"))
                            {
                                so = new TOEWS(object_name, object_type, index);
                            }
                            else if (object_type == "60")
                            {
                                so = new D60(object_name, value, index);
                            }
                            else if (object_type == "24")
                            {
                                so = new D24(object_name, value, index);
                            }
                            else if (object_type == "49")
                            {
                                so = new D49(object_name, value, index);
                            }
                            else if (object_type == "87")
                            {
                                so = new D87(object_name, index);
                            }
                            else if (object_type == "27")
                            {
                                so = new D27(object_name, value, index);
                            }
                            else if (object_type == "THD Alarm")
                            {
                                so = new THD(object_name, value, index);
                            }
                            else if (object_type == "Through Fault Monitor")
                            {
                                so = new THRUFLT(object_name, value, index);
                            }
                            else if (object_type.StartsWith("PROLOGIC"))
                            {
                                so = new ProLogic(object_name, value, index);
                            }
                            else if (object_type.StartsWith("GROUPLOGIC"))
                            {
                                so = new GroupLogic(object_name, value, index);
                            }
                            else if (object_type == "81")
                            {
                                so = new D81(object_name, object_type, index);
                            }
                            else if (object_type == "59G")
                            {
                                so = new D59G(object_name, object_type, index);
                            }
                            else if (object_type == "67")
                            {
                                so = new D67(object_name, object_type, index);
                            }
                            else if (object_type == "67N")
                            {
                                so = new D67N(object_name, object_type, index);
                            }
                            else if (object_type == "21N")
                            {
                                so = new D21N(object_name, object_type, index);
                            }
                            else if (object_type == "50BF")
                            {
                                so = new D50BF(object_name, value, index);
                            }
                            else if (object_type == "50/51/67")
                            {
                                so = new D505167(object_name, value, index);

                            }
                            else if (object_type == "50N/51N/67")
                            {
                                so = new D50N51N67(object_name, value, index);

                            }
                            else if (object_type == "46-50/46-51/67")
                            {
                                so = new D4650_4651_67(object_name, value, index);
                            }
                            else if (object_type == "50G/51G/67")
                            {
                                so = new D50G51G67(object_name, value, index);

                            }
                            else if (object_type == "50G/51G")
                            {
                                so = new D50N51N(object_name, value, index);

                            }
                            else if (object_type == "59")
                            {
                                so = new D59(object_name, value, index);

                            }
                            else if (object_type == "21P")
                            {
                                so = new D21P(object_name, value, index);

                            }
                            else if (object_type == "68")
                            {
                                so = new D68(object_name, object_type, index);
                            }
                            else if (object_type == "SystemParameters")
                            {
                                so = new SystemParameters(object_name, value, index);
                            }
                            else if (object_type == "Output_Matrix")
                            {
                                so = new OutputMatrix(object_name, index);
                            }                            
                            else if (object_type == "DNP_POINT_MAP")
                            {
                                so = new DNPPoint(object_name);
                            }
                            else if (object_type == "CLASS_")
                            {
                                so = new DNPClass(object_name);
                            }
                            else if (object_type == "Weak Infeed")
                            {
                                so = new WeakInfeed(object_name, value, index);
                            }
                            else if (object_type == "SOTF")
                            {
                                so = new SOTF(object_name, value, index);
                            }
                            else if (object_type == "Sync Check")
                            {
                                so = new SyncCheck(object_name, value, index);
                            }
                            else if (object_type == "46BC")
                            {
                                so = new D46BC(object_name, value, index);
                            }
                            else if (object_type == "60CTS")
                            {
                                so = new D60CTS(object_name, value, index);
                            }
                            else if (object_type == "50LS")
                            {
                                so = new D50LS(object_name, value, index);
                            }
                            else if (object_type == "79")
                            {
                                so = new D79(object_name, value, index);
                            }
                            else if (object_type == "DNP_DEADBAND")
                            {
                                so = new DNPDeadband(object_name, 1);
                            }
                            else if (object_type == "DNP_SCALE")
                            {
                                so = new DNPScale(object_name, 1);
                            }
                            

                            // Adds the new object only when the group has none with the same
                            // GetName, so a group never holds two objects with one name.
                            if (so != null && pv_group != null)
                            {
                                var existingitem = pv_group.vSettingObject.Where(s => s.GetName() == so.GetName()).FirstOrDefault();
                                if (existingitem == null)
                                {
                                    pv_group.vSettingObject.Add(so);
                                }
                            }
                            // Advances even when no constructor matched, so an unknown header
                            // still uses up a position number in the current group.
                            index++;
                        }
                    }
                    else if (so != null)
                    {
                        // Splits into at most two parts, so a value that itself contains '=' stays
                        // whole: "A=B=C" gives key "A" and value "B=C". A line with no '=' gives
                        // one part and is skipped.
                        String[] lineChange = line.Split(new[] { '=' }, 2);
                        if (lineChange.Count() > 1)
                        {
                            key = lineChange[0].Trim();
                            setting_value = lineChange[1].Trim();
                            // Objects named after a protection label, or with the "PL " or "GL "
                            // prefix, also get the current header text, so one object built from
                            // many headers knows which header each line belongs to.
                            if (so.GetName() == "59N" || so.GetName() == "87N" ||
                                 so.GetName() == "60" || so.GetName() == "24" ||
                                 so.GetName() == "27" || so.GetName() == "49" ||
                                 so.GetName().StartsWith("PL ") ||
                                 so.GetName() == "81" || so.GetName() == "59G" || so.GetName() == "67" ||
                                 so.GetName() == "67N" || so.GetName() == "21N"
                                 || so.GetName() == "50BF" || so.GetName() == "50/51/67" || so.GetName() == "50N/51N/67" || so.GetName() == "50G/51G/67" || so.GetName() == "50G/51G" || so.GetName() == "46-50/46-51/67" || so.GetName() == "59"
                                 || so.GetName() == "21P" || so.GetName().StartsWith("GL ")
                                 || so.GetName() == "68" || so.GetName() == "46BC" || so.GetName() == "60CTS" || so.GetName() == "50LS" || so.GetName() == "79" ||
                                 so.GetName() == "Scheme Selector")
                            {
                                so.ParseKVP(section, value, 1);
                            }
                            else if (so.GetName() == "general" && object_type == "SystemParameters" || object_type == "BreakerStatus")
                            {
                                so.ParseKVP(section, value, 1);
                            }
                            else if (so.GetName() == "Output Matrix")
                            {
                                so.ParseKVP(section, outputMatrixVal, 1);

                            }
                            else
                            {
                                // All other objects get only the trimmed line.
                                so.ParseKVP(section, 1);
                            }
                            // Runs after the line has been given to the object, once for each
                            // IO_MODEL key, with the trimmed value after the '='.
                            if (key == "IO_MODEL")
                            {
                                UpdateListData(setting_value);
                            }
                        }
                    }
                    // Reads the next line; the continue is the last statement of the loop body and
                    // changes nothing about how it runs.
                    line = sr.ReadLine();
                    continue;
                }

                // These updates run only after the whole file has been read, so objects built from
                // any section, wherever it appears in the file, are present when values are copied
                // between them. They run in this order on each successful call.
                Update21NWithTiltAndLoadImpedanceFrom21P();
                UpdateTargetResetWithControlCommandNames();

                // The 79-to-50BF step runs before the step that adds breaker-status parameters to
                // 79, so 50BF gets 79's phase data as it stands before those additions.
                AddPhaseParameterFrom79To50BF();

                AddParametersFromBreakerStatusTo79();

                AddParametersFromLineToSystemParameters();

                UpdateOutputMatrixAccordingtoRelay();

                // The renaming and unit-conversion steps come after the copying steps above, so
                // they act on objects that already hold the copied values.
                RenameEIPLVIFromList();
                UnitChangeFromSystemParametersToLine();
                AddAnalogInputConfigToAll4000Versions();

                // The two steps that end in "402Files" run last, after every other update.
                RemoveTargetFromPrologicin402Files();

                AddRAndXDefaultValuesTo402Files();
            }
            catch (Exception ex)
            {
                // Logs the same three details as ParseKVP and rethrows, so callers see the failure
                // and the return below is reached only after a full, successful read.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw;

            }
            finally
            {
                // The null-conditional call covers failures before the reader was opened, such as
                // a missing file; otherwise the file handle is released whether parsing succeeds
                // or throws.
                sr?.Dispose();
            }
            // Success is the only way out that returns a value; failures leave as exceptions, so
            // false is never returned.
            return true;
        }
    }
}
