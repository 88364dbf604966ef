/*
 * Reads a bracket-sectioned key=value settings file into named SettingGroup collections of typed
 * setting objects, and can write those groups out as XML. ParseModel reads the file one line at a
 * time. A header line first gets its name normalised, then is mapped to a section name, an object
 * name and a group, and the matching setting object is found or created. Each following key=value
 * line goes to that object's ParseKVP until the next header. An IO_MODEL key calls UpdateListData,
 * which sets channel counts in channelsInfo and pads the channel lists, and a later FormatXml call
 * writes vGroups. The section-name fields, vGroups, channelsInfo and flag_updateList are state
 * shared across these calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuadeVo.Models;
using System.Xml;
using System.Linq;

namespace QuadeVo.Library
{
    public partial class Device : SettingObject
    {

        /// <summary>
        /// Path of the last file ParseModel opened; it is set only after the existence check
        /// passes, and FormatXml writes it as the "file" attribute.
        /// </summary>
        public string sFile = string.Empty;
        public string sDescriptor = string.Empty;
        /// <summary>
        /// Stays empty until a header in SummationChannelsList is seen, then becomes "SUMMATION"
        /// and serves as both section name and group name for those headers.
        /// </summary>
        public string SummationChannelsName = string.Empty;
        /// <summary>
        /// These eight names follow the same rule: each is set to a fixed label the first time a
        /// header from its list appears, and the same loop pass then uses it as section and object
        /// name.
        /// </summary>
        public string Current1Name = string.Empty;
        public string Current2Name = string.Empty;
        public string Current3Name = string.Empty;
        public string Current4Name = string.Empty;
        public string Summation1Name = string.Empty;
        public string Summation2Name = string.Empty;
        public string Summation3Name = string.Empty;
        public string Summation4Name = string.Empty;

        /// <summary>
        /// The private section names below are assigned before the branch that reads them, in the
        /// same header pass. So whenever a branch uses one of them, it already holds its fixed
        /// label rather than the empty default.
        /// </summary>
        string D50LSsectionName = string.Empty;
        string MainVoltagesectionName = string.Empty;
        string AuxVoltagesectionName = string.Empty;
        string PowerChannelSectionName = string.Empty;
        /// <summary>
        /// The targets for the DEADBAND and SCALE header renames; the dispatch in ParseModel
        /// compares against the same literal text.
        /// </summary>
        string DNPDeadbandSectionName = "DNP_DEADBAND";
        string DNPScaleSectionName = "DNP_SCALE";


        string D27SectionName = string.Empty;
        string D59OverVoltageSectionName = string.Empty;
        string SystemParameterSectionName = string.Empty;
        /// <summary>
        /// Maps group name to group. ParseModel replaces it with a new dictionary on each call, and
        /// FormatXml writes one element per entry.
        /// </summary>
        public Dictionary<string, SettingGroup> vGroups = new Dictionary<string, SettingGroup>();

        /// <summary>
        /// Once true, UpdateListData returns without changing anything. ParseModel never sets it
        /// back to false, so list padding runs at most once per Device unless a caller resets it.
        /// </summary>
        public bool flag_updateList;

        /// <summary>
        /// The shared group for protection, logic, voltage, current and summation sections, so
        /// those headers all land in a single group.
        /// </summary>
        public const string SettingInfoGroupName = "SettingInfoGroup1";
        public const string ProtectionFunctionName = "ProtectionFunctions";


        /// <summary>
        /// Passes an empty name and 1 to the base class, then runs the four setup calls in this
        /// order before any file is parsed.
        /// </summary>
        public Device() : base("", 1)
        {
            SetAliesName();
            SetModuleName();
            SetPriority();
            SetAlam();
        }

        /// <summary>
        /// Runs removeAll when the object is finalised.
        /// </summary>
        ~Device()
        {
            removeAll();
        }

        public void removeAll()
        {
        }
        /// <summary>
        /// Hands the whole line to the base class two-argument parser first, then splits on '='. A
        /// line with no '=' leaves the full trimmed text as the key.
        /// </summary>
        public void ParseKVP(string kvp)
        {
            try
            {

                base.ParseKVP(kvp, 1);
                var words = kvp.Split('=');
                var sKey = words[0].Trim();
                if (words.Count() > 1) { string sValue = words[1].Trim(); }

            }
            catch (Exception e)
            {
                // Exceptions are printed to the console and then rethrown with a bare throw, so
                // the caller still sees the original stack trace.
                Console.Write(
                       $"{e.Message} {e.InnerException} {e.StackTrace}"
                   );
                throw;

            }
        }
        /// <summary>
        /// Returns true on success and reports every failure by throwing, including a missing file,
        /// rather than returning false.
        /// </summary>
        public bool ParseModel(string file_path)
        {

            // Ordinal passed to each new setting object. It resets to 0 whenever a group is
            // created and goes up after each header that found no existing object. For example,
            // the first identification header creates the Identification group, builds its object
            // with count 0, and leaves count at 1.
            int count = 0;
            string currLine, sKey, sValue;
            string sLast = string.Empty;
            string sSectionTemp = string.Empty;
            string sOuputMatrix = string.Empty, sObject = string.Empty;
            // The lists, groups and lookup data below start fresh for this file. channelsInfo is
            // rebuilt through SetChannelsInfo before UpdateListData reads its NUM_ keys.
            vAnalogInputs = new List<ISettingObject>();
            vFrequency = new List<ISettingObject>();
            vEI = new List<ISettingObject>();
            vPF = new List<ISettingObject>();
            vVI = new List<ISettingObject>();
            vPLogic = new List<ISettingObject>();
            vOutput = new List<ISettingObject>();
            vControlCommands = new List<ISettingObject>();
            vGroups = new Dictionary<string, SettingGroup>();
            channelsInfo = new LookUpData("Channels Lookup");
            SetChannelsInfo();
            SerialNo = "";
            FileType = "";

            try
            {
                // A missing file raises a plain Exception, which the outer catch logs and
                // rethrows.
                if (!File.Exists(file_path))
                {
                    throw new Exception("Unable to find output file: \n" + file_path);
                }
                sFile = file_path;

                // Only the file name, without its directory, is passed to the Relay object built
                // for the ID section.
                var fileName = Path.GetFileName(file_path);
                using StreamReader readfile = new StreamReader(file_path);
                string myLine = readfile.ReadLine();
                // A placeholder that belongs to no group. Any key=value lines that appear before
                // the first header are parsed into it and then dropped.
                ISettingObject oCurrentObject = new SettingObject("", 1);

                while (myLine != null)
                {
                    // Reset on every line; only a header line can assign a group, and data lines
                    // never use it.
                    SettingGroup oGroup = null;

                    // The trimmed text is used for the blank-line test and for ParseKVP. The
                    // header test below looks at the untrimmed line, so a bracketed line with
                    // surrounding spaces is handled as a data line.
                    currLine = myLine.Trim();
                    if (String.IsNullOrEmpty(currLine))
                    {
                        // The next line must be read before continue, otherwise the loop would
                        // spin forever on the same blank line.
                        myLine = readfile.ReadLine();
                        continue;
                    }

                    if (myLine.StartsWith("[") && myLine.EndsWith("]"))
                    {
                        // Cleared so the lookup and creation below decide the target. If neither
                        // produces an object, the data lines that follow are skipped until the
                        // next header.
                        oCurrentObject = null;
                        // Brackets are replaced with spaces and then trimmed away, so "[D27BUS]"
                        // becomes "D27BUS" before the rename switch.
                        sLast = myLine.Replace('[', ' ');
                        sLast = sLast.Replace(']', ' ');
                        sLast = sLast.Trim();

                        // Renames alternate header names onto the names the later lists and
                        // branches recognise. Several headers can collapse onto one name:
                        // OUTTYPES, OUTTIMERS and OUTRESET all become OUTNAMES, so they resolve to
                        // the same section.
                        switch (sLast)
                        {
                            case "CLASS_NONE_MAP":
                                // After this rename the header has a digit after the prefix, so
                                // the split below yields section "CLASS_" and object "0_MAP",
                                // unless saClassAlias renames the section. That section is the one
                                // the DNPClass branch tests for.
                                sLast = "CLASS_0_MAP";
                                break;

                            case "OUTTYPES" or "OUTTIMERS" or "OUTRESET":
                                sLast = "OUTNAMES";
                                break;

                            case "TREND" or "THERM":
                                sLast = "RECORD";
                                break;

                            case "D27BUS":
                                sLast = "D27_V2";
                                break;
                            case "D27LINE":
                                sLast = "D27_V1";
                                break;
                            case "D59MAIN":
                                sLast = "D59_1_MAIN";
                                break;
                            case "D59AUX":
                                sLast = "D59_1_AUX";
                                break;
                            case "D59LINE2":
                                sLast = "D59_2_V1";
                                break;
                            case "D59BUS2":
                                sLast = "D59_2_V2";
                                break;
                            case "DEADBAND":
                                sLast = DNPDeadbandSectionName;
                                break;
                            case "SCALE":
                                sLast = DNPScaleSectionName;
                                break;
                            case "D50LOWSET1":
                                sLast = "D50LS_I1";
                                break;
                            case "D50LOWSET2":
                                sLast = "D50LS_I2";
                                break;
                        }
                        // These membership tests run after the switch, so they see the renamed
                        // forms, such as "D27_V2" rather than "D27BUS".
                        if (D27List.Contains(sLast))
                        {
                            D27SectionName = "27";
                        }
                        if (D59OverVoltageList.Contains(sLast))
                        {
                            D59OverVoltageSectionName = "59";
                        }
                        if (D50LSList.Contains(sLast))
                        {
                            D50LSsectionName = "50LS";
                        }
                        if (MainVoltageList.Contains(sLast))
                        {
                            MainVoltagesectionName = "Main Voltage";
                        }
                        if (AuxVoltageList.Contains(sLast))
                        {
                            AuxVoltagesectionName = "Aux Voltage";
                        }
                        if (PowerChannelsGroupList.Contains(sLast))
                        {
                            PowerChannelSectionName = "PowerChannels";
                        }
                        // These renames come after the list tests, so they only change what the
                        // later splitting and dispatch see. "68" starts with a digit, so it is not
                        // split by the digit rule below.
                        if (sLast == "D68")
                        {
                            sLast = "68";
                        }
                        if (sLast == "D60")
                        {
                            sLast = "60";
                        }
                        if (sLast == "DEADLINE")
                        {
                            sLast = "SOTF";
                        }
                        if (sLast == "D252759")
                        {
                            sLast = "Sync Check";
                        }
                        if (SystemParametersList.Contains(sLast))
                        {
                            SystemParameterSectionName = "SystemParameters";
                        }
                        if (SummationChannelsList.Contains(sLast))
                        {
                            SummationChannelsName = "SUMMATION";
                        }
                        if (Current1List.Contains(sLast))
                        {
                            Current1Name = "Current 1";
                        }
                        if (Current2List.Contains(sLast))
                        {
                            Current2Name = "Current 2";
                        }
                        if (Current3List.Contains(sLast))
                        {
                            Current3Name = "Current 3";
                        }
                        if (Current4List.Contains(sLast))
                        {
                            Current4Name = "Current 4";
                        }
                        if (Summation1List.Contains(sLast))
                        {
                            Summation1Name = "Summation 1";
                        }
                        if (Summation2List.Contains(sLast))
                        {
                            Summation2Name = "Summation 2";
                        }
                        if (Summation3List.Contains(sLast))
                        {
                            Summation3Name = "Summation 3";
                        }
                        if (Summation4List.Contains(sLast))
                        {
                            Summation4Name = "Summation 4";
                        }
                        // The header as it appeared is kept in sOuputMatrix so the output matrix
                        // parser can tell which matrix a key belongs to. sLast then becomes the
                        // shared name "Output_Matrix".
                        if (outputMatrixList.Contains(sLast))
                        {
                            sOuputMatrix = sLast;
                            sLast = "Output_Matrix";
                        }
                        // Finds the index of the first numeric character, or -1 if there is none.
                        // char.IsNumber also accepts non-ASCII numeric characters. For "XYZ12" the
                        // result is 3.
                        int nIndex = -1;
                        for (int i = 0, ie = sLast.Length; i < ie; i++)
                        {
                            if (char.IsNumber(sLast[i]))
                            {
                                nIndex = i;
                                break;
                            }
                        }
                        // Headers with a digit after at least one leading character are split into
                        // a section prefix and an object suffix. The exclusion list mirrors the
                        // branches below: without it, a name such as "D27_V2" would be split at
                        // index 1 instead of reaching its own branch. A value of -1 (no digit) or
                        // 0 (leading digit) also skips the split.
                        if (nIndex > 0 && !protectionFunctionList.Contains(sLast)
                                && !D27List.Contains(sLast)
                                && !ProLogicList.Contains(sLast)
                                && !GroupLogicList.Contains(sLast)
                                && !D59OverVoltageList.Contains(sLast)
                                && !SystemParametersList.Contains(sLast)
                                && !D50LSList.Contains(sLast)
                                && !MainVoltageList.Contains(sLast)
                                && !AuxVoltageList.Contains(sLast)
                                && !PowerChannelsGroupList.Contains(sLast)
                                && !SummationChannelsList.Contains(sLast)
                                && !Current1List.Contains(sLast)
                                && !Current2List.Contains(sLast)
                                && !Current3List.Contains(sLast)
                                && !Current4List.Contains(sLast)
                                && !Summation1List.Contains(sLast)
                                && !Summation2List.Contains(sLast)
                                && !Summation3List.Contains(sLast)
                                && !Summation4List.Contains(sLast))
                        {
                            // When the header contains '-', the text between the first and second
                            // dash must be an integer. Otherwise int.Parse throws and the whole
                            // parse fails through the outer catch.
                            var part = sLast.Split('-');
                            if (part.Count() > 1)
                            {
                                var id = int.Parse(part[1].Trim());

                            }
                            // For "XYZ12" this gives section "XYZ" and object "12". For "XYZ1-2"
                            // it gives section "XYZ" and object "1-2".
                            sSectionTemp = sLast.Substring(0, nIndex);
                            sObject = sLast.Substring(nIndex);

                        }
                        else if (idList.Contains(sLast))
                        {
                            sSectionTemp = sLast;
                            sObject = sLast;
                            string groupName = "Identification";
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (SystemParametersList.Contains(sLast))
                        {
                            sSectionTemp = SystemParameterSectionName;
                            sObject = "general";
                            string groupName = SystemParameterSectionName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (PowerChannelsGroupList.Contains(sLast))
                        {
                            sSectionTemp = PowerChannelSectionName;
                            sObject = "general";
                            string groupName = PowerChannelSectionName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (settingInfoGroupList.Contains(sLast) || protectionFunctionList.Contains(sLast) || ProLogicList.Contains(sLast) || GroupLogicList.Contains(sLast))
                        {
                            sSectionTemp = sLast;
                            sObject = sLast;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (D27List.Contains(sLast))
                        {
                            sSectionTemp = D27SectionName;
                            sObject = D27SectionName;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (D59OverVoltageList.Contains(sLast))
                        {
                            sSectionTemp = D59OverVoltageSectionName;
                            sObject = D59OverVoltageSectionName;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (D50LSList.Contains(sLast))
                        {
                            sSectionTemp = D50LSsectionName;
                            sObject = D50LSsectionName;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (MainVoltageList.Contains(sLast))
                        {
                            sSectionTemp = MainVoltagesectionName;
                            sObject = MainVoltagesectionName;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (AuxVoltageList.Contains(sLast))
                        {
                            sSectionTemp = AuxVoltagesectionName;
                            sObject = AuxVoltagesectionName;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }

                        else if (SummationChannelsList.Contains(sLast))
                        {
                            sSectionTemp = SummationChannelsName;
                            sObject = "general";
                            string groupName = SummationChannelsName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (Current1List.Contains(sLast))
                        {
                            sSectionTemp = Current1Name;
                            sObject = Current1Name;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (Current2List.Contains(sLast))
                        {
                            sSectionTemp = Current2Name;
                            sObject = Current2Name;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (Current3List.Contains(sLast))
                        {
                            sSectionTemp = Current3Name;
                            sObject = Current3Name;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (Current4List.Contains(sLast))
                        {
                            sSectionTemp = Current4Name;
                            sObject = Current4Name;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (Summation1List.Contains(sLast))
                        {
                            sSectionTemp = Summation1Name;
                            sObject = Summation1Name;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (Summation2List.Contains(sLast))
                        {
                            sSectionTemp = Summation2Name;
                            sObject = Summation2Name;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (Summation3List.Contains(sLast))
                        {
                            sSectionTemp = Summation3Name;
                            sObject = Summation3Name;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else if (Summation4List.Contains(sLast))
                        {
                            sSectionTemp = Summation4Name;
                            sObject = Summation4Name;
                            string groupName = SettingInfoGroupName;
                            SettingGroup oGrp = vGroups.ContainsKey(groupName) ? vGroups[groupName] : null;
                            if (oGrp == null)
                            {
                                oGrp = new SettingGroup(groupName);
                                vGroups.Add(groupName, oGrp);
                                count = 0;
                            }
                            oGroup = oGrp;
                        }
                        else
                        {
                            // Any other header is its own section with object name "general"; its
                            // group is resolved by section name below.
                            sSectionTemp = sLast;
                            sObject = "general";
                        }

                        // The section name may be replaced through saClassAlias. This happens
                        // before the group lookup and the type dispatch, so both see the aliased
                        // name.
                        if (saClassAlias.Property.ContainsKey(sSectionTemp))
                        {
                            sSectionTemp = saClassAlias.Property[sSectionTemp].ToString();
                        }

                        // Runs only when no branch above chose a group. A group is created only if
                        // the section is listed in ImplementedGroupList. Otherwise oGroup stays
                        // null, and any object built below is parsed into but stored in no group.
                        if (oGroup == null)
                        {
                            oGroup = vGroups.ContainsKey(sSectionTemp) ? vGroups[sSectionTemp] : null;
                            if (oGroup == null)
                            {
                                if (ImplementedGroupList.Contains(sSectionTemp))
                                {
                                    oGroup = new SettingGroup(sSectionTemp);
                                    vGroups.Add(sSectionTemp, oGroup);
                                    count = 0;
                                }
                            }
                        }
                        // The object name is aliased through saAlias before the lookup, so the
                        // lookup and the constructors below receive the aliased name.
                        sObject = saAlias.Property.ContainsKey(sObject) ? saAlias.Property[sObject].ToString() : sObject;
                        if (oGroup?.vSettingObject?.Count  > 0)
                        {
                           
                            // Reuses an existing object with the same name, which is how several
                            // headers mapped to one object share it. FirstOrDefault gives null
                            // when there is none.
                            oCurrentObject = oGroup.vSettingObject.Where(s => s.GetName() == sObject).FirstOrDefault();
                        }

                        // A new object is built only when none was found. The type is chosen from
                        // the final section name, and if nothing matches, the object stays null
                        // and the section's data lines are ignored.
                        if (oCurrentObject == null)
                        {

                            if (sSectionTemp == "ID")
                            {
                                oCurrentObject = new Relay(sObject, fileName, count);
                            }
                            else if (sSectionTemp == "ANALOGNAMES")
                            {
                                oCurrentObject = new AnalogInputs(sObject, count);
                            }
                            else if (sSectionTemp == PowerChannelSectionName)
                            {
                                oCurrentObject = new PowerChannels(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "EXTIPNAMES")
                            {
                                oCurrentObject = new ExternalInputs(sObject, count);
                            }
                            else if (sSectionTemp == "OUTNAMES")
                            {
                                oCurrentObject = new OutputContracts(sObject, count);
                            }
                            else if (sSectionTemp == "CONTROLNAMES")
                            {
                                oCurrentObject = new ControlCommands(sObject, count);
                            }
                            else if (sSectionTemp == "VINAMES")
                            {
                                oCurrentObject = new VitualInputs(sObject, count);
                            }
                            else if (sSectionTemp == "SETGRPNAMES")
                            {
                                oCurrentObject = new SettingGroupNames(sObject, count);
                            }
                            else if (sSectionTemp == "SCADA")
                            {
                                oCurrentObject = new Scada(sObject, count);
                            }
                            else if (sSectionTemp == "RECORD")
                            {
                                oCurrentObject = new RecordLength(sObject, count);
                            }
                            else if (sSectionTemp == "LINE")
                            {
                                oCurrentObject = new Line(sObject, count);
                            }
                             else if (sSectionTemp == "COMMENTS")
                            {
                                oCurrentObject = new Comments(sObject, count);
                            }
                            else if (sSectionTemp == "DIRELEMENT")
                            {
                                oCurrentObject = new DirectionalElement(sObject, count);
                            }
                            else if (sSectionTemp == "27")
                            {
                                oCurrentObject = new D27(sObject, sLast, count);
                            }
                            else if (sSectionTemp.StartsWith("PROLOGIC"))
                            {
                                oCurrentObject = new ProLogic(sObject, sLast, count);
                            }
                            else if (sSectionTemp.StartsWith("GROUPLOGIC"))
                            {
                                oCurrentObject = new GroupLogic(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "59")
                            {
                                oCurrentObject = new D59(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "SystemParameters")
                            {
                                oCurrentObject = new SystemParameters(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Output_Matrix")
                            {
                                oCurrentObject = new OutputMatrix(sObject, count);
                            }
                            else if (sSectionTemp == "DNP_POINT_MAP")
                            {
                                oCurrentObject = new DNPPoint(sObject);
                            }
                            else if (sSectionTemp == "CLASS_")
                            {
                                oCurrentObject = new DNPClass(sObject);
                            }
                            else if (sSectionTemp == "50LS")
                            {
                                oCurrentObject = new D50LS(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Main Voltage")
                            {
                                oCurrentObject = new MainVoltage(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Aux Voltage")
                            {
                                oCurrentObject = new AuxVoltage(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "SUMMATION")
                            {
                                oCurrentObject = new SummationChannels(sObject, count);
                            }
                            else if (sSectionTemp == "Current 1")
                            {
                                oCurrentObject = new Current1(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Current 2")
                            {
                                oCurrentObject = new Current2(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Current 3")
                            {
                                oCurrentObject = new Current3(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Current 4")
                            {
                                oCurrentObject = new Current4(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Summation 1")
                            {
                                oCurrentObject = new Summation1(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Summation 2")
                            {
                                oCurrentObject = new Summation2(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Summation 3")
                            {
                                oCurrentObject = new Summation3(sObject, sLast, count);
                            }
                            else if (sSectionTemp == "Summation 4")
                            {
                                oCurrentObject = new Summation4(sObject, sLast, count);
                            }
                            else if(sSectionTemp == "DNP_DEADBAND")
                            {
                                oCurrentObject = new DNPDeadband(sObject, 1);
                            }
                            else if(sSectionTemp == "DNP_SCALE")
                            {
                                oCurrentObject = new DNPScale(sObject, 1);
                            }

                            // An object is stored only when a group exists. The lookup above
                            // searched by sObject, while this guard checks the name the
                            // constructor actually gave the object, so a name mismatch cannot add
                            // a duplicate.
                            if (oCurrentObject != null && oGroup != null)
                            {

                                if (oGroup.vSettingObject.Where(s => s.GetName() == oCurrentObject.GetName()).FirstOrDefault() == null)
                                {
                                    oGroup.vSettingObject.Add(oCurrentObject);
                                }
                            }
                             
                            // Goes up even when no type matched, so unrecognised headers still
                            // advance the ordinal for later objects in the same group.
                            count++;
                        }

                    }
                    else if (oCurrentObject != null)
                    {
                        // Splits into at most two parts, so values may contain '='. For example,
                        // "A=B=C" gives key "A" and value "B=C".
                        var words = myLine.Split(new char[] { '=' }, 2);

                        // Data lines without '=' are skipped.
                        if (words.Count() > 1)
                        {
                            sKey = words[0].Trim().ToString();
                            sValue = words[1].Trim().ToString();
                            // Objects that merge several headers receive sLast, the header
                            // currently being read, so they can tell which original section a key
                            // belongs to. This applies to the "PL " and "GL " prefixed logic
                            // objects as well as the fixed names listed.
                            if (oCurrentObject.GetName() == "59N" || oCurrentObject.GetName() == "27" || oCurrentObject.GetName().StartsWith("PL ") || oCurrentObject.GetName() == "59"
                                || oCurrentObject.GetName().StartsWith("GL ") || oCurrentObject.GetName() == "50LS" || oCurrentObject.GetName() == "Scheme Selector"
                                 || oCurrentObject.GetName() == "Main Voltage" || oCurrentObject.GetName() == "Current 1" || oCurrentObject.GetName() == "Current 2" || oCurrentObject.GetName() == "Current 3"
                                 || oCurrentObject.GetName() == "Current 4" || oCurrentObject.GetName() == "Summation 1" || oCurrentObject.GetName() == "Summation 2" || oCurrentObject.GetName() == "Summation 3"
                                 || oCurrentObject.GetName() == "Summation 4" || oCurrentObject.GetName() == "Main Voltage" || oCurrentObject.GetName() == "Aux Voltage")
                            {
                                oCurrentObject.ParseKVP(currLine, sLast, 1);
                            }
                            else if ((oCurrentObject.GetName() == "general" && sSectionTemp == "SystemParameters") || sSectionTemp == "PowerChannels" || sSectionTemp=="SUMMATION")
                            {
                                oCurrentObject.ParseKVP(currLine, sLast, 1);
                            }
                            else if (oCurrentObject.GetName() == "Output Matrix")
                            {
                                // Receives the header name saved before it was replaced by
                                // "Output_Matrix".
                                oCurrentObject.ParseKVP(currLine, sOuputMatrix, 1);
                            }
                            else
                            {
                                oCurrentObject.ParseKVP(currLine, 1);
                            }

                            // The IO_MODEL key is handled after the line has already been given to
                            // the current object's parser.
                            if (sKey == "IO_MODEL")
                            {
                                UpdateListData(sValue);
                            }
                        }

                    }
                    myLine = readfile.ReadLine();

                }
            }
            catch (Exception e)
            {
                // The using declaration closes the reader as the exception leaves the try block,
                // and the exception is logged and rethrown.
                Console.Write(
                        $"{e.Message} {e.InnerException} {e.StackTrace}"
                    );
                throw;

            }
            return true;
        }
        /// <summary>
        /// Sets the input and output counts for a known IO model, then pads each channel list with
        /// numbered placeholder objects up to the counts in channelsInfo. Because of
        /// flag_updateList, this runs only once.
        /// </summary>
        void UpdateListData(string str)
        {
            int iType = 0;
            // If the value is not an integer, the model switch is skipped, but the padding below
            // still uses whatever counts channelsInfo already holds.
            var parse_success = int.TryParse(str, out iType);


            if (!flag_updateList)
            {
                if (parse_success)
                {
                    switch (iType)
                    {
                        // Model 1 sets 9 external inputs and 14 outputs, and model 2 sets 20 and
                        // 21. Any other number leaves the counts from SetChannelsInfo unchanged.
                        case 1:
                            channelsInfo.Property["NUM_EI"] = 9;
                            channelsInfo.Property["NUM_OUTPUT"] = 14;
                            break;

                        case 2:
                            channelsInfo.Property["NUM_EI"] = 20;
                            channelsInfo.Property["NUM_OUTPUT"] = 21;
                            break;
                    }

                }

                int iCount = 0;
                if (int.TryParse(channelsInfo.Property["NUM_AI"].ToString(), out iCount))
                {
                    // Lists are only grown, never trimmed. With NUM_EI at 9 and an empty vEI, the
                    // loop below adds "External Input 1" through "External Input 9", and a list
                    // already at or above the count is left alone.
                    while (vAnalogInputs.Count < iCount)
                    {
                        vAnalogInputs.Add(new SettingObject($"Analog Input {vAnalogInputs.Count + 1}", 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_EI"].ToString(), out iCount))
                {
                    while (vEI.Count < iCount)
                    {
                        vEI.Add(new SettingObject($"External Input {vEI.Count + 1}", 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_VI"].ToString(), out iCount))
                {
                    while (vVI.Count < iCount)
                    {
                        vVI.Add(new SettingObject($"Virtual Input {vVI.Count + 1}", 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_ProFunc"].ToString(), out iCount))
                {
                    while (vPF.Count < iCount)
                    {
                        vPF.Add(new SettingObject($"Protection Function {vPF.Count + 1}", 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_OUTPUT"].ToString(), out iCount))
                {
                    while (vOutput.Count < iCount)
                    {
                        vOutput.Add(new SettingObject($"Output Contact {vOutput.Count + 1}", 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_PROLOGIC"].ToString(), out iCount))
                {
                    while (vPLogic.Count < iCount)
                    {
                        vPLogic.Add(new SettingObject($"ProLogic {vPLogic.Count + 1}", 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_GROUPLOGIC"].ToString(), out iCount))
                {
                    while (vGLogic.Count < iCount)
                    {
                        vGLogic.Add(new SettingObject($"GroupLogic {vGLogic.Count + 1}", 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_ControlNames"].ToString(), out iCount))
                {
                    while (vControlCommands.Count < iCount)
                    {
                        vControlCommands.Add(new SettingObject($"SPC {vControlCommands.Count + 1}", 1));
                    }
                }

                // Set only after all padding has finished, so an exception on the way leaves the
                // flag false and a later IO_MODEL line can try again.
                flag_updateList = true;
            }


        }
        /// <summary>
        /// Writes the source path and the number of groups onto the given element, then appends one
        /// "group" child per group, each filled in by that group's own FormatXml.
        /// </summary>
        public void FormatXml(XmlElement parent_node)
        {
            try
            {
                // New elements must come from the parent's owning document, or AppendChild would
                // reject them.
                var xmlDocument = parent_node.OwnerDocument;
                parent_node.SetAttribute("file", sFile);
                parent_node.SetAttribute("count", Convert.ToString(vGroups.Count));
                foreach (var key in vGroups.Keys)
                {
                    var group = vGroups[key];
                    var xmlGroup = xmlDocument.CreateElement("group");
                    // Each group element is filled in before it is attached to the parent.
                    group.FormatXml(xmlGroup);
                    parent_node.AppendChild(xmlGroup);
                }
            }
            catch (Exception e)
            {
                // XML errors are logged to the console and rethrown to the caller.
                Console.Write(
                        $"{e.Message} {e.InnerException} {e.StackTrace}"
                    );
                throw;

            }

        }


    }

}
