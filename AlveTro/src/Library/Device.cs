/*
 * Reads a settings text file made of [header] sections and key=value lines into named setting
 * groups, then writes those groups out as XML. The constructor fills the shared lookup tables:
 * display names, module labels, priorities and alarm contacts. Each filler returns early when its
 * table already has entries, so only the first Device fills them. ParseModel reads the file one
 * line at a time. A header line is renamed and matched against the static name lists, which pick a
 * group in vGroups, a display name and a concrete setting-object type; each key=value line below
 * it goes to that object's ParseKVP, and an IO_MODEL key also calls UpdateListData to size the
 * static channel lists. After the last line, a fixed chain of passes keyed on the static FileType
 * and FileVersion copies, moves, renames and renumbers parameters between objects, and FormatXml
 * then writes vGroups out, so it only has content after ParseModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using AlveTro.Models;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    //DEVICE CLASS Overriden from SettingObject

    /// <summary>
    /// Hold structure data in a .tpr file. Extended from SettingObject class.
    /// </summary>
    public class Device : SettingObject
    {
        #region Variables

        /// <summary>
        /// Static, so shared by every Device instance. ParseModel sets it back to an empty string
        /// at the start of each parse.
        /// </summary>
        public static string SerialNo { get; set; } = string.Empty;

        /// <summary>
        /// Static file-type code shared by all instances. UpdateListData and the post-parse passes
        /// compare it with "4000" or "4500" and do nothing for any other value. ParseModel sets it
        /// to empty before reading, so those branches only act when it is assigned again while the
        /// file is being read.
        /// </summary>
        public static string FileType { get; set; } = string.Empty;

        /// <summary>
        /// Static version string that AddInputTypeToSystemParamThroughFaultD5051D49D67D67N compares
        /// exactly with "603" and "604". Unlike FileType, ParseModel does not clear it, so a value
        /// from an earlier parse stays in place until something assigns it again.
        /// </summary>
        public static string FileVersion { get; set; } = string.Empty;
        public static int iBaseFrequency = 0;
        public static string ChannelGroup { get; set; } = string.Empty;
        /// <summary>
        /// Per-instance guard for UpdateListData. It is set to true at the end of the first call
        /// and this class never sets it back, so on a given Device only the first IO_MODEL value
        /// ever read has an effect, across all later calls to ParseModel.
        /// </summary>
        public bool flag_updateList;

        #region tprFormat
        /// <summary>
        /// Module table filled by SetModuleName, keyed by numeric code strings with display labels
        /// as values; like the next lookups it is static and shared by every instance.
        /// </summary>
        public static LookUpData saModule = new LookUpData("Module Lookup");
        /// <summary>
        /// Section-name rename table. ParseModel replaces a resolved section name with its entry
        /// here when one exists; this class never adds entries, so it only has an effect if other
        /// code fills it.
        /// </summary>
        public static LookUpData saClassAlias = new LookUpData("ClassId Lookup");
        /// <summary>
        /// Main display-name table, filled once by SetAliesName. ParseModel passes each resolved
        /// object name through it: "ID" becomes "Relay" and "PROLOGIC3" becomes "PL 3". The
        /// post-parse passes then find objects by those display names, so changing a value here
        /// changes which objects they find.
        /// </summary>
        public static LookUpData saAlias = new LookUpData("Object Class Lookup");
        /// <summary>
        /// Priority labels keyed "0" to "3", filled by SetPriority.
        /// </summary>
        public static LookUpData saPriority = new LookUpData("Priority Lookup");
        /// <summary>
        /// Alarm-contact labels keyed "0" to "6", filled by SetAlam.
        /// </summary>
        public static LookUpData saAlam = new LookUpData("Alam Lookup");
        /// <summary>
        /// Channel counts keyed NUM_*. ParseModel replaces it with a new empty table on every parse
        /// and refills the defaults through SetChannelsInfo. UpdateChannelInfo overrides some
        /// counts by version, and UpdateListData overrides NUM_EI and NUM_OUTPUT from IO_MODEL and
        /// reads all counts to pad the static lists.
        /// </summary>
        public static LookUpData channelsInfo = new LookUpData("Channels Lookup");

        /// <summary>
        /// Header names routed to the shared "Identification" group. Each keeps its header as the
        /// section name. The saAlias labels for these keys, such as "Relay", "Analog Inputs" and
        /// "Target Reset", become the object names.
        /// </summary>
        public static List<string> idList = new List<string> { "ID", "ANALOGNAMES", "DIGITALNAMES", "OUTNAMES", "CONTROLNAMES", "VINAMES", "TARGETRESET", "SETGRPNAMES" };

        /// <summary>
        /// Headers that join the SettingInfoGroup1 group under their own name. "Output_Matrix" is
        /// reached only after ParseModel renames an outputMatrixList header to it.
        /// </summary>
        public static List<string> settingInfoGroupList = new List<string> { "COMMENTS", "LINE", "DIRELEMENT", "Protection Functions", "ProLogic", "GroupLogic", "Output_Matrix"};

        /// <summary>
        /// Headers merged into one "87N" object. "IN1" and "IN2" are also in SystemParametersList,
        /// and ParseModel tests that list first, so those two headers end up in SystemParameters
        /// rather than in 87N.
        /// </summary>
        public static List<string> D87NList = new List<string> { "D87NHV", "D87NLV", "D87NTV", "IN2", "IN1" };

        /// <summary>
        /// Headers merged into the single "59N" object. Every line under them is passed to ParseKVP
        /// together with the header it came from.
        /// </summary>
        public static List<string> D59NList = new List<string> { "D59N_MAIN", "D59N_AUX" , "D59N"};

        /// <summary>
        /// Headers that set the "59" section name. The branch that places them tests
        /// D59OverVoltageList, which holds the same entries; changing one list without the other
        /// makes the name and the branch disagree.
        /// </summary>
        public static List<string> D59List = new List<string> { "D59", "D59_1_MAIN", "D59_2_MAIN", "D59_1_AUX", "D59_2_AUX" , "D59_1" , "D59_2"};

        /// <summary>
        /// Keeps "TOEWS" out of the digit-split rule. "TOEWS" is also in protectionFunctionList,
        /// which ParseModel tests earlier, so that earlier branch places it.
        /// </summary>
        public static List<string> TOEWSList = new List<string> { "TOEWS"};

        /// <summary>
        /// Frequency headers merged into one "81" object. The "D81_MAIN_n", "D81_AUX_n" and plain
        /// "D81_n" forms all land there.
        /// </summary>
        public static List<string> D81List = new List<string> { "D81_MAIN_1", "D81_MAIN_2", "D81_MAIN_3", "D81_MAIN_4", "D81_AUX_1", "D81_AUX_2", "D81_AUX_3", "D81_AUX_4" , "D81_1", "D81_2", "D81_3", "D81_4"};

        /// <summary>
        /// The two "D59G_n" headers, merged into one "59G" object.
        /// </summary>
        public static List<string> D59GList = new List<string> { "D59G_1", "D59G_2" };

        /// <summary>
        /// HV, LV and plain directional overcurrent headers, merged into one "67" object.
        /// </summary>
        public static List<string> D67List = new List<string> { "D67_HV" , "D67_LV", "D67"};

        /// <summary>
        /// HV, LV and plain directional earth fault headers, merged into one "67N" object.
        /// </summary>
        public static List<string> D67NList = new List<string> { "D67N_HV", "D67N_LV", "D67N" };

        /// <summary>
        /// Zone headers D21N1 to D21N3, merged into one "21N" object. For FileType "4500",
        /// Update21NWithTiltAndLoadImpedanceFrom21P adds entries to it later.
        /// </summary>
        public static List<string> D21NList = new List<string> { "D21N1", "D21N2", "D21N3" };

        /// <summary>
        /// The four headers that feed the single Output Matrix object. After the rename all four
        /// share the section name "Output_Matrix". ParseModel therefore keeps the header that
        /// opened the section in outputFormat and passes it to ParseKVP.
        /// </summary>
        public static List<string> outputMatrixList = new List<string> { "ACTIONS", "ACTIONS_2", "OUTPUTS", "OUTPUTS_2" };

        /// <summary>
        /// Section names for which ParseModel may create a new group on demand when none of the
        /// specific branches chose one. A section whose name is missing here and has no existing
        /// group gets no group, so any object made for it is not stored in vGroups.
        /// </summary>
        public static List<string> ImplementedGroupList = new List<string> { "Identification", "SystemParameters", "SCADA", "RECORD", "LINE", "DIRELEMENT" , "DNP_POINT_MAP", "CLASS_", "DNP_DEADBAND", "DNP_SCALE" };

        /// <summary>
        /// Overexcitation headers merged into the "24" object. ParseModel first renames the older
        /// "D24INV", "D24DEF" and "D24DEF_2" headers to the _MAIN forms listed here.
        /// </summary>
        public static List<string> D24List = new List<string> {"D24", "D24INV_MAIN", "D24DEF_1_MAIN", "D24DEF_2_MAIN", "D24INV_AUX", "D24DEF_1_AUX", "D24DEF_2_AUX"};

        /// <summary>
        /// Thermal headers merged into the "49" object. The bare "49" entry is also in
        /// protectionFunctionList, whose earlier branch gives it the same section and object name,
        /// so both routes reach one object.
        /// </summary>
        public static List<string> D49List = new List<string> { "49", "D49", "D49_1", "D49_2", "D49_3", "D49_4", "D49_5", "D49_6", "D49_7", "D49_8", "D49_9", "D49_10", "D49_11", "D49_12" };

        /// <summary>
        /// Undervoltage headers merged into "27". The header renames turn "D27_1" and "D27_2" into
        /// their _MAIN forms before this list is consulted.
        /// </summary>
        public static List<string> D27List = new List<string> { "D27", "D27_1_MAIN", "D27_2_MAIN", "D27_1_AUX", "D27_2_AUX", "D27_1", "D27_2" };

        /// <summary>
        /// Breaker-failure headers "D50BF" and "D50BF_1" to "D50BF_5", merged into the "50BF"
        /// object.
        /// </summary>
        public static List<string> D50BFList = new List<string> { "D50BF", "D50BF_1", "D50BF_2", "D50BF_3", "D50BF_4", "D50BF_5" };

        /// <summary>
        /// Phase overcurrent headers merged into "50/51". "D51HV", "D51LV" and "D51TV" are renamed
        /// to the D50_51 forms first. "D51ADP" keeps its name and also lands here.
        /// </summary>
        public static List<string> D5051List = new List<string> { "D5051", "D50_51HV", "D50_51LV", "D50_51TV", "D51HV", "D51LV", "D51TV", "D51ADP" };

        /// <summary>
        /// Sets the "50G/51G" section name. It holds the same entries as D50N51NList, which chooses
        /// the routing branch.
        /// </summary>
        public static List<string> D5051NList = new List<string> { "D50G51G", "D50_51NHV", "D50_51NLV", "D51NHV", "D51NLV", "D51NTV" };

        /// <summary>
        /// Picks the branch that places neutral overcurrent headers into the "50G/51G" object.
        /// ParseModel renames "D51NHV" and "D51NLV" to their D50_51N forms before this test.
        /// </summary>
        public static List<string> D50N51NList = new List<string> { "D50G51G", "D50_51NHV", "D50_51NLV", "D51NHV", "D51NLV", "D51NTV" };

        /// <summary>
        /// Picks the branch for "59" overvoltage. It has the same entries as D59List, which sets
        /// the section name.
        /// </summary>
        public static List<string> D59OverVoltageList = new List<string> { "D59", "D59_1_MAIN", "D59_2_MAIN", "D59_1_AUX", "D59_2_AUX", "D59_1", "D59_2" };

        /// <summary>
        /// Phase distance headers merged into "21P", including the tilt, load impedance and load
        /// encroachment sections. For that reason the 21N tilt angle and load impedance values end
        /// up inside the 21P object, where Update21NWithTiltAndLoadImpedanceFrom21P finds them.
        /// </summary>
        public static List<string> D21PList = new List<string> { "D21P", "D21P1", "D21P2", "D21P3", "D21TILT", "D21LOADIMP", "D21LOAD" };

        #endregion

        /// <summary>
        /// Headers PROLOGIC1 to PROLOGIC24. Each becomes its own object in SettingInfoGroup1, named
        /// "PL n" through saAlias. The "PL " prefix later selects the ParseKVP call that also
        /// receives the header.
        /// </summary>
        public static List<string> ProLogicList = new List<string> { "PROLOGIC1", "PROLOGIC2", "PROLOGIC3", "PROLOGIC4", "PROLOGIC5", "PROLOGIC6", "PROLOGIC7", "PROLOGIC8", "PROLOGIC9", "PROLOGIC10", "PROLOGIC11", "PROLOGIC12", "PROLOGIC13", "PROLOGIC14", "PROLOGIC15", "PROLOGIC16", "PROLOGIC17", "PROLOGIC18", "PROLOGIC19", "PROLOGIC20", "PROLOGIC21", "PROLOGIC22", "PROLOGIC23", "PROLOGIC24" };

        public static List<string> ProLogicAlterNameList = new List<string> { "PL 1", "PL 2", "PL 3", "PL 4", "PL 5", "PL 6", "PL 7", "PL 8", "PL 9", "PL 10", "PL 11", "PL 12", "PL 13", "PL 14", "PL 15", "PL 16", "PL 17", "PL 18", "PL 19", "PL 20", "PL 21", "PL 22", "PL 23", "PL 24" };

        /// <summary>
        /// Headers that all feed one object named "general" in the "SystemParameters" group.
        /// ParseModel tests this list before the 87N list, which decides where "IN1" and "IN2" go.
        /// </summary>
        public static List<string> SystemParametersList = new List<string> { "NAMEPLATE", "V1", "V2", "VG", "HV", "LV", "TV", "INPUT1", "INPUT2", "INPUT3", "INPUT4", "INPUT5", "IN1", "IN2", "IN51N", "IN87NAUTO", "TEMPSCALING" };

        /// <summary>
        /// GROUPLOGIC01 to GROUPLOGIC16 with two-digit numbers, matching the zero-padded alias keys
        /// from SetAliesName. A header such as "GROUPLOGIC3" is not in this list and would be split
        /// at its digit instead.
        /// </summary>
        public static List<string> GroupLogicList = new List<string> { "GROUPLOGIC01", "GROUPLOGIC02", "GROUPLOGIC03", "GROUPLOGIC04", "GROUPLOGIC05", "GROUPLOGIC06", "GROUPLOGIC07", "GROUPLOGIC08", "GROUPLOGIC09", "GROUPLOGIC10", "GROUPLOGIC11", "GROUPLOGIC12", "GROUPLOGIC13", "GROUPLOGIC14", "GROUPLOGIC15", "GROUPLOGIC16"};

        public static List<string> GroupLogicAlterNameList = new List<string> { "GL 1", "GL 2", "GL 3", "GL 4", "GL 5", "GL 6", "GL 7", "GL 8", "GL 9", "GL 10", "GL 11", "GL 12", "GL 13", "GL 14", "GL 15", "GL 16" };

        /// <summary>
        /// "D60_MAIN", "D60_AUX" and "D60", merged into the "60" object. A bare "D60" header is
        /// renamed to "D60_MAIN" first.
        /// </summary>
        public static List<string> D60GroupList = new List<string> { "D60_MAIN", "D60_AUX", "D60" };

        /// <summary>
        /// Section names placed directly in SettingInfoGroup1 under their own name. Several only
        /// arise from header renames in ParseModel: "D87" becomes "87", "THD" becomes "THD Alarm",
        /// "THRUFLT_MON" becomes "Through Fault Monitor" and "D68" becomes "68".
        /// </summary>
        public static List<string> protectionFunctionList = new List<string> { "87", "24", "60", "TOEWS" , "87N", "59N", "27", "49", "THD Alarm" , "Through Fault Monitor" , "81" , "59G" , "67" , "67N" , "21N" , "50BF" , "50/51" , "50G/51G" , "50N/51N", "59" , "21P", "68"};

        /// <summary>
        /// Key of the shared group that holds protection functions, logic and line settings. Most
        /// post-parse passes fetch the group by this key.
        /// </summary>
        public const string SettingInfoGroupName = "SettingInfoGroup1";
        public const string ProtectionFunctionName = "ProtectionFunctions";
        /// <summary>
        /// Per-instance section names. Each is set to a fixed label such as "59N" or "81" the first
        /// time a header from the matching list is seen, then used as both section name and object
        /// name, so all headers of one list share one object. sFile keeps the parsed path for
        /// FormatXml.
        /// </summary>
        public string D59SectionName = string.Empty, D87SectionName = string.Empty , sFile = string.Empty , sDescriptor = string.Empty, D81SectionName = string.Empty , D59GSectionName = string.Empty , D67SectionName = string.Empty , D67NSectionName = string.Empty , D21NSectionName = string.Empty;
        /// <summary>
        /// DNPDeadbandSectionName and DNPScaleSectionName are the targets of the "DEADBAND" and
        /// "SCALE" header renames. Both names are in ImplementedGroupList, so their groups are
        /// created on demand.
        /// </summary>
        string D60SectionName = string.Empty, D24SectionName = string.Empty, DNPDeadbandSectionName = "DNP_DEADBAND", DNPScaleSectionName = "DNP_SCALE";
        string D27SectionName = string.Empty;
        string D49SectionName = string.Empty;
        string D50BFSectionName = string.Empty;
        string D5051SectionName = string.Empty;
        string D50N51NSectionName = string.Empty;
        string D59OverVoltageSectionName = string.Empty;
        string D21PSectionName = string.Empty;
        /// <summary>
        /// Set to "SystemParameters" just before the branch that reads it, so every
        /// SystemParametersList header lands in the group of that name.
        /// </summary>
        string SystemParameterSectionName = string.Empty;

        /// <summary>
        /// Groups keyed by name, rebuilt by each ParseModel call and written out by FormatXml. The
        /// post-parse passes look up "Identification", "SystemParameters", "RECORD" and
        /// SettingInfoGroupName here.
        /// </summary>
        public Dictionary<string, SettingGroup> vGroups = new Dictionary<string, SettingGroup>();
        /// <summary>
        /// Static channel lists shared by all instances. ParseModel replaces most of them with
        /// empty lists, and UpdateListData pads them with placeholder objects up to the counts in
        /// channelsInfo.
        /// </summary>
        public static List<ISettingObject> vAnalogInputs = new List<ISettingObject>();
        public static List<ISettingObject> vEI = new List<ISettingObject>();
        public static List<ISettingObject> vVI = new List<ISettingObject>();
        public static List<ISettingObject> vPLogic = new List<ISettingObject>();
        /// <summary>
        /// Padded by UpdateListData from NUM_GROUPLOGIC, but ParseModel does not replace it, so it
        /// keeps its contents from one parse to the next.
        /// </summary>
        public static List<ISettingObject> vGLogic = new List<ISettingObject>();
        public static List<ISettingObject> vOutput = new List<ISettingObject>();
        public static List<ISettingObject> vPF = new List<ISettingObject>();
        public static List<ISettingObject> vFrequency = new List<ISettingObject>();
        public static List<ISettingObject> vComments = new List<ISettingObject>();
        /// <summary>
        /// Indexed by UpdateTargetResetWithControlCommandNames, where "SPC n" selects entry n-1.
        /// UpdateListData pads it with objects named "SPC 1", "SPC 2" and so on.
        /// </summary>
        public static List<ISettingObject> vControlCommands = new List<ISettingObject>();
        #endregion Variables
        /// <summary>
        /// Writes the default channel counts only when the table is empty. ParseModel always passes
        /// a fresh table, so after each parse these defaults hold until UpdateChannelInfo or
        /// UpdateListData changes them. The counts are passed as strings here, while UpdateListData
        /// later assigns ints.
        /// </summary>
        public static void SetChannelsInfo()
        {
            if (channelsInfo.Property.Count == 0)
            {
                channelsInfo.AddProperty("NUM_EI", "24");
                channelsInfo.AddProperty("NUM_VI", "30");
                channelsInfo.AddProperty("NUM_PROLOGIC", "24");
                channelsInfo.AddProperty("NUM_GROUPLOGIC", "16");
                channelsInfo.AddProperty("NUM_OUTPUT", "32");
                channelsInfo.AddProperty("NUM_AI", "18");
                channelsInfo.AddProperty("NUM_ProFunc", "20");
                channelsInfo.AddProperty("NUM_DNP_AI_POINTS", "438");
                channelsInfo.AddProperty("NUM_ControlNames", "12");
            }
        }

        /// <summary>
        /// Adjusts channel counts from the leading digits of the trimmed version string. A version
        /// matching none of the three prefixes leaves the table unchanged, and a null version
        /// throws on Trim. fileType is compared without trimming. Example: version " 701.3" with
        /// type "4006" sets NUM_SUM to 48 and NUM_SEQ to 24; type "4005" gives NUM_SEQ 12; any
        /// other type leaves NUM_SEQ as it was.
        /// </summary>
        public static void UpdateChannelInfo(string fileVersion, string fileType)
        {
            // StartsWith tests a prefix only, so any version string that begins with these three
            // digits takes this branch.
            if (fileVersion.Trim().StartsWith("406"))
            {
                //Freq Inputs for 406 model
                channelsInfo.UpdateProperty("NUM_FREQ", "2");

            }
            else if (fileVersion.Trim().StartsWith("701"))
            {
                //SUM & SEQ for 701 model
                channelsInfo.UpdateProperty("NUM_SUM", "48");

                if (fileType == "4005")
                {
                    channelsInfo.UpdateProperty("NUM_SEQ", "12");
                }
                if (fileType == "4006")
                {
                    channelsInfo.UpdateProperty("NUM_SEQ", "24");
                }
            }
            else if (fileVersion.Trim().StartsWith("702"))
            {
                //SUM & SEQ for 702 model
                channelsInfo.UpdateProperty("NUM_SUM", "48");
                // The 702 branch sets NUM_SEQ without looking at fileType.
                channelsInfo.UpdateProperty("NUM_SEQ", "24");
            }
        }

        /// <summary>
        /// Fills the shared display-name table in one pass the first time a Device is built; the
        /// Count check makes later constructions skip it. Keys are header names, parameter names
        /// and output signal names, and loops generate the numbered families. The catch only
        /// rethrows, so an exception from AddProperty reaches the constructor unchanged.
        /// </summary>
        private void SetAliesName()
        {
            try
            {
                if (saAlias.Property.Count == 0)
                {
                    // The INPUT5A, INPUT5B and INPUT5C keys match the names
                    // AddWindingInSystemParameter gives to the neutral CT ratio entries it adds to
                    // System Parameters.
                    saAlias.AddProperty("INPUT5A", "Current Input 5: HV Neutral CT ratio");
                    saAlias.AddProperty("INPUT5B", "Current Input 5: LV Neutral CT ratio"); 
                    saAlias.AddProperty("INPUT5C", "Current Input 5: TV Neutral CT ratio");

                    // "ID" maps to "Relay". AddAnalogInputConfigToAll4000Versions finds the
                    // identification object by that display name, so the two have to agree.
                    saAlias.AddProperty("ID", "Relay");
                    saAlias.AddProperty("V1A", "V1A");
                    saAlias.AddProperty("V1B", "V1B");
                    saAlias.AddProperty("V1C", "V1C");
                    saAlias.AddProperty("V2A", "V2A");
                    saAlias.AddProperty("V2B", "V2B");
                    saAlias.AddProperty("V2C", "V2C");
                    saAlias.AddProperty("VG", "VG");
                    saAlias.AddProperty("I1A", "I1A");
                    saAlias.AddProperty("I1B", "I1B");
                    saAlias.AddProperty("I1C", "I1C");
                    saAlias.AddProperty("I2A", "I2A");
                    saAlias.AddProperty("I2B", "I2B");
                    saAlias.AddProperty("I2C", "I2C");
                    saAlias.AddProperty("I3A", "I3A");
                    saAlias.AddProperty("I3B", "I3B");
                    saAlias.AddProperty("I3C", "I3C");
                    saAlias.AddProperty("IA4", "IA4");
                    saAlias.AddProperty("IB4", "IB4");
                    saAlias.AddProperty("IC4", "IC4");
                    saAlias.AddProperty("IA5", "IA5");
                    saAlias.AddProperty("IB5", "IB5");
                    saAlias.AddProperty("IC5", "IC5");
                    saAlias.AddProperty("IN1", "IN1");
                    saAlias.AddProperty("IN2", "IN2");
                    // Labels for the Identification headers in idList. "Target Reset" is the name
                    // UpdateTargetResetWithControlCommandNames searches for.
                    saAlias.AddProperty("ANALOGNAMES", "Analog Inputs");
                    saAlias.AddProperty("DIGITALNAMES", "External Inputs");
                    saAlias.AddProperty("OUTNAMES", "Output Contacts");
                    saAlias.AddProperty("CONTROLNAMES", "Control Commands");
                    saAlias.AddProperty("VINAMES", "Virtual Inputs");
                    saAlias.AddProperty("TARGETRESET", "Target Reset");
                    saAlias.AddProperty("SETGRPNAMES", "Setting Groups");
                    // "SCADA" and "SCADACommunication" share one label.
                    saAlias.AddProperty("SCADA", "SCADA Communication");
                    saAlias.AddProperty("SCADACommunication", "SCADA Communication");
                    saAlias.AddProperty("DNP_POINT_MAP", "DNP Point Map");
                    saAlias.AddProperty("CLASS_", "Class Data");
                    saAlias.AddProperty("RECORD", "Record Length");
                    saAlias.AddProperty("COMMENTS", "Comments");
                    // "LINE" becomes "Line Parameters", the name
                    // AddInputTypeToSystemParamThroughFaultD5051D49D67D67N looks for when it moves
                    // the line input type.
                    saAlias.AddProperty("LINE", "Line Parameters");
                    // Keyed by the group-name constant rather than a header; ParseModel never
                    // resolves an object name to this key.
                    saAlias.AddProperty(SettingInfoGroupName, "Setting Group 1 [Setting Group 1]");
                    saAlias.AddProperty("DIRELEMENT", "Directional Element");
                    saAlias.AddProperty("SystemParameters", "System Parameters");
                    // "Output_Matrix" becomes "Output Matrix". ParseModel tests that name to
                    // decide that lines go to ParseKVP with the header kept in outputFormat.
                    saAlias.AddProperty("Output_Matrix", "Output Matrix");

                    // Identification parameter labels. IO_MODEL is the key whose value triggers
                    // UpdateListData during parsing, and FREQ is the entry
                    // AddAnalogInputConfigToAll4000Versions copies to create AI_MODEL.
                    saAlias.AddProperty("SETTINGS_VERS", "Setting Version");
                    saAlias.AddProperty("IGNORE_SERNUM", "Ignore Serial Number");
                    saAlias.AddProperty("DEVICE_SERNUM", "Serial Number");
                    saAlias.AddProperty("UNITID", "Unit ID");
                    saAlias.AddProperty("CT_FORMAT", "Nominal CT Sec, Current");
                    saAlias.AddProperty("FREQ", "Nominal System Frequency");
                    saAlias.AddProperty("AI_MODEL", "Analog Input Configuration");
                    saAlias.AddProperty("IO_MODEL", "Digital I/O");
                    saAlias.AddProperty("SETTINGS_NAME", "Setting Name");
                    saAlias.AddProperty("SETTINGS_DATE", "Date Created/Modified");
                    saAlias.AddProperty("STATIONNAME", "Station Name");
                    saAlias.AddProperty("STATIONNUMBER", "Station Number");
                    saAlias.AddProperty("BANK", "Bank Name");

                    saAlias.AddProperty("DC1", "Temperature D.C. 1");
                    saAlias.AddProperty("DC2", "Temperature D.C. 2");
                    //External Inputs
                    saAlias.AddProperty("DI1", "1");
                    saAlias.AddProperty("DI2", "2");
                    saAlias.AddProperty("DI3", "3");
                    saAlias.AddProperty("DI4", "4");
                    saAlias.AddProperty("DI5", "5");
                    saAlias.AddProperty("DI6", "6");
                    saAlias.AddProperty("DI7", "7");
                    saAlias.AddProperty("DI8", "8");
                    saAlias.AddProperty("DI9", "9");
                    saAlias.AddProperty("DI10", "10");
                    saAlias.AddProperty("DI11", "11");
                    saAlias.AddProperty("DI12", "12");
                    saAlias.AddProperty("DI13", "13");
                    saAlias.AddProperty("DI14", "14");
                    saAlias.AddProperty("DI15", "15");
                    saAlias.AddProperty("DI16", "16");
                    saAlias.AddProperty("DI17", "17");
                    saAlias.AddProperty("DI18", "18");
                    saAlias.AddProperty("DI19", "19");
                    saAlias.AddProperty("DI20", "20");
                    saAlias.AddProperty("DI21", "21");
                    saAlias.AddProperty("DI22", "22");
                    saAlias.AddProperty("DI23", "23");
                    saAlias.AddProperty("DI24", "24");

                    //Output names
                    saAlias.AddProperty("OUT1NAME", "Output 1");
                    saAlias.AddProperty("OUT2NAME", "Output 2");
                    saAlias.AddProperty("OUT3NAME", "Output 3");
                    saAlias.AddProperty("OUT4NAME", "Output 4");
                    saAlias.AddProperty("OUT5NAME", "Output 5");
                    saAlias.AddProperty("OUT6NAME", "Output 6");
                    saAlias.AddProperty("OUT7NAME", "Output 7");
                    saAlias.AddProperty("OUT8NAME", "Output 8");
                    saAlias.AddProperty("OUT9NAME", "Output 9");
                    saAlias.AddProperty("OUT10NAME", "Output 10");
                    saAlias.AddProperty("OUT11NAME", "Output 11");
                    saAlias.AddProperty("OUT12NAME", "Output 12");
                    saAlias.AddProperty("OUT13NAME", "Output 13");
                    saAlias.AddProperty("OUT14NAME", "Output 14");
                    saAlias.AddProperty("OUT15NAME", "Output 15");
                    saAlias.AddProperty("OUT16NAME", "Output 16");
                    saAlias.AddProperty("OUT17NAME", "Output 17");
                    saAlias.AddProperty("OUT18NAME", "Output 18");
                    saAlias.AddProperty("OUT19NAME", "Output 19");
                    saAlias.AddProperty("OUT20NAME", "Output 20");
                    saAlias.AddProperty("OUT21NAME", "Output 21");
                    saAlias.AddProperty("OUT22NAME", "Output 22");
                    saAlias.AddProperty("OUT23NAME", "Output 23");
                    saAlias.AddProperty("OUT24NAME", "Output 24");
                    saAlias.AddProperty("OUT25NAME", "Output 25");
                    saAlias.AddProperty("OUT26NAME", "Output 26");
                    saAlias.AddProperty("OUT27NAME", "Output 27");
                    saAlias.AddProperty("OUT28NAME", "Output 28");
                    saAlias.AddProperty("OUT29NAME", "Output 29");
                    saAlias.AddProperty("OUT30NAME", "Output 30");
                    saAlias.AddProperty("OUT31NAME", "Output 31");
                    saAlias.AddProperty("OUT32NAME", "Output 32");
                    //Control Commands
                    saAlias.AddProperty("SPC1", "SPC 1");
                    saAlias.AddProperty("SPC2", "SPC 2");
                    saAlias.AddProperty("SPC3", "SPC 3");
                    saAlias.AddProperty("SPC4", "SPC 4");
                    saAlias.AddProperty("SPC5", "SPC 5");
                    saAlias.AddProperty("SPC6", "SPC 6");
                    saAlias.AddProperty("SPC7", "SPC 7");
                    saAlias.AddProperty("SPC8", "SPC 8");
                    saAlias.AddProperty("SPC9", "SPC 9");
                    saAlias.AddProperty("SPC10", "SPC 10");
                    saAlias.AddProperty("SPC11", "SPC 11");
                    saAlias.AddProperty("SPC12", "SPC 12");

                    //Virtual Inputs
                    saAlias.AddProperty("VIN1", "1");
                    saAlias.AddProperty("VIN2", "2");
                    saAlias.AddProperty("VIN3", "3");
                    saAlias.AddProperty("VIN4", "4");
                    saAlias.AddProperty("VIN5", "5");
                    saAlias.AddProperty("VIN6", "6");
                    saAlias.AddProperty("VIN7", "7");
                    saAlias.AddProperty("VIN8", "8");
                    saAlias.AddProperty("VIN9", "9");
                    saAlias.AddProperty("VIN10", "10");
                    saAlias.AddProperty("VIN11", "11");
                    saAlias.AddProperty("VIN12", "12");
                    saAlias.AddProperty("VIN13", "13");
                    saAlias.AddProperty("VIN14", "14");
                    saAlias.AddProperty("VIN15", "15");
                    saAlias.AddProperty("VIN16", "16");
                    saAlias.AddProperty("VIN17", "17");
                    saAlias.AddProperty("VIN18", "18");
                    saAlias.AddProperty("VIN19", "19");
                    saAlias.AddProperty("VIN20", "20");
                    saAlias.AddProperty("VIN21", "21");
                    saAlias.AddProperty("VIN22", "22");
                    saAlias.AddProperty("VIN23", "23");
                    saAlias.AddProperty("VIN24", "24");
                    saAlias.AddProperty("VIN25", "25");
                    saAlias.AddProperty("VIN26", "26");
                    saAlias.AddProperty("VIN27", "27");
                    saAlias.AddProperty("VIN28", "28");
                    saAlias.AddProperty("VIN29", "29");
                    saAlias.AddProperty("VIN30", "30");
                    saAlias.AddProperty("VIN31", "31");
                    saAlias.AddProperty("VIN32", "32");
                    //Setting Groups 
                    saAlias.AddProperty("SG1", "1");
                    saAlias.AddProperty("SG2", "2");
                    saAlias.AddProperty("SG3", "3");
                    saAlias.AddProperty("SG4", "4");
                    saAlias.AddProperty("SG5", "5");
                    saAlias.AddProperty("SG6", "6");
                    saAlias.AddProperty("SG7", "7");
                    saAlias.AddProperty("SG8", "8");


                    //Scada related
                    saAlias.AddProperty("ADDR", "Address");
                    saAlias.AddProperty("BAUDRATE", "Baud Rate");
                    saAlias.AddProperty("IP", "IP");
                    saAlias.AddProperty("IED", "IED");
                    saAlias.AddProperty("UDP", "UDP");
                    saAlias.AddProperty("CONN", "Connection");

                    // Line parameter and directional element labels for the LINE and DIRELEMENT
                    // sections.
                    saAlias.AddProperty("LINE_PROT_WINDING", "Line Protection Winding");
                    saAlias.AddProperty("LINE_CURRENT_INV", "Line Protection Current Inversion");
                    saAlias.AddProperty("DISTANCE_UNITS", "Distance Unit");
                    saAlias.AddProperty("LENGTH", "Line Length");
                    saAlias.AddProperty("FAULT_LOC_DISPLAY", "Fault Location Display");
                    saAlias.AddProperty("D21_FAULT_LOC_DISPLAY", "Fault Location initiated by 21 Alarm");
                    saAlias.AddProperty("CCVT_ENAB", "CCVT Transient Compensation on All 21 Devices");
                    saAlias.AddProperty("Z1_MAG", "Positive Sequence Impedance (Z1)");
                    saAlias.AddProperty("Z1_ANGLE", "Positive Sequence Angle (Z1)");
                    saAlias.AddProperty("Z0_MAG", "Zero Sequence Impedance (Z0)");
                    saAlias.AddProperty("Z0_ANGLE", "Zero Sequence Angle (Z0)");
                    saAlias.AddProperty("K0_OVERRIDE", "K0 Override");
                    saAlias.AddProperty("K0_MAG", "K0 Magnitude");
                    saAlias.AddProperty("K0_ANGLE", "K0 Angle");
                    saAlias.AddProperty("OVERRIDE_ENAB", "Directional Element Override");
                    saAlias.AddProperty("NEGA_SEQ_ENAB", "Negative Sequence Directional Element");
                    saAlias.AddProperty("V2_LVL", "V2 Sensitivity Level");
                    saAlias.AddProperty("I2_LVL", "I2 Sensivity level");
                    saAlias.AddProperty("ZERO_SEQ_ENAB", "Zero Sequence Directional Element");
                    saAlias.AddProperty("THREEV0_LVL", "3V0 Sensitivity Level");
                    saAlias.AddProperty("THREEI0_LVL", "3I0 Sensitivity Level");

                    //87N Group
                    saAlias.AddProperty("D87NHV_ENABLED", "Neutral Differential HV Enabled");
                    saAlias.AddProperty("D87NHV_IOMIN", "Neutral Differential HV IOmin");
                    saAlias.AddProperty("D87NHV_IRS", "Neutral Differential HV IRs");
                    saAlias.AddProperty("D87NHV_S1", "Neutral Differential HV S1");
                    saAlias.AddProperty("D87NHV_S2", "Neutral Differential HV S2");
                    saAlias.AddProperty("D87NHV_NEU_CTRATIO", "Neutral Differential HV Neutral CT Turns Ratio");

                    saAlias.AddProperty("D87NLV_ENABLED", "Neutral Differential LV Enabled");
                    saAlias.AddProperty("D87NLV_IOMIN", "Neutral Differential LV IOmin");
                    saAlias.AddProperty("D87NLV_IRS", "Neutral Differential LV IRs");
                    saAlias.AddProperty("D87NLV_S1", "Neutral Differential LV S1");
                    saAlias.AddProperty("D87NLV_S2", "Neutral Differential LV S2");
                    saAlias.AddProperty("D87NLV_NEU_CTRATIO", "Neutral Differential LV Neutral CT Turns Ratio");

                    saAlias.AddProperty("D87NTV_ENABLED", "Neutral Differential TV Enabled");
                    saAlias.AddProperty("D87NTV_IOMIN", "Neutral Differential TV IOmin");
                    saAlias.AddProperty("D87NTV_IRS", "Neutral Differential TV IRs");
                    saAlias.AddProperty("D87NTV_S1", "Neutral Differential TV S1");
                    saAlias.AddProperty("D87NTV_S2", "Neutral Differential TV S2");
                    saAlias.AddProperty("D87NTV_NEU_CTRATIO", "Neutral Differential TV Neutral CT Turns Ratio");

                    //59N Group
                    saAlias.AddProperty("D59N_MAIN_ENABLED", "Zero Sequence Overvoltage V1 Enabled");
                    saAlias.AddProperty("D59N_MAIN_PKUP_LVL", "Zero Sequence Overvoltage V1 3V0 Pickup");
                    saAlias.AddProperty("D59N_MAIN_CURVE", "Zero Sequence Overvoltage V1 Curve Type");
                    saAlias.AddProperty("D59N_MAIN_TMS", "Zero Sequence Overvoltage V1 TMS");
                    saAlias.AddProperty("D59N_MAIN_A", "Zero Sequence Overvoltage V1 A");
                    saAlias.AddProperty("D59N_MAIN_B", "Zero Sequence Overvoltage V1 B");
                    saAlias.AddProperty("D59N_MAIN_P", "Zero Sequence Overvoltage V1 p");
                    saAlias.AddProperty("D59N_MAIN_TR", "Zero Sequence Overvoltage V1 TR");

                    saAlias.AddProperty("D59N_AUX_ENABLED", "Zero Sequence Overvoltage V2 Enabled");
                    saAlias.AddProperty("D59N_AUX_PKUP_LVL", "Zero Sequence Overvoltage V2 3V0 Pickup");
                    saAlias.AddProperty("D59N_AUX_CURVE", "Zero Sequence Overvoltage V2 Curve Type");
                    saAlias.AddProperty("D59N_AUX_TMS", "Zero Sequence Overvoltage V2 TMS");
                    saAlias.AddProperty("D59N_AUX_A", "Zero Sequence Overvoltage V2 A");
                    saAlias.AddProperty("D59N_AUX_B", "Zero Sequence Overvoltage V2 B");
                    saAlias.AddProperty("D59N_AUX_P", "Zero Sequence Overvoltage V2 p");
                    saAlias.AddProperty("D59N_AUX_TR", "Zero Sequence Overvoltage V2 TR");

                    //TOEWS Group
                    saAlias.AddProperty("TOEWS_ENABLED", "Transformer Overload Early Warning System");
                    saAlias.AddProperty("TOEWS_THSTRIPSETTING", "Temperature Hot Spot (THS) Trip Setting");
                    saAlias.AddProperty("TOEWS_THSTOSTARTCALCLOL", "THS to Start Loss of Life (LOL) Calculation");
                    saAlias.AddProperty("TOEWS_LOLTRIPSETTING", "Loss of Life (LOL) Trip Setting");

                    //49 
                    for (int i = 1; i <= 12; i++)
                    {
                        saAlias.AddProperty("D49_" + i.ToString() + "_CURRENT_INPUT_SWITCH", "Thermal Overload " + i.ToString() + " Current Input Switch");
                        saAlias.AddProperty("D49_" + i.ToString() + "_IPICKUP", "Thermal Overload " + i.ToString() + " Current Pickup");
                        saAlias.AddProperty("D49_" + i.ToString() + "_IHYSTERESIS", "Thermal Overload " + i.ToString() + " Current Hysteresis");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TP1", "Thermal Overload " + i.ToString() + " Current Pickup Delay (Tp1)");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TD1", "Thermal Overload " + i.ToString() + " Current Dropout Delay (Td1)");

                        saAlias.AddProperty("D49_" + i.ToString() + "_TEMP_INPUT_SWITCH", "Thermal Overload " + i.ToString() + " Temperature Input Switch");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TPICKUP", "Thermal Overload " + i.ToString() + " Temperature Pickup");
                        saAlias.AddProperty("D49_" + i.ToString() + "_THYSTERESIS", "Thermal Overload " + i.ToString() + " Temperature Hysteresis");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TP2", "Thermal Overload " + i.ToString() + " Temperature Pickup Delay (Tp2)");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TD2", "Thermal Overload " + i.ToString() + " Temperature Dropout Delay (Td2)");

                        saAlias.AddProperty("D49_" + i.ToString() + "_LOGIC_GATE_SWITCH", "Thermal Overload " + i.ToString() + " Gate Switch");
                    }
                    // D49_INPUT_TYPE is the name of the input-type copy that the 4500 post-parse
                    // pass adds to the 49 object.
                    saAlias.AddProperty("D49_INPUT_TYPE", "Thermal Overload Input Type");

                    //ProLogic
                    for (int i = 1; i <= 24; i++)
                    {
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_ENAB", "Enabled");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_NAME", "Name");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_TP", "Pickup Delay");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_TD", "Dropout Delay");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_A", "Input A");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR1", "Operator 1");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_B", "Input B");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR2", "Operator 2");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_C", "Input C");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR3", "Operator 3");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_D", "Input D");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR4", "Operator 4");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_E", "Input E");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR5", "Operator 5");
                    }
                    // Header aliases: "PROLOGIC7" resolves to "PL 7", which becomes the object
                    // name. Its "PL " prefix then selects the ParseKVP call that also receives the
                    // header.
                    for (int i = 1; i <= 24; i++)
                    {
                        saAlias.AddProperty("PROLOGIC" + i.ToString(), "PL " + i.ToString());
                    }

                    // GroupLogic keys are zero-padded to two digits below 10, so they match
                    // GroupLogicList. For example, i = 3 yields "GROUPLOGIC03_TP" and i = 12
                    // yields "GROUPLOGIC12_TP".
                    for (int i = 1; i <= 16; i++)
                    {
                        if(i<10)
                        {
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_ENAB", "Enabled");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_NAME", "Name");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_TP", "Pickup Delay");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_GROUP", "Setting Group to Activate");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_A", "Input A");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR1", "Operator 1");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_B", "Input B");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR2", "Operator 2");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_C", "Input C");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR3", "Operator 3");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_D", "Input D");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR4", "Operator 4");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_E", "Input E");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR5", "Operator 5");
                        }
                        else
                        {
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_ENAB", "Enabled");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_NAME", "Name");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_TP", "Pickup Delay");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_GROUP", "Setting Group to Activate");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_A", "Input A");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR1", "Operator 1");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_B", "Input B");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR2", "Operator 2");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_C", "Input C");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR3", "Operator 3");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_D", "Input D");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR4", "Operator 4");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_E", "Input E");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR5", "Operator 5");
                        }
                    }

                    // "GROUPLOGIC03" resolves to "GL 3"; ParseModel tests the "GL " prefix of that
                    // object name.
                    for (int i = 1; i <= 16; i++)
                    {
                        if (i < 10)
                        {
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString(), "GL " + i.ToString());
                        }
                        else
                        {
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString(), "GL " + i.ToString());
                        }
                    }

                    //50BF
                    for (int i = 1; i <= 5; i++)
                    {
                        saAlias.AddProperty("D50BF_" + i.ToString() + "_TP1", "Breaker Failure Input " + i.ToString() + " Pickup Delay1");
                        saAlias.AddProperty("D50BF_" + i.ToString() + "_TP2", "Breaker Failure Input " + i.ToString() + " Pickup Delay2");
                        saAlias.AddProperty("D50BF_" + i.ToString() + "_IPICKUPENAB", "Breaker Failure Input " + i.ToString() + " Current Detection");
                        saAlias.AddProperty("D50BF_" + i.ToString() + "_PKUP_LVL", "Breaker Failure Input " + i.ToString() + " Breaker Current Pickup");
                        saAlias.AddProperty("D50BF_" + i.ToString() + "_BREAKERSTATSENAB", "Breaker Failure Input " + i.ToString() + " 52-A Breaker Status");
                    }

                    //24 Overexcitation
                    saAlias.AddProperty("D24INV_MAIN_ENABLED", "Overexcitation INV V1 Enabled");
                    saAlias.AddProperty("D24INV_ENABLED", "Overexcitation INV V1");
                    saAlias.AddProperty("D24INV_MAIN_K", "Overexcitation INV V1 K");
                    saAlias.AddProperty("D24INV_MAIN_PKUP_LVL", "Overexcitation INV V1 Pickup");
                    saAlias.AddProperty("D24INV_PKUP_LVL", "Overexcitation INV V1 Pickup");
                    saAlias.AddProperty("D24INV_MAIN_RESET", "Overexcitation INV V1 Reset Time");
                    saAlias.AddProperty("D24INV_RESET", "Overexcitation INV V1 Reset Time");

                    saAlias.AddProperty("D24DEF_1_MAIN_ENABLED", "Overexcitation DEF-1 V1");
                    saAlias.AddProperty("D24DEF_1_MAIN_PKUP_LVL", "Overexcitation DEF-1 V1 Pickup");
                    saAlias.AddProperty("D24DEF_PKUP_LVL", "Overexcitation DEF-1 V1 Pickup");
                    saAlias.AddProperty("D24DEF_1_MAIN_DEFINE", "Overexcitation DEF-1 V1 Pickup Delay");
                    saAlias.AddProperty("D24DEF_DEFINE", "Overexcitation DEF-1 V1 Pickup Delay");

                    saAlias.AddProperty("D24DEF_2_MAIN_ENABLED", "Overexcitation DEF-2 V1 Enabled");
                    saAlias.AddProperty("D24DEF_2_MAIN_PKUP_LVL", "Overexcitation DEF-2 V1 Pickup");
                    saAlias.AddProperty("D24DEF_2_PKUP_LVL", "Overexcitation DEF-2 V1 Pickup");
                    saAlias.AddProperty("D24DEF_2_MAIN_DEFINE", "Overexcitation DEF-2 V1 Pickup Delay");
                    saAlias.AddProperty("D24DEF_2_DEFINEs", "Overexcitation DEF-2 V1 Pickup Delay");

                    saAlias.AddProperty("D24INV_AUX_ENABLED", "Overexcitation INV V2 Enabled");
                    saAlias.AddProperty("D24INV_AUX_K", "Overexcitation INV V2 K");
                    saAlias.AddProperty("D24INV_AUX_PKUP_LVL", "Overexcitation INV V2 Pickup");
                    saAlias.AddProperty("D24INV_AUX_RESET", "Overexcitation INV V2 Reset Time");

                    saAlias.AddProperty("D24DEF_1_AUX_ENABLED", "Overexcitation DEF-1 V2");
                    saAlias.AddProperty("D24DEF_1_AUX_PKUP_LVL", "Overexcitation DEF-1 V2 Pickup");
                    saAlias.AddProperty("D24DEF_1_AUX_DEFINE", "Overexcitation DEF-1 V2 Pickup Delay");

                    saAlias.AddProperty("D24DEF_2_AUX_ENABLED", "Overexcitation DEF-2 V2 Enabled");
                    saAlias.AddProperty("D24DEF_2_AUX_PKUP_LVL", "Overexcitation DEF-2 V2 Pickup");
                    saAlias.AddProperty("D24DEF_2_AUX_DEFINE", "Overexcitation DEF-2 V2 Pickup Delay");

                    // Section-level labels for the six overexcitation headers in D24List.
                    saAlias.AddProperty("D24INV_MAIN", "24INV V1");
                    saAlias.AddProperty("D24DEF_1_MAIN", "24DEF-1 V1");
                    saAlias.AddProperty("D24DEF_2_MAIN", "24DEF-2 V1");
                    saAlias.AddProperty("D24INV_AUX", "24INV V2");
                    saAlias.AddProperty("D24DEF_1_AUX", "24DEF-1 V2");
                    saAlias.AddProperty("D24DEF_2_AUX", "24DEF-2 V2");

                    //V1 60 Phase Undervoltage
                    saAlias.AddProperty("D60_MAIN_ENABLED", "Loss of Potential Alarm V1 Enabled");
                    saAlias.AddProperty("D60_MAIN_I1_BLOCK", "Loss of Potential Alarm V1 I1 Blocking");
                    saAlias.AddProperty("D60_MAIN_3IO_BLOCK", "Loss of Potential Alarm V1 3I0 Blocking");
                    saAlias.AddProperty("D60_MAIN_NEG_SEQ_MONITOR", "Loss of Potential Alarm V1 Negative Sequence Monitoring");
                    saAlias.AddProperty("D60_MAIN_V_NPS", "Loss of Potential Alarm V1 Vnps");
                    saAlias.AddProperty("D60_MAIN_I_NPS", "Loss of Potential Alarm V1 Inps");


                    //V2 60 Phase Undervoltage
                    saAlias.AddProperty("D60_AUX_ENABLED", "Loss of Potential Alarm V2 Enabled");
                    saAlias.AddProperty("D60_AUX_I1_BLOCK", "Loss of Potential Alarm V2 I1 Blocking");
                    saAlias.AddProperty("D60_AUX_3IO_BLOCK", "Loss of Potential Alarm V2 3I0 Blocking");
                    saAlias.AddProperty("D60_AUX_NEG_SEQ_MONITOR", "Loss of Potential Alarm V2 Negative Sequence Monitoring");
                    saAlias.AddProperty("D60_AUX_V_NPS", "Loss of Potential Alarm V2 Vnps");
                    saAlias.AddProperty("D60_AUX_I_NPS", "Loss of Potential Alarm V2 Inps");

                    //60 Phase Undervoltage
                    saAlias.AddProperty("D60_ENABLED", "Loss of Potential Alarm V1 Enabled");
                    saAlias.AddProperty("D60_PCK_DLY", "Loss of Potential Alarm Pickup V1 Time Delay");

                    //Differential
                    saAlias.AddProperty("ENABLED", "Differential Enabled");
                    saAlias.AddProperty("IOMIN", "Differential IOmin");
                    saAlias.AddProperty("IRS", "Differential IRs");
                    saAlias.AddProperty("S1", "Differential S1");
                    saAlias.AddProperty("S2", "Differential S2");
                    saAlias.AddProperty("I2_CROSSBLOCK_ENAB", "Differential 2nd Harmonic");
                    saAlias.AddProperty("I2", "Differential I2_2nd / I_fund Ratio");
                    saAlias.AddProperty("I5RESTRAINT_ENAB", "Differential I5");
                    saAlias.AddProperty("I5", "Differential I_5th / I_fund Ratio");
                    saAlias.AddProperty("HIGH", "Differential High Current Setting");
                    saAlias.AddProperty("ALARM_PICKUP", "Differential 87 Alarm Pickup");
                    saAlias.AddProperty("ALARM_DELAY", "Differential 87 Alarm Delay");

                    //27 Undervoltage
                    saAlias.AddProperty("D27_1_MAIN_ENAB", "Undervoltage 27-1 V1 Enabled");
                    saAlias.AddProperty("D27_1_MAIN_GATE_SWITCH", "Undervoltage 27-1 V1 Gate Switch");
                    saAlias.AddProperty("D27_1_MAIN_PKUP_LVL", "Undervoltage 27-1 V1 Pickup");
                    saAlias.AddProperty("D27_1_MAIN_PKUP_DLY", "Undervoltage 27-1 V1 Pickup Delay");

                    saAlias.AddProperty("D27_2_MAIN_ENAB", "Undervoltage 27-2 V1 Enabled");
                    saAlias.AddProperty("D27_2_MAIN_GATE_SWITCH", "Undervoltage 27-2 V1 Gate Switch");
                    saAlias.AddProperty("D27_2_MAIN_PKUP_LVL", "Undervoltage 27-2 V1 Pickup");
                    saAlias.AddProperty("D27_2_MAIN_PKUP_DLY", "Undervoltage 27-2 V1 Pickup Delay");

                    saAlias.AddProperty("D27_1_AUX_ENAB", "Undervoltage 27-1 V2 Enabled");
                    saAlias.AddProperty("D27_1_AUX_GATE_SWITCH", "Undervoltage 27-1 V2 Gate Switch");
                    saAlias.AddProperty("D27_1_AUX_PKUP_LVL", "Undervoltage 27-1 V2 Pickup");
                    saAlias.AddProperty("D27_1_AUX_PKUP_DLY", "Undervoltage 27-1 V2 Pickup Delay");

                    saAlias.AddProperty("D27_2_AUX_ENAB", "Undervoltage 27-2 V2 Enabled");
                    saAlias.AddProperty("D27_2_AUX_GATE_SWITCH", "Undervoltage 27-2 V2 Gate Switch");
                    saAlias.AddProperty("D27_2_AUX_PKUP_LVL", "Undervoltage 27-2 V2 Pickup");
                    saAlias.AddProperty("D27_2_AUX_PKUP_DLY", "Undervoltage 27-2 V2 Pickup Delay");

                    saAlias.AddProperty("D27_1_ENAB", "Undervoltage 27-1 V1 Enabled");
                    saAlias.AddProperty("D27_1_GATE_SWITCH", "Undervoltage 27-1 V1 Gate Switch");
                    saAlias.AddProperty("D27_1_PKUP_LVL", "Undervoltage 27-1 V1 Pickup");
                    saAlias.AddProperty("D27_1_PKUP_DLY", "Undervoltage 27-1 V1 Pickup Delay");

                    saAlias.AddProperty("D27_2_ENAB", "Undervoltage 27-2 V1 Enabled");
                    saAlias.AddProperty("D27_2_GATE_SWITCH", "Undervoltage 27-2 V1 Gate Switch");
                    saAlias.AddProperty("D27_2_PKUP_LVL", "Undervoltage 27-2 V1 Pickup");
                    saAlias.AddProperty("D27_2_PKUP_DLY", "Undervoltage 27-2 V1 Pickup Delay");

                    //THD
                    saAlias.AddProperty("THD Alarm_ENABLED", "Total Harmonic Distortion Alarm Enabled");
                    saAlias.AddProperty("THD Alarm_ALARM", "Total Harmonic Distortion Alarm Pickup");


                    //Through Fault Monitor
                    saAlias.AddProperty("Through Fault Monitor_ENAB", "Enabled");
                    saAlias.AddProperty("Through Fault Monitor_WHICH_CURRENT", "Input Current");
                    saAlias.AddProperty("Through Fault Monitor_PKUP_LVL", "Pickup Level");
                    saAlias.AddProperty("Through Fault Monitor_HYSTERESIS", "Hysteresis");
                    saAlias.AddProperty("Through Fault Monitor_TP1", "Pickup Delay (Tp1)");
                    saAlias.AddProperty("Through Fault Monitor_TD1", "Dropout Delay (Td1)");
                    saAlias.AddProperty("Through Fault Monitor_I2T_ALARM_LIMIT", "I*I*t Alarm Limit");
                    saAlias.AddProperty("Through Fault Monitor_H_2ND_BLOCK", "2nd Harmonics Blocking");
                    saAlias.AddProperty("Through Fault Monitor_TP2", "Pickup Delay (Tp2)");
                    saAlias.AddProperty("Through Fault Monitor_TD2", "Dropout Delay (Td2)");
                    // "Through Fault Monitor_INPUT_TYPE" is the name the 4500 post-parse pass uses
                    // for the input-type copy it adds.
                    saAlias.AddProperty("Through Fault Monitor_INPUT_TYPE", "Input Type");

                    //81 Frequency V1 , V2
                    saAlias.AddProperty("D81_1_ENAB", "Over/Under-Frequency-1 - V1 Enabled");
                    saAlias.AddProperty("D81_1_PKUP_LVL", "Over/Under-Frequency-1 - V1 Pickup");
                    saAlias.AddProperty("D81_1_PKUP_DLY", "Over/Under-Frequency-1 - V1 Pickup Delay");

                    saAlias.AddProperty("D81_2_ENAB", "Over/Under-Frequency-2 - V1 Enabled");
                    saAlias.AddProperty("D81_2_PKUP_LVL", "Over/Under-Frequency-2 - V1 Pickup");
                    saAlias.AddProperty("D81_2_PKUP_DLY", "Over/Under-Frequency-2 - V1 Pickup Delay");

                    saAlias.AddProperty("D81_3_ENAB", "Over/Under-Frequency-3 - V1 Enabled");
                    saAlias.AddProperty("D81_3_PKUP_LVL", "Over/Under-Frequency-3 - V1 Pickup");
                    saAlias.AddProperty("D81_3_PKUP_DLY", "Over/Under-Frequency-3 - V1 Pickup Delay");

                    saAlias.AddProperty("D81_4_ENAB", "Over/Under-Frequency-4 - V1 Enabled");
                    saAlias.AddProperty("D81_4_PKUP_LVL", "Over/Under-Frequency-4 - V1 Pickup");
                    saAlias.AddProperty("D81_4_PKUP_DLY", "Over/Under-Frequency-4 - V1 Pickup Delay");

                    saAlias.AddProperty("D81_AUX_1_ENAB", "Over/Under-Frequency-1 - V2 Enabled");
                    saAlias.AddProperty("D81_AUX_1_PKUP_LVL", "Over/Under-Frequency-1 - V2 Pickup");
                    saAlias.AddProperty("D81_AUX_1_PKUP_DLY", "Over/Under-Frequency-1 - V2 Pickup Delay");

                    saAlias.AddProperty("D81_AUX_2_ENAB", "Over/Under-Frequency-2 - V2 Enabled");
                    saAlias.AddProperty("D81_AUX_2_PKUP_LVL", "Over/Under-Frequency-2 - V2 Pickup");
                    saAlias.AddProperty("D81_AUX_2_PKUP_DLY", "Over/Under-Frequency-2 - V2 Pickup Delay");

                    saAlias.AddProperty("D81_AUX_3_ENAB", "Over/Under-Frequency-3 - V2 Enabled");
                    saAlias.AddProperty("D81_AUX_3_PKUP_LVL", "Over/Under-Frequency-3 - V2 Pickup");
                    saAlias.AddProperty("D81_AUX_3_PKUP_DLY", "Over/Under-Frequency-3 - V2 Pickup Delay");

                    saAlias.AddProperty("D81_AUX_4_ENAB", "Over/Under-Frequency-4 - V2 Enabled");
                    saAlias.AddProperty("D81_AUX_4_PKUP_LVL", "Over/Under-Frequency-4 - V2 Pickup");
                    saAlias.AddProperty("D81_AUX_4_PKUP_DLY", "Over/Under-Frequency-4 - V2 Pickup Delay");

                    //59G Ground V1,V2
                    saAlias.AddProperty("D59G_1_ENAB", "Ground Overvoltage from Broken Delta PT-1 Enabled");
                    saAlias.AddProperty("D59G_1_PKUP_LVL", "Ground Overvoltage from Broken Delta PT-1 Pickup");
                    saAlias.AddProperty("D59G_1_PKUP_DLY", "Ground Overvoltage from Broken Delta PT-1 Pickup Delay");

                    saAlias.AddProperty("D59G_2_ENAB", "Ground Overvoltage from Broken Delta PT-2 Enabled");
                    saAlias.AddProperty("D59G_2_PKUP_LVL", "Ground Overvoltage from Broken Delta PT-2 Pickup");
                    saAlias.AddProperty("D59G_2_PKUP_DLY", "Ground Overvoltage from Broken Delta PT-2 Pickup Delay");

                    //67 Directional Overcurrent V1,V2
                    saAlias.AddProperty("D67_HV_ENABLED", "Directional Overcurrent HV Enabled");
                    saAlias.AddProperty("D67_HV_PKUP_LVL", "Directional Overcurrent HV Pickup");
                    saAlias.AddProperty("D67_HV_ALPHA", "Directional Overcurrent HV Alpha");
                    saAlias.AddProperty("D67_HV_BETA", "Directional Overcurrent HV Beta");
                    saAlias.AddProperty("D67_HV_CURVE", "Directional Overcurrent HV Curve Type");
                    saAlias.AddProperty("D67_HV_TMS", "Directional Overcurrent HV TMS");
                    saAlias.AddProperty("D67_HV_A", "Directional Overcurrent HV A");
                    saAlias.AddProperty("D67_HV_B", "Directional Overcurrent HV B");
                    saAlias.AddProperty("D67_HV_P", "Directional Overcurrent HV p");
                    saAlias.AddProperty("D67_HV_TR", "Directional Overcurrent HV TR");

                    saAlias.AddProperty("D67_LV_ENABLED", "Directional Overcurrent LV Enabled");
                    saAlias.AddProperty("D67_LV_PKUP_LVL", "Directional Overcurrent LV Pickup");
                    saAlias.AddProperty("D67_LV_ALPHA", "Directional Overcurrent LV Alpha");
                    saAlias.AddProperty("D67_LV_BETA", "Directional Overcurrent LV Beta");
                    saAlias.AddProperty("D67_LV_CURVE", "Directional Overcurrent LV Curve Type");
                    saAlias.AddProperty("D67_LV_TMS", "Directional Overcurrent LV TMS");
                    saAlias.AddProperty("D67_LV_A", "Directional Overcurrent LV A");
                    saAlias.AddProperty("D67_LV_B", "Directional Overcurrent LV B");
                    saAlias.AddProperty("D67_LV_P", "Directional Overcurrent LV p");
                    saAlias.AddProperty("D67_LV_TR", "Directional Overcurrent LV TR");
                    saAlias.AddProperty("D67_INPUT_TYPE", "Directional Overcurrent Input Type");

                    //67N Directional Earth Fault V1,V2
                    saAlias.AddProperty("D67N_HV_ENABLED", "Directional Earth Fault HV Enabled");
                    saAlias.AddProperty("D67N_HV_PKUP_LVL", "Directional Earth Fault HV 3I0 Pickup");
                    saAlias.AddProperty("D67N_HV_ALPHA", "Directional Earth Fault HV Alpha");
                    saAlias.AddProperty("D67N_HV_BETA", "Directional Earth Fault HV Beta");
                    saAlias.AddProperty("D67N_HV_CURVE", "Directional Earth Fault HV Curve Type");
                    saAlias.AddProperty("D67N_HV_TMS", "Directional Earth Fault HV TMS");
                    saAlias.AddProperty("D67N_HV_A", "Directional Earth Fault HV A");
                    saAlias.AddProperty("D67N_HV_B", "Directional Earth Fault HV B");
                    saAlias.AddProperty("D67N_HV_P", "Directional Earth Fault HV p");
                    saAlias.AddProperty("D67N_HV_TR", "Directional Earth Fault HV TR");

                    saAlias.AddProperty("D67N_LV_ENABLED", "Directional Earth Fault LV Enabled");
                    saAlias.AddProperty("D67N_LV_PKUP_LVL", "Directional Earth Fault LV 3I0 Pickup");
                    saAlias.AddProperty("D67N_LV_ALPHA", "Directional Earth Fault LV Alpha");
                    saAlias.AddProperty("D67N_LV_BETA", "Directional Earth Fault LV Beta");
                    saAlias.AddProperty("D67N_LV_CURVE", "Directional Earth Fault LV Curve Type");
                    saAlias.AddProperty("D67N_LV_TMS", "Directional Earth Fault LV TMS");
                    saAlias.AddProperty("D67N_LV_A", "Directional Earth Fault LV A");
                    saAlias.AddProperty("D67N_LV_B", "Directional Earth Fault LV B");
                    saAlias.AddProperty("D67N_LV_P", "Directional Earth Fault LV p");
                    saAlias.AddProperty("D67N_LV_TR", "Directional Earth Fault LV TR");
                    saAlias.AddProperty("D67N_INPUT_TYPE", "Directional Earth Fault Input Type");


                    //21N Zone 1,2,3 Group
                    saAlias.AddProperty("D21N1_ENAB", "Ground Distance: Zone 1 Enabled");
                    saAlias.AddProperty("D21N1_CHAR_TYPE", "Ground Distance: Zone 1 Type");
                    saAlias.AddProperty("D21N1_FWD_REACH", "Ground Distance: Zone 1 Forward Reach");
                    saAlias.AddProperty("D21N1_R1", "Ground Distance: Zone 1 Left Reach (R1)");
                    saAlias.AddProperty("D21N1_R2", "Ground Distance: Zone 1 Right Reach (R2)");
                    saAlias.AddProperty("D21N1_CHAR_ANGLE", "Ground Distance: Zone 1 Mho Char. Angle");
                    saAlias.AddProperty("D21N1_PICKUP_DELAY", "Ground Distance: Zone 1 Pickup Delay");
                    saAlias.AddProperty("D21N1_IDELTA_SUPERV", "Ground Distance: Zone 1 Ip Supervision");
                    saAlias.AddProperty("D21N1_3IO_SUPERV", "Ground Distance: Zone 1 3I0 Supervision");

                    saAlias.AddProperty("D21N2_ENAB", "Ground Distance: Zone 2 Enabled");
                    saAlias.AddProperty("D21N2_CHAR_TYPE", "Ground Distance: Zone 2 Type");
                    saAlias.AddProperty("D21N2_FWD_REACH", "Ground Distance: Zone 2 Forward Reach");
                    saAlias.AddProperty("D21N2_R1", "Ground Distance: Zone 2 Left Reach (R1)");
                    saAlias.AddProperty("D21N2_R2", "Ground Distance: Zone 2 Right Reach (R2)");
                    saAlias.AddProperty("D21N2_CHAR_ANGLE", "Ground Distance: Zone 2 Mho Char. Angle");
                    saAlias.AddProperty("D21N2_PICKUP_DELAY", "Ground Distance: Zone 2 Pickup Delay");
                    saAlias.AddProperty("D21N2_IDELTA_SUPERV", "Ground Distance: Zone 2 Ip Supervision");
                    saAlias.AddProperty("D21N2_3IO_SUPERV", "Ground Distance: Zone 2 3I0 Supervision");

                    saAlias.AddProperty("D21N3_ENAB", "Ground Distance: Zone 3 Enabled");
                    saAlias.AddProperty("D21N3_CHAR_TYPE", "Ground Distance: Zone 3 Type");
                    saAlias.AddProperty("D21N3_FWD_REACH", "Ground Distance: Zone 3 Forward Reach");
                    saAlias.AddProperty("D21N3_REV_REACH", "Ground Distance: Zone 3 Reverse Reach");
                    saAlias.AddProperty("D21N3_R1", "Ground Distance: Zone 3 Left Reach (R1)");
                    saAlias.AddProperty("D21N3_R2", "Ground Distance: Zone 3 Right Reach (R2)");
                    saAlias.AddProperty("D21N3_CHAR_ANGLE", "Ground Distance: Zone 3 Mho Char. Angle");
                    saAlias.AddProperty("D21N3_PICKUP_DELAY", "Ground Distance: Zone 3 Pickup Delay");
                    saAlias.AddProperty("D21N3_IDELTA_SUPERV", "Ground Distance: Zone 3 Ip Supervision");
                    saAlias.AddProperty("D21N3_3IO_SUPERV", "Ground Distance: Zone 3 3I0 Supervision");

                    //50,51,50N/51N V1,V2 Group
                    saAlias.AddProperty("D50_51HV_INPUT_TYPE", "Phase OverCurrent: Input Type");
                    saAlias.AddProperty("D50_51HV_D50_ENAB", "Phase OverCurrent: 50-HV");
                    saAlias.AddProperty("D50_51HV_D50_PKUP_LVL", "Phase OverCurrent: 50-HV Pickup");
                    saAlias.AddProperty("D50_51HV_D50_PKUP_DLY", "Phase OverCurrent: 50-HV Pickup Delay");
                    saAlias.AddProperty("D50_51HV_D51_ENAB", "Phase OverCurrent: 51-HV");
                    saAlias.AddProperty("D50_51HV_D51_PKUP_LVL", "Phase OverCurrent: 51-HV Pickup");
                    saAlias.AddProperty("D50_51HV_CURVE", "Phase OverCurrent: 51-HV Curve Type");
                    saAlias.AddProperty("D50_51HV_TMS", "Phase OverCurrent: 51-HV TMS");
                    saAlias.AddProperty("D50_51HV_A", "Phase OverCurrent: 51-HV A");
                    saAlias.AddProperty("D50_51HV_B", "Phase OverCurrent: 51-HV B");
                    saAlias.AddProperty("D50_51HV_P", "Phase OverCurrent: 51-HV p");
                    saAlias.AddProperty("D50_51HV_TR", "Phase OverCurrent: 51-HV TR");

                    saAlias.AddProperty("D50_51LV_D50_ENAB", "Phase OverCurrent: 50-LV");
                    saAlias.AddProperty("D50_51LV_D50_PKUP_LVL", "Phase OverCurrent: 50-LV Pickup");
                    saAlias.AddProperty("D50_51LV_D50_PKUP_DLY", "Phase OverCurrent: 50-LV Pickup Delay");
                    saAlias.AddProperty("D50_51LV_D51_ENAB", "Phase OverCurrent: 51-LV");
                    saAlias.AddProperty("D50_51LV_D51_PKUP_LVL", "Phase OverCurrent: 51-LV Pickup");
                    saAlias.AddProperty("D50_51LV_CURVE", "Phase OverCurrent: 51-LV Curve Type");
                    saAlias.AddProperty("D50_51LV_TMS", "Phase OverCurrent: 51-LV TMS");
                    saAlias.AddProperty("D50_51LV_A", "Phase OverCurrent: 51-LV A");
                    saAlias.AddProperty("D50_51LV_B", "Phase OverCurrent: 51-LV B");
                    saAlias.AddProperty("D50_51LV_P", "Phase OverCurrent: 51-LV p");
                    saAlias.AddProperty("D50_51LV_TR", "Phase OverCurrent: 51-LV TR");

                    saAlias.AddProperty("D50_51TV_D50_ENAB", "Phase OverCurrent: 50-TV");
                    saAlias.AddProperty("D50_51TV_D50_PKUP_LVL", "Phase OverCurrent: 50-TV Pickup");
                    saAlias.AddProperty("D50_51TV_D50_PKUP_DLY", "Phase OverCurrent: 50-TV Pickup Delay");
                    saAlias.AddProperty("D50_51TV_D51_ENAB", "Phase OverCurrent: 51-TV");
                    saAlias.AddProperty("D50_51TV_D51_PKUP_LVL", "Phase OverCurrent: 51-TV Pickup");
                    saAlias.AddProperty("D50_51TV_CURVE", "Phase OverCurrent: 51-TV Curve Type");
                    saAlias.AddProperty("D50_51TV_TMS", "Phase OverCurrent: 51-TV TMS");
                    saAlias.AddProperty("D50_51TV_A", "Phase OverCurrent: 51-TV A");
                    saAlias.AddProperty("D50_51TV_B", "Phase OverCurrent: 51-TV B");
                    saAlias.AddProperty("D50_51TV_P", "Phase OverCurrent: 51-TV p");
                    saAlias.AddProperty("D50_51TV_TR", "Phase OverCurrent: 51-TV TR");

                    saAlias.AddProperty("D51HV_INPUT_TYPE", "Phase OverCurrent: HV Input Type");
                    saAlias.AddProperty("D51HV_D50_ENAB", "Phase OverCurrent: 50-HV");
                    saAlias.AddProperty("D51HV_D50_PKUP_LVL", "Phase OverCurrent: 50-HV Pickup");
                    saAlias.AddProperty("D51HV_D50_PKUP_DLY", "Phase OverCurrent: 50-HV Pickup Delay");
                    saAlias.AddProperty("D51HV_D51_ENAB", "Phase OverCurrent: 51-HV");
                    saAlias.AddProperty("D51HV_D51_PKUP_LVL", "Phase OverCurrent: 51-HV Pickup");
                    saAlias.AddProperty("D51HV_CURVE", "Phase OverCurrent: 51-HV Curve Type");
                    saAlias.AddProperty("D51HV_TMS", "Phase OverCurrent: 51-HV TMS");
                    saAlias.AddProperty("D51HV_A", "Phase OverCurrent: 51-HV A");
                    saAlias.AddProperty("D51HV_B", "Phase OverCurrent: 51-HV B");
                    saAlias.AddProperty("D51HV_P", "Phase OverCurrent: 51-HV p");
                    saAlias.AddProperty("D51HV_TR", "Phase OverCurrent: 51-HV TR");

                    saAlias.AddProperty("D51LV_INPUT_TYPE", "Phase OverCurrent: LV Input Type");
                    saAlias.AddProperty("D51LV_D50_ENAB", "Phase OverCurrent: 50-LV");
                    saAlias.AddProperty("D51LV_D50_PKUP_LVL", "Phase OverCurrent: 50-LV Pickup");
                    saAlias.AddProperty("D51LV_D50_PKUP_DLY", "Phase OverCurrent: 50-LV Pickup Delay");
                    saAlias.AddProperty("D51LV_D51_ENAB", "Phase OverCurrent: 51-LV");
                    saAlias.AddProperty("D51LV_D51_PKUP_LVL", "Phase OverCurrent: 51-LV Pickup");
                    saAlias.AddProperty("D51LV_CURVE", "Phase OverCurrent: 51-LV Curve Type");
                    saAlias.AddProperty("D51LV_TMS", "Phase OverCurrent: 51-LV TMS");
                    saAlias.AddProperty("D51LV_A", "Phase OverCurrent: 51-LV A");
                    saAlias.AddProperty("D51LV_B", "Phase OverCurrent: 51-LV B");
                    saAlias.AddProperty("D51LV_P", "Phase OverCurrent: 51-LV p");
                    saAlias.AddProperty("D51LV_TR", "Phase OverCurrent: 51-LV TR");

                    saAlias.AddProperty("D51TV_INPUT_TYPE", "Phase OverCurrent: TV Input Type");
                    saAlias.AddProperty("D51TV_D50_ENAB", "Phase OverCurrent: 50-TV");
                    saAlias.AddProperty("D51TV_D50_PKUP_LVL", "Phase OverCurrent: 50-TV Pickup");
                    saAlias.AddProperty("D51TV_D50_PKUP_DLY", "Phase OverCurrent: 50-TV Pickup Delay");
                    saAlias.AddProperty("D51TV_D51_ENAB", "Phase OverCurrent: 51-TV");
                    saAlias.AddProperty("D51TV_D51_PKUP_LVL", "Phase OverCurrent: 51-TV Pickup");
                    saAlias.AddProperty("D51TV_CURVE", "Phase OverCurrent: 51-TV Curve Type");
                    saAlias.AddProperty("D51TV_TMS", "Phase OverCurrent: 51-TV TMS");
                    saAlias.AddProperty("D51TV_A", "Phase OverCurrent: 51-TV A");
                    saAlias.AddProperty("D51TV_B", "Phase OverCurrent: 51-TV B");
                    saAlias.AddProperty("D51TV_P", "Phase OverCurrent: 51-TV p");
                    saAlias.AddProperty("D51TV_TR", "Phase OverCurrent: 51-TV TR");

                    saAlias.AddProperty("D51ADP_ENABLED", "51ADP Adaptive OverCurrent");
                    saAlias.AddProperty("D51ADP_MNLOL", "51ADP Adaptive OverCurrent: Multiple of Normal Loss of Life");


                    // Neutral overcurrent labels come in D50_51N and D51N pairs with the same
                    // text. The *_NEU_CTRATIO keys are the names of the entries
                    // AddCTTurnsRatioAndNeuCTRatioTo50N51N inserts.
                    saAlias.AddProperty("D50_51NHV_INPUT_TYPE", "Neutral OverCurrent: Measurement");
                    saAlias.AddProperty("D51NHV_INPUT_TYPED51NHV_INPUT_TYPE", "Neutral OverCurrent: HV Measurement");
                    saAlias.AddProperty("D50_51NHV_D50_ENAB", "Neutral OverCurrent: 50G-HV");
                    saAlias.AddProperty("D51NHV_D50_ENAB", "Neutral OverCurrent: 50G-HV");
                    saAlias.AddProperty("D50_51NHV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-HV Pickup");
                    saAlias.AddProperty("D51NHV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-HV Pickup");
                    saAlias.AddProperty("D50_51NHV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-HV Pickup Delay");
                    saAlias.AddProperty("D51NHV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-HV Pickup Delay");
                    saAlias.AddProperty("D50_51NHV_D51_ENAB", "Neutral OverCurrent: 51G-HV");
                    saAlias.AddProperty("D51NHV_D51_ENAB", "Neutral OverCurrent: 51G-HV");
                    saAlias.AddProperty("D50_51NHV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-HV Pickup");
                    saAlias.AddProperty("D51NHV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-HV Pickup");
                    saAlias.AddProperty("D50_51NHV_CURVE", "Neutral OverCurrent: 51G-HV Curve Type");
                    saAlias.AddProperty("D51NHV_CURVE", "Neutral OverCurrent: 51G-HV Curve Type");
                    saAlias.AddProperty("D50_51NHV_TMS", "Neutral OverCurrent: 51G-HV TMS");
                    saAlias.AddProperty("D51NHV_TMS", "Neutral OverCurrent: 51G-HV TMS");
                    saAlias.AddProperty("D50_51NHV_A", "Neutral OverCurrent: 51G-HV A");
                    saAlias.AddProperty("D51NHV_A", "Neutral OverCurrent: 51G-HV A");
                    saAlias.AddProperty("D50_51NHV_B", "Neutral OverCurrent: 51G-HV B");
                    saAlias.AddProperty("D51NHV_B", "Neutral OverCurrent: 51G-HV B");
                    saAlias.AddProperty("D50_51NHV_P", "Neutral OverCurrent: 51G-HV p");
                    saAlias.AddProperty("D51NHV_P", "Neutral OverCurrent: 51G-HV P");
                    saAlias.AddProperty("D50_51NHV_TR", "Neutral OverCurrent: 51G-HV TR");
                    saAlias.AddProperty("D51NHV_TR", "Neutral OverCurrent: 51G-HV TR");
                    saAlias.AddProperty("D50_51NHV_NEU_CTRATIO", "Neutral OverCurrent: 51G-HV CT Turns Ratio");

                    saAlias.AddProperty("D51NLV_INPUT_TYPE", "Neutral OverCurrent: LV Measurement");
                    saAlias.AddProperty("D50_51NLV_D50_ENAB", "Neutral OverCurrent: 50G-LV");
                    saAlias.AddProperty("D51NLV_D50_ENAB", "Neutral OverCurrent: 50G-LV");
                    saAlias.AddProperty("D50_51NLV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-LV Pickup");
                    saAlias.AddProperty("D51NLV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-LV Pickup");
                    saAlias.AddProperty("D50_51NLV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-LV Pickup Delay");
                    saAlias.AddProperty("D51NLV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-LV Pickup Delay");
                    saAlias.AddProperty("D50_51NLV_D51_ENAB", "Neutral OverCurrent: 51G-LV");
                    saAlias.AddProperty("D51NLV_D51_ENAB", "Neutral OverCurrent: 51G-LV");
                    saAlias.AddProperty("D50_51NLV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-LV Pickup");
                    saAlias.AddProperty("D51NLV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-LV Pickup");
                    saAlias.AddProperty("D50_51NLV_CURVE", "Neutral OverCurrent: 51G-LV Curve Type");
                    saAlias.AddProperty("D51NLV_CURVE", "Neutral OverCurrent: 51G-LV Curve Type");
                    saAlias.AddProperty("D50_51NLV_TMS", "Neutral OverCurrent: 51G-LV TMS");
                    saAlias.AddProperty("D51NLV_TMS", "Neutral OverCurrent: 51G-LV TMS");
                    saAlias.AddProperty("D50_51NLV_A", "Neutral OverCurrent: 51G-LV A");
                    saAlias.AddProperty("D51NLV_A", "Neutral OverCurrent: 51G-LV A");
                    saAlias.AddProperty("D50_51NLV_B", "Neutral OverCurrent: 51G-LV B");
                    saAlias.AddProperty("D51NLV_B", "Neutral OverCurrent: 51G-LV B");
                    saAlias.AddProperty("D50_51NLV_P", "Neutral OverCurrent: 51G-LV p");
                    saAlias.AddProperty("D51NLV_P", "Neutral OverCurrent: 51G-LV P");
                    saAlias.AddProperty("D50_51NLV_TR", "Neutral OverCurrent: 51G-LV TR");
                    saAlias.AddProperty("D51NLV_TR", "Neutral OverCurrent: 51G-LV TR");
                    saAlias.AddProperty("D50_51NLV_NEU_CTRATIO", "Neutral OverCurrent: 51G-LV CT Turns Ratio");

                    saAlias.AddProperty("D51NTV_D50_ENAB", "Neutral OverCurrent: 50G-TV");
                    saAlias.AddProperty("D51NTV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-TV Pickup");
                    saAlias.AddProperty("D51NTV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-TV Pickup Delay");
                    saAlias.AddProperty("D51NTV_D51_ENAB", "Neutral OverCurrent: 51G-TV");
                    saAlias.AddProperty("D51NTV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-TV Pickup");
                    saAlias.AddProperty("D51NTV_CURVE", "Neutral OverCurrent: 51G-TV Curve Type");
                    saAlias.AddProperty("D51NTV_TMS", "Neutral OverCurrent: 51G-TV TMS");
                    saAlias.AddProperty("D51NTV_A", "Neutral OverCurrent: 51G-TV A");
                    saAlias.AddProperty("D51NTV_B", "Neutral OverCurrent: 51G-TV B");
                    saAlias.AddProperty("D51NTV_P", "Neutral OverCurrent: 51G-TV p");
                    saAlias.AddProperty("D51NTV_TR", "Neutral OverCurrent: 51G-TV TR");
                    saAlias.AddProperty("D50_51NTV_NEU_CTRATIO", "Neutral OverCurrent: 51G-TV CT Turns Ratio");

                    //59 OverVoltage V1, V2
                    saAlias.AddProperty("D59_1_MAIN_ENAB", "OverVoltage: 59-1 V1");
                    saAlias.AddProperty("D59_1_MAIN_GATESWITCH", "OverVoltage: 59-1 V1 GateSwitch");
                    saAlias.AddProperty("D59_1_MAIN_PKUP_LVL", "OverVoltage: 59-1 V1 Pickup");
                    saAlias.AddProperty("D59_1_MAIN_PKUP_DLY", "OverVoltage: 59-1 V1 Pickup Delay");

                    saAlias.AddProperty("D59_2_MAIN_ENAB", "OverVoltage: 59-2 V1");
                    saAlias.AddProperty("D59_2_MAIN_GATESWITCH", "OverVoltage: 59-2 V1 GateSwitch");
                    saAlias.AddProperty("D59_2_MAIN_PKUP_LVL", "OverVoltage: 59-2 V1 Pickup");
                    saAlias.AddProperty("D59_2_MAIN_PKUP_DLY", "OverVoltage: 59-2 V1 Pickup Delay");

                    saAlias.AddProperty("D59_1_AUX_ENAB", "OverVoltage: 59-1 V2");
                    saAlias.AddProperty("D59_1_AUX_GATESWITCH", "OverVoltage: 59-1 V2 GateSwitch");
                    saAlias.AddProperty("D59_1_AUX_PKUP_LVL", "OverVoltage: 59-1 V2 Pickup");
                    saAlias.AddProperty("D59_1_AUX_PKUP_DLY", "OverVoltage: 59-1 V2 Pickup Delay");

                    saAlias.AddProperty("D59_2_AUX_ENAB", "OverVoltage: 59-2 V2");
                    saAlias.AddProperty("D59_2_AUX_GATESWITCH", "OverVoltage: 59-2 V2 GateSwitch");
                    saAlias.AddProperty("D59_2_AUX_PKUP_LVL", "OverVoltage: 59-2 V2 Pickup");
                    saAlias.AddProperty("D59_2_AUX_PKUP_DLY", "OverVoltage: 59-2 V2 Pickup Delay");

                    saAlias.AddProperty("D59_1_ENAB", "OverVoltage: 59-1 V1");
                    saAlias.AddProperty("D59_1_GATESWITCH", "OverVoltage: 59-1 V1 GateSwitch");
                    saAlias.AddProperty("D59_1_PKUP_LVL", "OverVoltage: 59-1 V1 Pickup");
                    saAlias.AddProperty("D59_1_PKUP_DLY", "OverVoltage: 59-1 V1 Pickup Delay");

                    saAlias.AddProperty("D59_2_ENAB", "OverVoltage: 59-2 V1");
                    saAlias.AddProperty("D59_2_GATESWITCH", "OverVoltage: 59-2 V1 GateSwitch");
                    saAlias.AddProperty("D59_2_PKUP_LVL", "OverVoltage: 59-2 V1 Pickup");
                    saAlias.AddProperty("D59_2_PKUP_DLY", "OverVoltage: 59-2 V1 Pickup Delay");

                    //21P Group
                    saAlias.AddProperty("D21P1_ENAB", "Phase Distance: Zone 1");
                    saAlias.AddProperty("D21P1_CHAR_TYPE", "Phase Distance: Zone 1 Type");
                    saAlias.AddProperty("D21P1_FWD_REACH", "Phase Distance: Zone 1 Forward Reach");
                    saAlias.AddProperty("D21P1_R1", "Phase Distance: Zone 1 Left Reach (R1)");
                    saAlias.AddProperty("D21P1_R2", "Phase Distance: Zone 1 Right Reach (R2)");
                    saAlias.AddProperty("D21P1_CHAR_ANGLE", "Phase Distance: Zone 1 Mho Char. Angle");
                    saAlias.AddProperty("D21P1_PICKUP_DELAY", "Phase Distance: Zone 1 Pickup Delay");
                    saAlias.AddProperty("D21P1_IDELTA_SUPERV", "Phase Distance: Zone 1 Ip Supervision");

                    saAlias.AddProperty("D21P2_ENAB", "Phase Distance: Zone 2");
                    saAlias.AddProperty("D21P2_CHAR_TYPE", "Phase Distance: Zone 2 Type");
                    saAlias.AddProperty("D21P2_FWD_REACH", "Phase Distance: Zone 2 Forward Reach");
                    saAlias.AddProperty("D21P2_R1", "Phase Distance: Zone 2 Left Reach (R1)");
                    saAlias.AddProperty("D21P2_R2", "Phase Distance: Zone 2 Right Reach (R2)");
                    saAlias.AddProperty("D21P2_CHAR_ANGLE", "Phase Distance: Zone 2 Mho Char. Angle");
                    saAlias.AddProperty("D21P2_PICKUP_DELAY", "Phase Distance: Zone 2 Pickup Delay");
                    saAlias.AddProperty("D21P2_IDELTA_SUPERV", "Phase Distance: Zone 2 Ip Supervision");

                    saAlias.AddProperty("D21P3_ENAB", "Phase Distance: Zone 3");
                    saAlias.AddProperty("D21P3_CHAR_TYPE", "Phase Distance: Zone 3 Type");
                    saAlias.AddProperty("D21P3_FWD_REACH", "Phase Distance: Zone 3 Forward Reach");
                    saAlias.AddProperty("D21P3_REV_REACH", "Phase Distance: Zone 3 Reverse Reach");
                    saAlias.AddProperty("D21P3_R1", "Phase Distance: Zone 3 Left Reach (R1)");
                    saAlias.AddProperty("D21P3_R2", "Phase Distance: Zone 3 Right Reach (R2)");
                    saAlias.AddProperty("D21P3_CHAR_ANGLE", "Phase Distance: Zone 3 Mho Char. Angle");
                    saAlias.AddProperty("D21P3_PICKUP_DELAY", "Phase Distance: Zone 3 Pickup Delay");
                    saAlias.AddProperty("D21P3_IDELTA_SUPERV", "Phase Distance: Zone 3 Ip Supervision");
                    
                    // D21TILT_21N_ANGLE, D21LOADIMP_RESISTANCE and D21LOADIMP_REACTANCE are the
                    // entries Update21NWithTiltAndLoadImpedanceFrom21P copies to 21N.
                    saAlias.AddProperty("D21TILT_21P_ANGLE", "21P - Phase Reactance Tilt Angle");
                    saAlias.AddProperty("D21TILT_21N_ANGLE", "21N - Ground Reactance Tilt Angle");

                    saAlias.AddProperty("D21LOADIMP_RESISTANCE", "Load Resistance (R)");
                    saAlias.AddProperty("D21LOADIMP_REACTANCE", "Load Reactance (X)");

                    saAlias.AddProperty("D21LOAD_ENAB", "Load Encroachment");
                    saAlias.AddProperty("D21LOAD_R1", "Load Encroachment: Impedance LHS");
                    saAlias.AddProperty("D21LOAD_UPPER_ANGLE1", "Load Encroachment: Upper Angle LHS");
                    saAlias.AddProperty("D21LOAD_LOWER_ANGLE1", "Load Encroachment: Lower Angle LHS");
                    saAlias.AddProperty("D21LOAD_R2", "Load Encroachment Impedance: RHS");
                    saAlias.AddProperty("D21LOAD_UPPER_ANGLE2", "Load Encroachment: Upper Angle RHS");
                    saAlias.AddProperty("D21LOAD_LOWER_ANGLE2", "Load Encroachment: Lower Angle RHS");

                    //68 Power Out_Of_Step
                    saAlias.AddProperty("68_MODE", "Power Swing Block: Mode");
                    saAlias.AddProperty("68_ZONE1_BLOCK", "Power Swing Block: Zone 1 Blocking");
                    saAlias.AddProperty("68_ZONE2_BLOCK", "Power Swing Block: Zone 2 Blocking");
                    saAlias.AddProperty("68_ZONE3_BLOCK", "Power Swing Block: Zone 3 Blocking");
                    saAlias.AddProperty("68_TIMER", "Power Swing Block: Out of Step Swing Timer");
                    saAlias.AddProperty("68_I1_SUPERV", "Power Swing Block: I1 Supervision");
                    saAlias.AddProperty("68_3IO_BLOCK", "Power Swing Block: 3Io Blocking");
                    saAlias.AddProperty("68_RESET_TIME", "Power Swing Block: Blocking Reset Time");

                    saAlias.AddProperty("68_R1", "Power Swing Block: LHS Blinder - Outer (R1)");
                    saAlias.AddProperty("68_R2", "Power Swing Block: LHS Blinder - Inner (R2)");
                    saAlias.AddProperty("68_R3", "Power Swing Block: RHS Blinder - Inner(R3)");
                    saAlias.AddProperty("68_R4", "Power Swing Block: RHS Blinder - Outer(R4)");
                    saAlias.AddProperty("68_X4", "Power Swing Block: Top Blinder - Outer (X4)");
                    saAlias.AddProperty("68_X3", "Power Swing Block: Top Blinder - Inner (X3)");
                    saAlias.AddProperty("68_X2", "Power Swing Block: Bottom Blinder - Inner (X2)");
                    saAlias.AddProperty("68_X1", "Power Swing Block: Bottom Blinder - Outer (X1)");

                    //SystemParameters Nameplate
                    saAlias.AddProperty("NAMEPLATE_PHASECAP", "Transformer 3 Phase Capacity");

                    saAlias.AddProperty("NAMEPLATE_WINDINGS", "Transformer Windings");

                    saAlias.AddProperty("NAMEPLATE_TAPCHANGERATE", "Tap Changer Range");


                    saAlias.AddProperty("NAMEPLATE_REFERENCE_PT", "Reference PT");
                    saAlias.AddProperty("NAMEPLATE_PTSOURCE", "Reference PT");
                    saAlias.AddProperty("NAMEPLATE_AUTOTRANSFORMER", "Auto Transformer");
                    saAlias.AddProperty("NAMEPLATE_NORMAL_LOL_THS", "Auto Transformer");
                    saAlias.AddProperty("NAMEPLATE_TARGET_LATCH", "Target Latching ON (global)");

                    saAlias.AddProperty("NAMEPLATE_TEMPRISE", "Transformer Temperature Rise");
                    saAlias.AddProperty("NAMEPLATE_COOL", "Transformer Cooling Method");
                    saAlias.AddProperty("NAMEPLATE_TRISEHS", "Temp. Rise Hot Spot (TriseHS)");
                    saAlias.AddProperty("NAMEPLATE_TRISETOP", "Temp. Rise Top Oil (TriseTop)");

                    saAlias.AddProperty("NAMEPLATE_TAUHS", "Temp. Time Const. Hot Spot (TauHS)");
                    saAlias.AddProperty("NAMEPLATE_TAUTOP", "Temp. Time Const. Top Oil (TauTop)");

                    saAlias.AddProperty("NAMEPLATE_R", "Ratio of Load Loss to Iron Loss (R)");
                    saAlias.AddProperty("NAMEPLATE_M", "Hot Spot Temp. Exponent (m)");
                    saAlias.AddProperty("NAMEPLATE_N", "Top Oil Temp. Exponent (n)");
                    // "TOPOIL" is the entry UpdateSystemParametersWithTopoilFromRecord moves from
                    // RECORD into System Parameters.
                    saAlias.AddProperty("TOPOIL", "Temp. Scaling TopOil");

                    //Voltage Input Connection V1,V2, VG V3
                    saAlias.AddProperty("V1_PT_PRIMARY", "HV Voltage Input Connection: PT Primary");
                    saAlias.AddProperty("V1_PT_SECONDARY", "HV Voltage Input Connection: PT Secondary");
                    saAlias.AddProperty("V1_PT_TURNS_RATIO", "HV Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("NAMEPLATE_V1_PTRATIO", "HV Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("NAMEPLATE_PTRATIO", "HV Voltage Input Connection: PT Turns Ratio");

                    saAlias.AddProperty("V2_PT_PRIMARY", "LV Voltage Input Connection: PT Primary");
                    saAlias.AddProperty("V2_PT_SECONDARY", "LV Voltage Input Connection: PT Secondary");
                    saAlias.AddProperty("V2_PT_TURNS_RATIO", "LV Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("NAMEPLATE_V2_PTRATIO", "LV Voltage Input Connection: PT Turns Ratio");

                    saAlias.AddProperty("VG_PT_PRIMARY", "Neutral Voltage Input Connection: PT Primary");
                    saAlias.AddProperty("VG_PT_SECONDARY", "Neutral Voltage Input Connection: PT Secondary");
                    saAlias.AddProperty("VG_PT_TURNS_RATIO", "Neutral Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("NAMEPLATE_VOPEN_PTRATIO", "Neutral Voltage Input Connection: PT Turns Ratio");
                    //Winding Data
                    saAlias.AddProperty("HV_VOLTAGE", "Winding Data: HV Voltage");
                    saAlias.AddProperty("HV_CONNECTION", "Winding Data: HV Connection");
                    saAlias.AddProperty("HV_PHASE", "Winding Data: HV Phase");
                    saAlias.AddProperty("LV_VOLTAGE", "Winding Data: LV Voltage");
                    saAlias.AddProperty("LV_CONNECTION", "Winding Data: LV Connection");
                    saAlias.AddProperty("LV_PHASE", "Winding Data: LV Phase");
                    saAlias.AddProperty("TV_VOLTAGE", "Winding Data: TV Voltage");
                    saAlias.AddProperty("TV_CONNECTION", "Winding Data: TV Connection");
                    saAlias.AddProperty("TV_PHASE", "Winding Data: TV Phase");

                    //Ambient Temperature V1
                    saAlias.AddProperty("TEMPSCALING_AMB_HIGHTEMP", "Ambient Max Valid Temparature");
                    saAlias.AddProperty("TEMPSCALING_AMB_LOWTEMP", "Ambient Min Valid Temparature");
                    saAlias.AddProperty("TEMPSCALING_AMB_HIGHCUR", "Ambient Max Correlating Current Value");
                    saAlias.AddProperty("TEMPSCALING_AMB_LOWCUR", "Ambient Min Correlating Current Value");

                    //TopOil Temperature V1
                    saAlias.AddProperty("TEMPSCALING_TOPOIL_HIGHTEMP", "Top-Oil Max Valid Temparature");
                    saAlias.AddProperty("TEMPSCALING_TOPOIL_LOWTEMP", "Top-Oil Min Valid Temparature");
                    saAlias.AddProperty("TEMPSCALING_TOPOIL_HIGHCUR", "Top-Oil Max Correlating Current Value");
                    saAlias.AddProperty("TEMPSCALING_TOPOIL_LOWCUR", "Top-Oil Min Correlating Current Value");

                    //Input definitions
                    for (int i = 1; i <= 5; i++)
                    {
                        saAlias.AddProperty("WND_INPUT" + i.ToString(), "Current Input " + i.ToString() + " Winding");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTCONN", "Current Input " + i.ToString() + " Connection");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTPHASE", "Current Input " + i.ToString() + " Phase");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CT_PRIMARY", "Current Input " + i.ToString() + " CT Primary");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTFORMAT", "Current Input " + i.ToString() + " CT Secondary");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTTURNS_RATIO", "Current Input " + i.ToString() + " Turns Ratio");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_DIGCONTROLS", "Current Input " + i.ToString() + " External Input Selection");
                    }

                    // Neutral inputs IN1 and IN2. Their CT turns ratio entries are what
                    // Update87NWithINSectionsFromSystemParameters copies into 87N as the HV and LV
                    // neutral CT ratios.
                    for (int i = 1; i <= 2; i++)
                    {
                        saAlias.AddProperty("IN" + i.ToString() + "_CT_PRIMARY", "Current IN " + i.ToString() + " CT Primary");
                        saAlias.AddProperty("IN" + i.ToString() + "_CTFORMAT", "Current IN " + i.ToString() + " CT Secondary");
                        saAlias.AddProperty("IN" + i.ToString() + "_CTTURNS_RATIO", "Current IN " + i.ToString() + " CT Turns Ratio");
                        saAlias.AddProperty("IN" + i.ToString() + "_DIGCONTROLS", "Current IN " + i.ToString() + " External Input Selection");
                    }

                    // Shorter "_CTTURNS" spellings for the same ratios; the 87N pass also accepts
                    // them.
                    for (int i = 1; i <= 5; i++)
                    {
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTTURNS", "Current Input " + i.ToString() + " Turns Ratio");
                    }
                    for (int i = 1; i <= 2; i++)
                    {
                        saAlias.AddProperty("IN" + i.ToString() + "_CTTURNS", "CurrentIN " + i.ToString() + " CT Turns Ratio");
                    }

                    // Output signal labels from here on: trip and alarm names for each protection
                    // function.
                    saAlias.AddProperty("PHASE_A_TRIP", "Phase A");
                    saAlias.AddProperty("PHASE_B_TRIP", "Phase B");
                    saAlias.AddProperty("PHASE_C_TRIP", "Phase C");
                    saAlias.AddProperty("PHASE_G_TRIP", "Ground");

                    //87 Differential
                    saAlias.AddProperty("D87TRIP", "87 Trip");
                    saAlias.AddProperty("D87NHVTRIP", "87N-HV Trip");
                    saAlias.AddProperty("D87NLVTRIP", "87N-LV Trip");
                    saAlias.AddProperty("D87NTVTRIP", "87N-TV Trip");
                    saAlias.AddProperty("D87ALARM", "87 Alarm");
                    saAlias.AddProperty("D2HARMONICRESTRAINT", "2nd Harmonic Restraint");
                    saAlias.AddProperty("D5HARMONICRESTRAINT", "5th Harmonic Restraint");

                    //49 Thermal overload
                    saAlias.AddProperty("D49_1TRIPALARM", "49-1");
                    saAlias.AddProperty("D49_2TRIPALARM", "49-2");
                    saAlias.AddProperty("D49_3TRIPALARM", "49-3");
                    saAlias.AddProperty("D49_4TRIPALARM", "49-4");
                    saAlias.AddProperty("D49_5TRIPALARM", "49-5");
                    saAlias.AddProperty("D49_6TRIPALARM", "49-6");
                    saAlias.AddProperty("D49_7TRIPALARM", "49-7");
                    saAlias.AddProperty("D49_8TRIPALARM", "49-8");
                    saAlias.AddProperty("D49_9TRIPALARM", "49-9");
                    saAlias.AddProperty("D49_10TRIPALARM", "49-10");
                    saAlias.AddProperty("D49_11TRIPALARM", "49-11");
                    saAlias.AddProperty("D49_12TRIPALARM", "49-12");

                    //TOEWS
                    saAlias.AddProperty("TOEWS_E15MINALARM", "TOEWS 15 Min Alarm");
                    saAlias.AddProperty("TOEWS_E30MINALARM", "TOEWS 30 Min Alarm");
                    saAlias.AddProperty("TOEWS_TRIP", "TOEWS Trip");

                    //24 Overexcitation
                    saAlias.AddProperty("D24INV_MAIN_TRIP", "24INV V1 Trip");
                    saAlias.AddProperty("D24INV_MAIN_ALARM", "24INV V1 Alarm");
                    saAlias.AddProperty("D24DEF_1_MAIN_TRIP", "24DEF-1 V1 Trip");
                    saAlias.AddProperty("D24DEF_2_MAIN_TRIP", "24DEF-2 V1 Trip");

                    saAlias.AddProperty("D24INV_AUX_TRIP", "24INV V2 Trip");
                    saAlias.AddProperty("D24INV_AUX_ALARM", "24INV V2 Alarm");
                    saAlias.AddProperty("D24DEF_1_AUX_TRIP", "24DEF-1 V2 Trip");
                    saAlias.AddProperty("D24DEF_2_AUX_TRIP", "24DEF-2 V2 Trip");

                    //59N Zero Seq Overvoltage
                    saAlias.AddProperty("D59N_MAIN_TRIP", "59N V1 Trip");
                    saAlias.AddProperty("D59N_MAIN_ALARM", "59N V1 Alarm");

                    saAlias.AddProperty("D59N_AUX_TRIP", "59N V2 Trip");
                    saAlias.AddProperty("D59N_AUX_ALARM", "59N V2 Alarm");

                    //59G Ground Overvoltage
                    saAlias.AddProperty("D59G_1_TRIP", "59G-1 Trip");
                    saAlias.AddProperty("D59G_2_TRIP", "59G-2 Trip");

                    //27 Under Voltage
                    saAlias.AddProperty("D27_1_MAIN_TRIP", "27-1 V1 Trip");
                    saAlias.AddProperty("D27_2_MAIN_TRIP", "27-2 V1 Trip");

                    saAlias.AddProperty("D27_1_AUX_TRIP", "27-1 V2 Trip");
                    saAlias.AddProperty("D27_2_AUX_TRIP", "27-2 V2 Trip");

                    //60 Phase Undervoltage
                    saAlias.AddProperty("D60_MAIN_ALARM", "60 V1 Alarm");
                    saAlias.AddProperty("D60_AUX_ALARM", "60 V2 Alarm");

                    //THD
                    saAlias.AddProperty("THDALARM", "THD Alarm");

                    //Flags Relay Condition
                    saAlias.AddProperty("SELFCHECKFAIL_ALARM", "Self Check Fail Alarm");
                    saAlias.AddProperty("TIME_SYCN_LOSS", "Time Sync Loss");
                    saAlias.AddProperty("IEC61850_COMM_ALRM", "IEC 61850 Comm Alarm");

                    //81 Frequency V1 , V2 Group
                    saAlias.AddProperty("D81_MAIN_1_TRIP", "81-1 V1 Trip");
                    saAlias.AddProperty("D81_MAIN_2_TRIP", "81-2 V1 Trip");
                    saAlias.AddProperty("D81_MAIN_3_TRIP", "81-3 V1 Trip");
                    saAlias.AddProperty("D81_MAIN_4_TRIP", "81-4 V1 Trip");

                    saAlias.AddProperty("D81_AUX_1_TRIP", "81-1 V2 Trip");
                    saAlias.AddProperty("D81_AUX_2_TRIP", "81-2 V2 Trip");
                    saAlias.AddProperty("D81_AUX_3_TRIP", "81-3 V2 Trip");
                    saAlias.AddProperty("D81_AUX_4_TRIP", "81-4 V2 Trip");

                    //50BF
                    saAlias.AddProperty("D50BFINPUT1_1_TRIP", "50BF Input1-1 Trip");
                    saAlias.AddProperty("D50BFINPUT1_2_TRIP", "50BF Input1-2 Trip");
                    saAlias.AddProperty("D50BFINPUT2_1_TRIP", "50BF Input2-1 Trip");
                    saAlias.AddProperty("D50BFINPUT2_2_TRIP", "50BF Input2-2 Trip");
                    saAlias.AddProperty("D50BFINPUT3_1_TRIP", "50BF Input3-1 Trip");
                    saAlias.AddProperty("D50BFINPUT3_2_TRIP", "50BF Input3-2 Trip");
                    saAlias.AddProperty("D50BFINPUT4_1_TRIP", "50BF Input4-1 Trip");
                    saAlias.AddProperty("D50BFINPUT4_2_TRIP", "50BF Input4-2 Trip");
                    saAlias.AddProperty("D50BFINPUT5_1_TRIP", "50BF Input5-1 Trip");
                    saAlias.AddProperty("D50BFINPUT5_2_TRIP", "50BF Input5-2 Trip");

                    //50,51,50N/51N V1,V2 Group
                    saAlias.AddProperty("D50HVTRIP", "50-HV Trip");
                    saAlias.AddProperty("D51HVTRIP", "51-HV Trip");
                    saAlias.AddProperty("D51HVALARM", "51-HV Alarm");

                    saAlias.AddProperty("D50LVTRIP", "50-LV Trip");
                    saAlias.AddProperty("D51LVTRIP", "51-LV Trip");
                    saAlias.AddProperty("D51LVALARM", "51-LV Alarm");

                    saAlias.AddProperty("D50TVTRIP", "50-TV Trip");
                    saAlias.AddProperty("D51TVTRIP", "51-TV Trip");
                    saAlias.AddProperty("D51TVALARM", "51-TV Alarm");

                    saAlias.AddProperty("D50NHVTRIP", "50G-HV Trip");
                    saAlias.AddProperty("D51NHVTRIP", "51G-HV Trip");
                    saAlias.AddProperty("D51NHVALARM", "51G-HV Alarm");

                    saAlias.AddProperty("D50NLVTRIP", "50G-LV Trip");
                    saAlias.AddProperty("D51NLVTRIP", "51G-LV Trip");
                    saAlias.AddProperty("D51NLVALARM", "51G-LV Alarm");

                    saAlias.AddProperty("D50NTVTRIP", "50G-TV Trip");
                    saAlias.AddProperty("D51NTVTRIP", "51G-TV Trip");
                    saAlias.AddProperty("D51NTVALARM", "51G-TV Alarm");


                    //59 V1, V2 OverVoltage
                    saAlias.AddProperty("D59_1_MAIN_TRIP", "59-1 V1 Trip");
                    saAlias.AddProperty("D59_2_MAIN_TRIP", "59-2 V1 Trip");

                    saAlias.AddProperty("D59_1_AUX_TRIP", "59-1 V2 Trip");
                    saAlias.AddProperty("D59_2_AUX_TRIP", "59-2 V2 Trip");

                    //67 Directional OverCurrent
                    saAlias.AddProperty("D67_HV_TRIP", "67 HV Trip");
                    saAlias.AddProperty("D67_HV_ALARM", "67 HV Alarm");

                    saAlias.AddProperty("D67_LV_TRIP", "67 LV Trip");
                    saAlias.AddProperty("D67_LV_ALARM", "67 LV Alarm");

                    //67N Directional EarthFault
                    saAlias.AddProperty("D67NHV_TRIP", "67N HV Trip");
                    saAlias.AddProperty("D67NHV_ALARM", "67N HV Alarm");

                    saAlias.AddProperty("D67NLV_TRIP", "67N LV Trip");
                    saAlias.AddProperty("D67NLV_ALARM", "67N LV Alarm");

                    //49 Ambient & TopOilAlarm
                    saAlias.AddProperty("AMBTEMPALARM", "Ambient Temp. Alarm");
                    saAlias.AddProperty("TOPOILALARM", "Top Oil Temp. Alarm");

                    //21P Group
                    saAlias.AddProperty("D21P1_TRIP", "21P1 Trip");
                    saAlias.AddProperty("D21P2_TRIP", "21P2 Trip");
                    saAlias.AddProperty("D21P3_TRIP", "21P3 Trip");

                    saAlias.AddProperty("D21P1_ALARM", "21P1 Alarm");
                    saAlias.AddProperty("D21P2_ALARM", "21P2 Alarm");
                    saAlias.AddProperty("D21P3_ALARM", "21P3 Alarm");

                    //21N Group
                    saAlias.AddProperty("D21N1_TRIP", "21N1 Trip");
                    saAlias.AddProperty("D21N2_TRIP", "21N2 Trip");
                    saAlias.AddProperty("D21N3_TRIP", "21N3 Trip");

                    saAlias.AddProperty("D21N1_ALARM", "21N1 Alarm");
                    saAlias.AddProperty("D21N2_ALARM", "21N2 Alarm");
                    saAlias.AddProperty("D21N3_ALARM", "21N3 Alarm");
                    
                    //68 Out Of Step
                    saAlias.AddProperty("D68_P_S_BLOCK_TRIP", "68 Power Swing Block");
                    saAlias.AddProperty("D68_OUTBLND_ALARM", "68 Outer Blinder Alarm");
                    saAlias.AddProperty("D68_INNBLND_ALARM", "68 Inner Blinder Alarm");
                    saAlias.AddProperty("LOAD_ENCROACH_BLK", "Load Encroachment Block");

                    //49 I*I*t Alarm
                    saAlias.AddProperty("I2T_ALARM", "I*I*t Alarm");
                    // Keys INPUT1 to INPUT24 resolve to "EI n". INPUT1 to INPUT5 are also
                    // SystemParametersList headers, but those headers get the object name
                    // "general", so this alias is not applied to them.
                    saAlias.AddProperty("INPUT1", "EI 1");
                    saAlias.AddProperty("INPUT2", "EI 2");
                    saAlias.AddProperty("INPUT3", "EI 3");
                    saAlias.AddProperty("INPUT4", "EI 4");
                    saAlias.AddProperty("INPUT5", "EI 5");
                    saAlias.AddProperty("INPUT6", "EI 6");
                    saAlias.AddProperty("INPUT7", "EI 7");
                    saAlias.AddProperty("INPUT8", "EI 8");
                    saAlias.AddProperty("INPUT9", "EI 9");
                    saAlias.AddProperty("INPUT10", "EI 10");
                    saAlias.AddProperty("INPUT11", "EI 11");
                    saAlias.AddProperty("INPUT12", "EI 12");
                    saAlias.AddProperty("INPUT13", "EI 13");
                    saAlias.AddProperty("INPUT14", "EI 14");
                    saAlias.AddProperty("INPUT15", "EI 15");
                    saAlias.AddProperty("INPUT16", "EI 16");
                    saAlias.AddProperty("INPUT17", "EI 17");
                    saAlias.AddProperty("INPUT18", "EI 18");
                    saAlias.AddProperty("INPUT19", "EI 19");
                    saAlias.AddProperty("INPUT20", "EI 20");
                    saAlias.AddProperty("INPUT21", "EI 21");
                    saAlias.AddProperty("INPUT22", "EI 22");
                    saAlias.AddProperty("INPUT23", "EI 23");
                    saAlias.AddProperty("INPUT24", "EI 24");

                    // Keys VI1 to VI30, the same as the default NUM_VI of 30.
                    saAlias.AddProperty("VI1", "VI 1");
                    saAlias.AddProperty("VI2", "VI 2");
                    saAlias.AddProperty("VI3", "VI 3");
                    saAlias.AddProperty("VI4", "VI 4");
                    saAlias.AddProperty("VI5", "VI 5");
                    saAlias.AddProperty("VI6", "VI 6");
                    saAlias.AddProperty("VI7", "VI 7");
                    saAlias.AddProperty("VI8", "VI 8");
                    saAlias.AddProperty("VI9", "VI 9");
                    saAlias.AddProperty("VI10", "VI 10");
                    saAlias.AddProperty("VI11", "VI 11");
                    saAlias.AddProperty("VI12", "VI 12");
                    saAlias.AddProperty("VI13", "VI 13");
                    saAlias.AddProperty("VI14", "VI 14");
                    saAlias.AddProperty("VI15", "VI 15");
                    saAlias.AddProperty("VI16", "VI 16");
                    saAlias.AddProperty("VI17", "VI 17");
                    saAlias.AddProperty("VI18", "VI 18");
                    saAlias.AddProperty("VI19", "VI 19");
                    saAlias.AddProperty("VI20", "VI 20");
                    saAlias.AddProperty("VI21", "VI 21");
                    saAlias.AddProperty("VI22", "VI 22");
                    saAlias.AddProperty("VI23", "VI 23");
                    saAlias.AddProperty("VI24", "VI 24");
                    saAlias.AddProperty("VI25", "VI 25");
                    saAlias.AddProperty("VI26", "VI 26");
                    saAlias.AddProperty("VI27", "VI 27");
                    saAlias.AddProperty("VI28", "VI 28");
                    saAlias.AddProperty("VI29", "VI 29");
                    saAlias.AddProperty("VI30", "VI 30");
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged with no cleanup. Entries added before a failure stay in the
                // table, and since it is then non-empty, later constructions do not try again.
                throw;
            }
        }
        
        /// <summary>
        /// Fills the shared module table the first time a Device is built. Several codes map to the
        /// same label, so the table can only be read from code to label.
        /// </summary>
        private void SetModuleName()
        {
            if (saModule.Property.Count == 0)
            {
                saModule.AddProperty("401003", "69Vac Common Neutral");
                saModule.AddProperty("401006", "69Vac Isolated Neutral");
                saModule.AddProperty("401026", "69Vac");
                saModule.AddProperty("401010", "480Vac");
                saModule.AddProperty("401022", "Low V");
                saModule.AddProperty("401016", "DC");
                saModule.AddProperty("401002", "5Aac");
                saModule.AddProperty("401012", "5A Clamp On");
                saModule.AddProperty("401013", "5A Split Core");
                saModule.AddProperty("401014", "5Aac");
                saModule.AddProperty("401017", "1A Split Core");
                saModule.AddProperty("401020", "1Aac");
                saModule.AddProperty("401021", "1Aac");
                saModule.AddProperty("110739", "5A HiMax");
                saModule.AddProperty("110748", "1A HiMax");
                saModule.AddProperty("401025", "1Aac/5Aac");
                saModule.AddProperty("401027", "DC");
            }
        }

        /// <summary>
        /// Fills the priority labels once; keys are the level numbers as strings, with "0" meaning
        /// no priority.
        /// </summary>
        private void SetPriority()
        {
            if (saPriority.Property.Count == 0)
            {
                saPriority.AddProperty("0", "No Priority");
                saPriority.AddProperty("1", "Low");
                saPriority.AddProperty("2", "Medium");
                saPriority.AddProperty("3", "High");
            }
        }

        /// <summary>
        /// Fills the alarm-contact labels once. Key "0" means no contact, and the contact numbers
        /// do not follow the keys: key "3" is "Contact 5".
        /// </summary>
        private void SetAlam()
        {
            if (saAlam.Property.Count == 0)
            {
                saAlam.AddProperty("0", "No Alarm Contact");
                saAlam.AddProperty("1", "Contact 2");
                saAlam.AddProperty("2", "Contact 3");
                saAlam.AddProperty("3", "Contact 5");
                saAlam.AddProperty("4", "Contact 6");
                saAlam.AddProperty("5", "Contact 7");
                saAlam.AddProperty("6", "Contact 8");
            }
        }

        //DEVICE CLASS CTOR
        public Device() : base("", 1)
        {
            // The base receives an empty name and 1. The four fillers skip any table that is
            // already filled, so only the first Device does the work. saClassAlias is not filled
            // here, and channelsInfo is filled by ParseModel.
            SetAliesName();
            SetModuleName();
            SetPriority();
            SetAlam();
        }
        //DEVICE CLASS DTOR
        ~Device()
        {
            removeAll();
        }
        //DEVICE CLASS REMOVE ALL RECORDS 
        public void removeAll()
        {
        }
        
        //DEVICE CLASS PARSE KVP PAIRS
        public void ParseKVP(string kvp)
        {
            try
            {
                // Hands the whole line to the base parser with 1 as the extra argument.
                base.ParseKVP(kvp, 1);

                string[] fields = kvp.Split('=');
                string key = fields[0].Trim();
                string Value = "";
                if (fields.Count() > 1)
                {
                    Value = fields[1].Trim();
                }
                
            }
            catch (Exception e)
            {
                // Writes the message, inner exception and stack trace to the console, then
                // rethrows with a bare throw, so callers see the original exception and stack.
                Console.Write($"{e.Message} {e.InnerException} {e.StackTrace}");
                throw;
            }
        }

        //DEVIDE CLASS MODEL PARSING 
        public bool ParseModel(string file_path)
        {
            // iCount is the running index passed to new setting objects. It restarts at 0 whenever
            // a group is created and grows after each header that needed a new object. It is a
            // single counter, so an object added to an older group continues the numbering of the
            // newest one.
            int iCount = 0;
            string sData, key, value;
            // sSectionName, name, sKey and outputFormat carry the current section's state from its
            // header line to the key=value lines below it.
            string sSectionName = string.Empty, sKey = string.Empty, name = string.Empty, outputFormat = string.Empty;
            
            // Load and intilaize all the collection
            vAnalogInputs = new List<ISettingObject>();
            // These static lists are replaced with new empty lists, so a second parse starts with
            // them empty; vGLogic and vComments are not replaced.
            vFrequency = new List<ISettingObject>();
            vEI = new List<ISettingObject>();
            vPF = new List<ISettingObject>();
            vVI = new List<ISettingObject>();
            vPLogic = new List<ISettingObject>();
            vOutput = new List<ISettingObject>();
            vControlCommands = new List<ISettingObject>();

            // vGroups belongs to this instance and is rebuilt on every call.
            vGroups = new Dictionary<string, SettingGroup>();

            // A fresh channel table, refilled with defaults by SetChannelsInfo, drops any counts
            // that UpdateChannelInfo or UpdateListData set for an earlier file.
            channelsInfo = new LookUpData("Channels Lookup");
            SetChannelsInfo();
            // SerialNo and FileType are cleared, so every FileType test during and after this
            // parse sees only a value assigned while this file is read. FileVersion is not
            // cleared.
            SerialNo = "";
            FileType = "";
            // Declared outside the try, so the finally block can dispose it even when opening or
            // reading fails.
            StreamReader objStreamReader = null;

            try
            {
                // A missing path throws a plain Exception with the path in its message; the catch
                // below logs and rethrows it.
                if (File.Exists(file_path) == false)
                    throw new Exception("Unable to find output file: \n" + file_path);

                // Kept for FormatXml, which writes it as the file attribute.
                sFile = file_path;

                // Only the file name, without its folder, is passed to the Relay object created
                // for the ID section.
                string fileName = Path.GetFileName(file_path);

                //Open file for reading
                objStreamReader = new StreamReader(file_path);

                //Read values into datatable
                string line = objStreamReader.ReadLine();
                // Starts with a nameless placeholder object rather than null, so key=value lines
                // before the first header still go to ParseKVP. An IO_MODEL line there would also
                // reach UpdateListData.
                ISettingObject so = new SettingObject("", 1);
                while (line != null)
                {
                    // Cleared for every line. The routing branches below set it; otherwise it is
                    // looked up by section name.
                    SettingGroup sg = null;
                    sData = line.Trim();
                    // Blank and whitespace-only lines are skipped and leave the current object
                    // unchanged.
                    if (string.IsNullOrEmpty(sData))
                    {
                        line = objStreamReader.ReadLine();
                        continue;
                    }
                    // The header test uses the untrimmed line, so a header with leading or
                    // trailing spaces is not recognised as a header and is treated as a key=value
                    // line.
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        // Cleared so that if this header resolves to no object, the lines under it
                        // are ignored instead of going to the previous section's object.
                        so = null;
                        // Every bracket becomes a space and the result is trimmed; for example, "[
                        // D87 ]" gives "D87".
                        sKey = line.Replace('[', ' ');
                        sKey = sKey.Replace(']', ' ');
                        sKey = sKey.Trim();
                        
                        // Renames header spellings to names the routing below knows. Several
                        // collapse into one: "OUTTYPES", "OUTTIMERS" and "OUTRESET" all become
                        // "OUTNAMES", so their lines land in the one Output Contacts object, which
                        // the name lookup finds again for each of them.
                        switch (sKey)
                        {
                            // "CLASS_NONE_MAP" becomes "CLASS_0_MAP", so like the numbered class
                            // maps it is split at its first digit into section "CLASS_" and name
                            // "0_MAP".
                            case "CLASS_NONE_MAP":
                                sKey = "CLASS_0_MAP";
                                break;
                            case "OUTTYPES":
                            case "OUTTIMERS":
                            case "OUTRESET":
                                sKey = "OUTNAMES";
                                break;
                            // "TREND" and "THERM" become "RECORD", which is in no routing list.
                            // They reach the fallback branch: section "RECORD", object name
                            // "general", in a group created on demand. Both headers therefore add
                            // to the same RecordLength object.
                            case "TREND":
                            case "THERM":
                                sKey = "RECORD";
                                break;
//24 OverExcitation
                            case "D24INV":
                                // Older overexcitation headers map to the V1 forms in D24List.
                                sKey = "D24INV_MAIN";
                                break;
                            case "D24DEF":
                                sKey = "D24DEF_1_MAIN";
                                break;
                            case "D24DEF_2":
                                sKey = "D24DEF_2_MAIN";
                                break;
//87- Differential
                            case "D87":
                                // "D87" becomes "87", a protection function name that starts with
                                // a digit, so the digit split below never applies to it.
                                sKey = "87"; 
                                break;
// Total Harmonic Distortion
                            case "THD":
                                sKey = "THD Alarm";
                                break;
//Through Fault
                            case "THRUFLT_MON":
                                sKey = "Through Fault Monitor";
                                break;
//Phase/Ground OverCurrent 50/51/50N/51N
                            case "D51NHV":
                                // Older neutral and phase overcurrent headers map to the D50_51
                                // forms in D5051NList and D5051List.
                                sKey = "D50_51NHV";
                                break;
                            case "D51NLV":
                                sKey = "D50_51NLV";
                                break;
                            case "D51HV":
                                sKey = "D50_51HV";
                                break;
                            case "D51LV":
                                sKey = "D50_51LV";
                                break;
                            case "D51TV":
                                sKey = "D50_51TV";
                                break;
                            // Unsuffixed 59, 27 and 60 headers are treated as their V1 (_MAIN)
                            // forms.
                            case "D59_1":
                                sKey = "D59_1_MAIN";
                                break;
                            case "D59_2":
                                sKey = "D59_2_MAIN";
                                break;
                            case "D27_1":
                                 sKey = "D27_1_MAIN";
                                break;
                            case "D27_2":
                                 sKey = "D27_2_MAIN";
                                break;
                            case "D60":
                                sKey = "D60_MAIN";
                                break;
                            case "DEADBAND":
                                // DNP deadband and scale headers take the group names held in the
                                // instance fields; both names are in ImplementedGroupList.
                                sKey = DNPDeadbandSectionName;
                                break;
                            case "SCALE":
                                sKey = DNPScaleSectionName;
                                break;
                        }

                        // These tests set the shared section name of each merged family before
                        // routing. Each label is a constant, so setting it again for every header
                        // of the family changes nothing.
                        if (D24List.Contains(sKey))
                            D24SectionName = "24";
                        if (D27List.Contains(sKey))
                            D27SectionName = "27";

                        if (D49List.Contains(sKey))
                            D49SectionName = "49";

                        if (D60GroupList.Contains(sKey))
                    
                            D60SectionName = "60";

                        if (D87NList.Contains(sKey))
                            D87SectionName = "87N";

                        if (D59NList.Contains(sKey))
                            D59SectionName = "59N";

                        if  (D81List.Contains(sKey))
                            D81SectionName = "81";

                        if(D59GList.Contains(sKey))
                            D59GSectionName = "59G";

                        if (D67List.Contains(sKey))
                            D67SectionName = "67";

                        if (D67NList.Contains(sKey))
                            D67NSectionName = "67N";

                        if (D21NList.Contains(sKey))
                            D21NSectionName = "21N";

                        if(D50BFList.Contains(sKey))
                            D50BFSectionName = "50BF";

                        if (D5051List.Contains(sKey))
                            D5051SectionName = "50/51";

                        if (D5051NList.Contains(sKey))
                            D50N51NSectionName = "50G/51G";

                        if (D59List.Contains(sKey))
                            D59OverVoltageSectionName = "59";

                        if (D21PList.Contains(sKey))
                            D21PSectionName = "21P";

                        // "D68" becomes "68", which is in protectionFunctionList.
                        if (sKey == "D68")
                            sKey= "68";

                        if (SystemParametersList.Contains(sKey))
                        {
                          
                            // Set here, just before the routing branches, so the SystemParameters
                            // branch always reads "SystemParameters".
                            SystemParameterSectionName = "SystemParameters";
                        }

                        if (outputMatrixList.Contains(sKey))
                        {
                            // outputFormat keeps the original header, for example "OUTPUTS_2",
                            // while sKey becomes "Output_Matrix" so that all four headers share
                            // one object. outputFormat keeps this value until the next matrix
                            // header.
                            outputFormat = sKey;
                            sKey = "Output_Matrix";
                        }

                        // Finds the index of the first digit in the header, or -1 if there is
                        // none. Only an index above 0 triggers the split, so a header starting
                        // with a digit, such as "87", is never split.
                        int iNumIndex = -1;
                        for (int i = 0 , len = sKey.Length ; i < len; i++)
                        {
                            if (Char.IsNumber(sKey[i]))
                            {
                                iNumIndex = i;
                                break;
                            }
                        }
                        // Splits a numbered header into a section prefix and a name, unless it
                        // belongs to a family routed as a whole. Example: "CLASS_2_MAP" has its
                        // first digit at index 6, giving section "CLASS_" and name "2_MAP". A new
                        // numbered family needs its list added to this exclusion, or its headers
                        // are cut at the digit.
                        if (iNumIndex > 0 && !D60GroupList.Contains(sKey) && !protectionFunctionList.Contains(sKey) && !D24List.Contains(sKey) && !D59NList.Contains(sKey) && !TOEWSList.Contains(sKey) && !D87NList.Contains(sKey) && !D27List.Contains(sKey) && !D49List.Contains(sKey) && !ProLogicList.Contains(sKey) && !GroupLogicList.Contains(sKey) && !D81List.Contains(sKey) && !D59GList.Contains(sKey) && !D67List.Contains(sKey) && !D67NList.Contains(sKey) && !D21NList.Contains(sKey) && !D50BFList.Contains(sKey) && !D5051List.Contains(sKey) && !D50N51NList.Contains(sKey) && !D59OverVoltageList.Contains(sKey) && !D21PList.Contains(sKey) && !SystemParametersList.Contains(sKey))
                        {
                            string[] fields = sKey.Split('-');
                            if (fields.Count() > 1)
                            {
                                // The number after the first hyphen is parsed but not kept. If
                                // that text is not an integer, int.Parse throws FormatException
                                // and the whole parse fails through the catch.
                                int.Parse(fields[1].Trim());
                            }
                            sSectionName = sKey.Substring(0, iNumIndex);
                            name = sKey.Substring(iNumIndex);
                        }
                        else if (idList.Contains(sKey))
                        {
                            // Identification headers keep their own name as section and object
                            // name. The alias lookup below turns the object name into a label such
                            // as "Relay".
                            sSectionName = sKey;
                            name = sKey;

                            string SettingInfoGroupStr = "Identification";
                            // Gets or creates the shared Identification group; creating it
                            // restarts iCount at 0. Each branch below repeats this get-or-create
                            // pattern for its own group.
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
        
                        }
                        else if (SystemParametersList.Contains(sKey))
                        {
                            // All system-parameter headers share the object name "general". After
                            // the first one creates the object, every later header such as "V2" or
                            // "INPUT3" reuses it, so the group holds one object;
                            // Update87NWithINSectionsFromSystemParameters depends on that.
                            sSectionName = SystemParameterSectionName;
                            name = "general";

                            string systemSettingStr = SystemParameterSectionName;
                            SettingGroup systemParameterGrp = vGroups.ContainsKey(systemSettingStr) ? vGroups[systemSettingStr] : null;
                            if (systemParameterGrp == null)
                            {
                                systemParameterGrp = new SettingGroup(systemSettingStr);
                                vGroups.Add(systemSettingStr, systemParameterGrp);
                                iCount = 0;
                            }
                            sg = systemParameterGrp;
                        }
                        else if (settingInfoGroupList.Contains(sKey) || protectionFunctionList.Contains(sKey) || ProLogicList.Contains(sKey) || GroupLogicList.Contains(sKey))
                        {

                            // Line, comment, output matrix, protection function and logic headers
                            // each keep their own name, so each gets its own object in
                            // SettingInfoGroup1.
                            sSectionName = sKey;
                            name = sKey;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        
                        else if (D59NList.Contains(sKey))
                        {
                            // Both 59N headers use the fixed name "59N" for section and object, so
                            // the second header finds the object the first one created.
                            sSectionName = D59SectionName;
                            name = D59SectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D87NList.Contains(sKey))
                        {
                            // The 87N headers share "87N"; IN1 and IN2 have already been taken by
                            // the SystemParameters branch.
                            sSectionName = D87SectionName;
                            name = D87SectionName;

                            string groupNameStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(groupNameStr) ? vGroups[groupNameStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(groupNameStr);
                                vGroups.Add(groupNameStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (TOEWSList.Contains(sKey))
                        {
                            sSectionName = sKey;
                            name = sKey;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D60GroupList.Contains(sKey))
                        {
                            // The 60 family takes "60" as both section and object name.
                            sSectionName = D60SectionName;
                            name = D60SectionName;

                            string groupNameStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(groupNameStr) ? vGroups[groupNameStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(groupNameStr);
                                vGroups.Add(groupNameStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D24List.Contains(sKey))
                        {
                            // Overexcitation headers share "24", whichever of the V1 or V2
                            // sections comes first.
                            sSectionName = D24SectionName;
                            name = D24SectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D27List.Contains(sKey))
                        {
                            // Undervoltage headers share "27".
                            sSectionName = D27SectionName;
                            name = D27SectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D49List.Contains(sKey))
                        {
                            // Thermal headers share "49", the same name the protectionFunctionList
                            // branch gives a bare "49" header.
                            sSectionName = D49SectionName;
                            name = D49SectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D81List.Contains(sKey))
                        {
                            // Frequency headers share "81".
                            sSectionName = D81SectionName;
                            name = D81SectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D59GList.Contains(sKey))
                        {
                            // Ground overvoltage headers share "59G".
                            sSectionName = D59GSectionName;
                            name = D59GSectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D67List.Contains(sKey))
                        {
                            // Directional overcurrent headers share "67".
                            sSectionName = D67SectionName;
                            name = D67SectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D67NList.Contains(sKey))
                        {
                            // Directional earth fault headers share "67N".
                            sSectionName = D67NSectionName;
                            name = D67NSectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D21NList.Contains(sKey))
                        {
                            // Ground distance zones share "21N".
                            sSectionName = D21NSectionName;
                            name = D21NSectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D50BFList.Contains(sKey))
                        {
                            // Breaker-failure inputs share "50BF".
                            sSectionName = D50BFSectionName;
                            name = D50BFSectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D5051List.Contains(sKey))
                        {
                            // Phase overcurrent headers share "50/51".
                            sSectionName = D5051SectionName;
                            name = D5051SectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D50N51NList.Contains(sKey))
                        {
                            // Neutral overcurrent headers share "50G/51G".
                            sSectionName = D50N51NSectionName;
                            name = D50N51NSectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D59OverVoltageList.Contains(sKey))
                        {
                            // Overvoltage headers share "59".
                            sSectionName = D59OverVoltageSectionName;
                            name = D59OverVoltageSectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else if (D21PList.Contains(sKey))
                        {
                            // Phase distance, tilt, load impedance and load encroachment headers
                            // share "21P".
                            sSectionName = D21PSectionName;
                            name = D21PSectionName;

                            string SettingInfoGroupStr = SettingInfoGroupName;
                            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupStr) ? vGroups[SettingInfoGroupStr] : null;
                            if (settingInfoGroup == null)
                            {
                                settingInfoGroup = new SettingGroup(SettingInfoGroupStr);
                                vGroups.Add(SettingInfoGroupStr, settingInfoGroup);
                                iCount = 0;
                            }
                            sg = settingInfoGroup;
                        }
                        else
                        {
                            // Fallback: the whole header becomes the section name and the object
                            // is named "general"; no group is chosen yet.
                            sSectionName = sKey;
                            name = "general";
                        }

                        // Optional rename of the section name through saClassAlias. It applies
                        // after the branch has chosen the name but before the group lookup and the
                        // type choice below.
                        if (saClassAlias.Property.ContainsKey(sSectionName))
                            sSectionName = saClassAlias.Property[sSectionName].ToString();

                        // If no branch picked a group, falls back to a group named after the
                        // section. A new group is created only if the name is in
                        // ImplementedGroupList; otherwise sg stays null and any object made below
                        // is not stored in vGroups.
                        if (sg == null)
                        {
                            sg = vGroups.ContainsKey(sSectionName) ? vGroups[sSectionName] : null;
                            if (sg == null)
                            {
                                if (ImplementedGroupList.Contains(sSectionName))
                                {
                                    sg = new SettingGroup(sSectionName);
                                    vGroups.Add(sSectionName, sg);
                                    iCount = 0;
                                }
                            }
                        }

                        // Turns the object name into its display label when saAlias has one, for
                        // example "ANALOGNAMES" into "Analog Inputs". Names without an entry, such
                        // as "59N" or "general", stay as they are.
                        if (saAlias.Property.ContainsKey(name))
                            name = saAlias.Property[name].ToString();

                        // Reuses the object with the same display name already in the group. This
                        // is how merged families and repeated headers add to one object instead of
                        // creating another.
                        if (sg?.vSettingObject?.Count > 0)
                        {
                            so = sg.vSettingObject.Where(s => s.GetName() == name).FirstOrDefault();
                        }
                        // Chooses the object type from the section name. Most types receive the
                        // display name and iCount. A section name that matches no case leaves so
                        // null, so the lines under that header are ignored.
                        if (so == null)
                        {
                            //Identification Group
                            if (sSectionName == "ID")
                            {
                                 // Only the ID section receives the file name.
                                 so = new Relay(name, fileName, iCount);
                            }
                            else if (sSectionName == "ANALOGNAMES")
                            {
                                so = new AnalogInputs(name, iCount);
                            }
                            else if (sSectionName == "DIGITALNAMES")
                            {
                                 so = new ExternalInputs(name, iCount);
                            }
                            else if (sSectionName == "OUTNAMES")
                            {
                                 so = new OutputContracts(name, iCount);
                            }
                            else if (sSectionName == "CONTROLNAMES")
                            {
                                so = new ControlCommands(name, iCount);
                            }
                            else if (sSectionName == "VINAMES")
                            {
                                 so = new VitualInputs(name, iCount);
                            }
                            else if (sSectionName == "TARGETRESET")
                            {
                                 so = new TargetReset(name, iCount);
                            }
                            else if (sSectionName == "SETGRPNAMES")
                            {
                                 so = new SettingGroupNames(name, iCount);
                            }
                            else if (sSectionName == "SCADA")
                            {
                                so = new Scada(name, iCount);
                            }
                            else if (sSectionName == "RECORD")
                            {
                                so = new RecordLength(name, iCount);
                            }
                            else if (sSectionName == "LINE")
                            {
                                so = new Line(name, iCount);
                            }
                            else if (sSectionName == "COMMENTS")
                            {
                                so = new Comments(name, iCount);
                            }
                            else if (sSectionName == "DIRELEMENT")
                            {
                                so = new DirectionalElement(name, iCount);
                            }

                            else if (sSectionName == "87N")
                            {
                                // The 87N, 59N, 81, 59G, 67, 67N, 21N and 68 objects receive the
                                // fixed section name. The 60, 24, 49, 27, 50BF, 50/51, 50G/51G, 59
                                // and 21P objects instead receive the header that first created
                                // them, for example "D24INV_MAIN".
                                so = new D87N(name, sSectionName, iCount);
                            }
                            else if (sSectionName == "59N")
                            {
                                so = new D59N(name , sSectionName , iCount);
                            }
                            else if  (sSectionName.Contains("TOEWS"))
                            {
                                // Uses Contains rather than equality, so any section name that
                                // holds "TOEWS" selects this type.
                                so = new TOEWS(name, sSectionName, iCount);
                            }
                            else if (sSectionName == "60")
                            {
                                so = new D60(name, sKey, iCount);
                            }
                            else if (sSectionName == "24")
                            {
                                so = new D24(name, sKey, iCount);
                            }
                            else if (sSectionName == "49")
                            {
                                so = new D49(name, sKey , iCount);
                            }
                            else if (sSectionName == "87")
                            {
                                so = new D87(name, iCount);
                            }
                            else if (sSectionName == "27")
                            {
                                so = new D27(name, sKey, iCount);
                            }
                            else if(sSectionName == "THD Alarm")
                            {
                                so = new THD(name, sKey, iCount);
                            }
                            else if (sSectionName == "Through Fault Monitor")
                            {
                                so = new THRUFLT(name, sKey, iCount);
                            }
                            //ProLogic
                            else if (sSectionName.StartsWith("PROLOGIC"))
                            {
                                // Prefix tests: every section from "PROLOGIC1" to "PROLOGIC24"
                                // gets its own ProLogic object, named "PL n" through saAlias.
                                so = new ProLogic(name, sKey, iCount);
                            }
                            else if (sSectionName.StartsWith("GROUPLOGIC"))
                            {
                                so = new GroupLogic(name, sKey, iCount);
                            }
                            else if (sSectionName == "81")
                            {
                                so = new D81(name, sSectionName, iCount);
                            }
                            else if (sSectionName == "59G")
                            {
                                so = new D59G(name, sSectionName, iCount);
                            }
                            else if (sSectionName == "67")
                            {
                                so = new D67(name, sSectionName, iCount);
                            }
                            else if (sSectionName == "67N")
                            {
                                so = new D67N(name, sSectionName, iCount);
                            }
                            else if (sSectionName == "21N")
                            {
                                so = new D21N(name, sSectionName, iCount);
                            }
                            else if (sSectionName == "50BF")
                            {
                                so = new D50BF(name, sKey, iCount);
                            }
                            else if (sSectionName == "50/51")
                            {
                                so = new D5051(name, sKey, iCount);
                            }
                            else if (sSectionName == "50G/51G")
                            {
                                so = new D50N51N(name, sKey, iCount);
                            }
                            else if (sSectionName == "59")
                            {
                                so = new D59(name, sKey, iCount);
                            }
                            else if (sSectionName == "21P")
                            {
                                so = new D21P(name, sKey, iCount);
                            }
                            else if (sSectionName == "68")
                            {
                                so = new D68(name, sSectionName, iCount);
                            }
                            else if(sSectionName == "SystemParameters")
                            {
                                so = new SystemParameters(name, sKey, iCount);
                            }
                            else if(sSectionName == "Output_Matrix")
                            {
                                // All four matrix headers arrive here as "Output_Matrix". The
                                // object is created once, and later headers reuse it through its
                                // name "Output Matrix".
                                so = new OutputMatrix(name, iCount);
                            }
                            else if(sSectionName == "DNP_POINT_MAP")
                            {
                                // DNP point, class, deadband and scale objects take no running
                                // index; deadband and scale pass a fixed 1.
                                so = new DNPPoint(name);
                            }
                            else if(sSectionName == "CLASS_")
                            {
                                so = new DNPClass(name);
                            }
                            else if(sSectionName == "DNP_DEADBAND")
                            {
                                so = new DNPDeadband(name, 1);
                            }
                            else if(sSectionName == "DNP_SCALE")
                            {
                                so = new DNPScale(name, 1);
                            }

                            // Adds the new object only when its group has no object of that name,
                            // which keeps names unique within a group. With no group, the object
                            // still receives this section's lines but is not kept in vGroups.
                            if (so != null && sg != null)
                            {
                                if (sg.vSettingObject.Where(s => s.GetName() == so.GetName()).FirstOrDefault() == null)
                                {
                                    sg.vSettingObject.Add(so);
                                }
                            }
                            // Counts every header that reached this block, including those for
                            // which no type matched.
                            iCount++;
                        }
                    }
                    else if (so != null)
                    {
                        // Splits at the first '=' only, so a value that contains '=' stays whole:
                        // "A=B=C" gives key "A" and value "B=C". A line without '=' is ignored.
                        string[] fields = line.Split(new Char[] { '=' }, 2);
                        if (fields.Count() > 1)
                        {
                            key = fields[0].Trim();
                            value = fields[1].Trim();

                            // The merged families, the "68" object and every ProLogic ("PL n") and
                            // GroupLogic ("GL n") object receive the current header along with the
                            // whole trimmed line, so they can tell which section a value came
                            // from. Other objects receive only the line.
                            if (so.GetName() == "59N" || so.GetName() == "87N" || so.GetName() == "60" || so.GetName() == "24" || so.GetName() == "27" || so.GetName() == "49" || so.GetName().StartsWith("PL ") || so.GetName() == "81" || so.GetName() == "59G" || so.GetName() == "67" || so.GetName() == "67N" || so.GetName() == "21N" || so.GetName() == "50BF" || so.GetName() == "50/51" || so.GetName() == "50G/51G" || so.GetName() == "59" || so.GetName() == "21P" || so.GetName().StartsWith("GL ") || so.GetName() == "68")
                            {
                                so.ParseKVP(sData, sKey, 1);
                            }
                            else if (so.GetName()=="general" && sSectionName == "SystemParameters")
                            {
                                // The shared SystemParameters object also receives the header, for
                                // example "HV" or "INPUT2", because one object holds all of those
                                // sections.
                                so.ParseKVP(sData, sKey, 1);  

                            }
                            else if (so.GetName() == "Output Matrix")
                            {
                                // The Output Matrix receives the original header kept in
                                // outputFormat rather than sKey, which is always "Output_Matrix"
                                // here.
                                so.ParseKVP(sData, outputFormat, 1);
                            }
                            else
                            {
                                // Every other object, including the leading placeholder, parses
                                // the line with no header context.
                                so.ParseKVP(sData, 1);
                            }
                            // An IO_MODEL key in any section triggers the channel sizing in
                            // UpdateListData. Because of flag_updateList, only the first such
                            // value per instance is used.
                            if (key == "IO_MODEL")
                            {
                                UpdateListData(value);
                            }
                        }
                    }
                    line = objStreamReader.ReadLine();
                }
                // The post-parse passes run in a fixed order.
                // Update87NWithINSectionsFromSystemParameters must come before
                // AddCTTurnsRatioAndNeuCTRatioTo50N51N, which for "4500" files copies the ratios
                // it adds to 87N. RemoveLVAndTVMeasurementFrom50N51N then overrides one sequence
                // number that pass assigns. AddWindingInSystemParameter runs first, so it reads
                // the 87N ratios as parsed.
                AddWindingInSystemParameter();
                Update87NWithINSectionsFromSystemParameters();
                AddCTTurnsRatioAndNeuCTRatioTo50N51N();
                AddAnalogInputConfigToAll4000Versions();
                RemoveLVAndTVInputTypeFrom5051();
                RemoveLVAndTVMeasurementFrom50N51N();
                UpdateSystemParametersWithTopoilFromRecord();
                Update21NWithTiltAndLoadImpedanceFrom21P();
                // Runs for every file type and reads vControlCommands as UpdateListData left it.
                UpdateTargetResetWithControlCommandNames();
                
                // Applies only to FileType "4500" with FileVersion "603" or "604".
                AddInputTypeToSystemParamThroughFaultD5051D49D67D67N();

                // Applies only to FileType "4000".
                AddPickupTimeDelayTo60();
            }
            catch (Exception e)
            {
                // Logs to the console and rethrows, so a failed parse ends in an exception; this
                // method never returns false.
                Console.Write($"{e.Message} {e.InnerException} {e.StackTrace}");
                throw;
            }
            finally
            {
                // Closes the file whether parsing succeeded or threw. The reader is null, and the
                // call is skipped, when the file was missing.
                objStreamReader?.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Reshapes the System Parameters object after parsing. It drops extra WND_INPUTn entries
        /// that read "0", records the winding count for FileType "4000", turns the input 5 setting
        /// into a WND_INPUT5 entry with neutral CT ratios copied from 87N, and for a "4000" file
        /// with an LV reference PT renames the PT ratio entry. It works on the first object of the
        /// "SystemParameters" group, which ParseModel makes the single "general" object.
        /// </summary>
        private void AddWindingInSystemParameter()
        {
            var syspargrp = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;
            var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
            // Placeholder, replaced by the 87N object when SettingInfoGroup1 exists. The
            // replacement is null when no 87N section was parsed, which turns off the 51N branch
            // below.
            SettingObject so = new SettingObject("", 1);
            if (syspargrp != null)
            {
                SettingObject syssetobj = (SettingObject)syspargrp.vSettingObject[0];

                if (syssetobj != null)
                {
                    List<ParamInfo> lstExportItem = new List<ParamInfo>();
                    // The first property whose name ends in "INPUT5", for example "WND_INPUT5" or
                    // "IN51N_INPUT5", whichever comes first in the list. The input 5 rewrite below
                    // requires one to exist.
                    ParamInfo ctInput5 = syssetobj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault();
                    // Per-input counters of how many "0" winding entries have been seen so far.
                    int Input1Count = 0;
                    int Input2Count = 0;
                    int Input3Count = 0;
                    int Input4Count = 0;
                    int Input5Count = 0;
                    if (settinggrp != null)
                    {
                        so = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "87N").FirstOrDefault();
                    }

                    // For each input, keeps only the third WND_INPUTn entry with value "0"; the
                    // first, second and any later ones are collected for removal. Example: three
                    // "WND_INPUT2" entries of "0" leave only the third. The removals wait for the
                    // next loop, because removing from cProperties while this query enumerates it
                    // would throw.
                    foreach (ParamInfo pi in syssetobj.cProperties.Where(x => x.Name.Contains("WND_INPUT") && x.Value == "0"))
                    {
                        // Splitting "WND_INPUT3" on "_" gives ["WND", "INPUT3"], so element 1
                        // names the input.
                        if (pi.Name.Split("_")[1] == "INPUT1")
                        {
                            Input1Count++;
                            if (Input1Count != 3)
                                lstExportItem.Add(pi);
                        }
                        if (pi.Name.Split("_")[1] == "INPUT2")
                        {
                            Input2Count++;
                            if (Input2Count != 3)
                                lstExportItem.Add(pi);
                        }
                        if (pi.Name.Split("_")[1] == "INPUT3")
                        {
                            Input3Count++;
                            if (Input3Count != 3)
                                lstExportItem.Add(pi);
                        }
                        if (pi.Name.Split("_")[1] == "INPUT4")
                        {
                            Input4Count++;
                            if (Input4Count != 3)
                                lstExportItem.Add(pi);
                        }
                        if (pi.Name.Split("_")[1] == "INPUT5")
                        {
                            Input5Count++;
                            if (Input5Count != 3)
                                lstExportItem.Add(pi);
                        }
                        else
                        {
                            // This else belongs only to the INPUT5 test. Every matched entry that
                            // is not for input 5 therefore has its value changed to "NC", whether
                            // it is kept or removed, while input 5 entries keep "0".
                            pi.Value = "NC";
                        }
                    }

                    foreach (ParamInfo pi in lstExportItem)
                    {
                        syssetobj.cProperties.Remove(pi);
                    }

                    // Flags read from the "IN51N" and "IN87NAUTO" sections; a value of "1" selects
                    // how input 5 is rewritten below.
                    ParamInfo In51N = syssetobj.cProperties.Where(x => x.Name == "IN51N_INPUT5").FirstOrDefault();
                    ParamInfo In87NAuto = syssetobj.cProperties.Where(x => x.Name == "IN87NAUTO_INPUT5").FirstOrDefault();
                    // The new INPUT5A, INPUT5B and INPUT5C entries get sequence numbers just after
                    // the last INPUT5_ entry, or after 75 when there is none. Example: a last
                    // INPUT5_ entry at 80 gives 81, 82 and 83.
                    int input5SeqNo = 75;
                    if (syssetobj.cProperties.Exists(x => x.Name.StartsWith("INPUT5_")))
                        input5SeqNo = syssetobj.cProperties.Where(x => x.Name.StartsWith("INPUT5_")).LastOrDefault().Sequence;
                    // Stays 2 unless a "4000" file has a winding input set to "TV", so INPUT5C is
                    // added only in that case.
                    int winingsNameplate = 2;
                    // Adds NAMEPLATE_WINDINGS at sequence 2, with value "3 Winding" if any
                    // WND_INPUT entry is "TV" and "2 Winding" otherwise.
                    if (FileType == "4000")
                    {
                        ParamInfo wingPI = new ParamInfo();

                        wingPI.Name = "NAMEPLATE_WINDINGS";
                        wingPI.Value = "2 Winding";
                        wingPI.Sequence = 2;

                        foreach (ParamInfo pi in syssetobj.cProperties.Where(x => x.Name.Contains("WND_INPUT")))
                        {
                            if (pi.Value == "TV")
                            {
                                wingPI.Value = "3 Winding";
                                winingsNameplate = 3;
                                break;
                            }
                        }
                        syssetobj.cProperties.Add(wingPI);
                    }

                    // 51N mode: the first INPUT5 entry becomes WND_INPUT5 with value "51N/87N".
                    // The HV and LV neutral CT ratios from 87N, plus TV for three windings, are
                    // added as INPUT5A, INPUT5B and INPUT5C. The second Where finds the same entry
                    // again because the new name still ends in "INPUT5".
                    if (In51N?.Value == "1" && ctInput5 != null && so != null)
                    {
                        syssetobj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault().Name = "WND_INPUT5";
                        syssetobj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault().Value = "51N/87N";
                        ParamInfo D87NHV_NEU_CTRATIO = so.cProperties.Where(x => x.Name == "D87NHV_NEU_CTRATIO").FirstOrDefault();
                        ParamInfo D87NLV_NEU_CTRATIO = so.cProperties.Where(x => x.Name == "D87NLV_NEU_CTRATIO").FirstOrDefault();
                        ParamInfo D87NTV_NEU_CTRATIO = so.cProperties.Where(x => x.Name == "D87NTV_NEU_CTRATIO").FirstOrDefault();

                        ParamInfo input5HVRatio = new ParamInfo() { Name = "INPUT5A", Value = D87NHV_NEU_CTRATIO.Value, Sequence = input5SeqNo + 1 };
                        ParamInfo input5LVRatio = new ParamInfo() { Name = "INPUT5B", Value = D87NLV_NEU_CTRATIO.Value, Sequence = input5SeqNo + 2 };
                        
                        syssetobj.cProperties.Add(input5HVRatio);
                        syssetobj.cProperties.Add(input5LVRatio);

                        if (winingsNameplate == 3)
                        {
                            ParamInfo input5TVRatio = new ParamInfo() { Name = "INPUT5C", Value = D87NTV_NEU_CTRATIO.Value, Sequence = input5SeqNo + 3 };
                            syssetobj.cProperties.Add(input5TVRatio);
                        }
                    }
                    else if (In87NAuto?.Value == "1" && ctInput5 != null)
                    {
                        // 87N auto mode, used only when 51N mode is not "1": input 5 becomes "87N
                        // Auto", and only the HV neutral CT ratio is added, as INPUT5A.
                        syssetobj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault().Name = "WND_INPUT5";
                        syssetobj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault().Value = "87N Auto";
                        ParamInfo D87NHV_NEU_CTRATIO = so.cProperties.Where(x => x.Name == "D87NHV_NEU_CTRATIO").FirstOrDefault();
                        ParamInfo input5Ratio = new ParamInfo() { Name = "INPUT5A", Value = D87NHV_NEU_CTRATIO.Value, Sequence = input5SeqNo + 1 };
                       
                        syssetobj.cProperties.Add(input5Ratio);
                    }
                    // The two flag entries are removed only when both exist, after their values
                    // have been used above.
                    if (In87NAuto != null && In51N != null)
                    {
                        syssetobj.cProperties.Remove(In87NAuto);
                        syssetobj.cProperties.Remove(In51N);
                    }

                    // For a "4000" file whose reference PT is "LV", the V1 PT ratio entry is
                    // renamed to V2_PT_TURNS_RATIO. Then the first entry with that name has its
                    // sequence raised by 3.
                    ParamInfo ptType1 = syssetobj.cProperties.Where(x => x.Name == "NAMEPLATE_REFERENCE_PT").FirstOrDefault();

                    if (ptType1 != null && FileType == "4000" && ptType1.Value == "LV")
                    {
                        syssetobj.cProperties.Where(z => z.Name == "V1_PT_TURNS_RATIO").FirstOrDefault().Name = "V2_PT_TURNS_RATIO";
                        syssetobj.cProperties.Where(z => z.Name == "V2_PT_TURNS_RATIO").FirstOrDefault().Sequence = syssetobj.cProperties.Where(z => z.Name == "V2_PT_TURNS_RATIO").FirstOrDefault().Sequence + 3;
                    }
                }
            }
        }

        /// <summary>
        /// For FileType "4000", adds a D60_PCK_DLY entry with value "10 seconds" to the 60 object,
        /// one sequence step after the object's first *ENABLED entry. Example: D60_MAIN_ENABLED at
        /// sequence 4 gives D60_PCK_DLY at 5. Nothing is added when SettingInfoGroup1, the 60
        /// object or an ENABLED entry is missing.
        /// </summary>
        private void AddPickupTimeDelayTo60()
        {
            ParamInfo pi = null;
            if (FileType == "4000")
            {
                var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
                if (settinggrp != null)
                {
                    SettingObject d60 = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "60").FirstOrDefault();
                    if (d60 != null)
                    {
                        ParamInfo obj = d60.cProperties.Where(item => item.Name.EndsWith("ENABLED")).FirstOrDefault();
                        if (obj != null)
                        {
                            // The copy carries over the other fields of the ENABLED entry while
                            // the original stays unchanged.
                            pi = obj.DeepCopy();
                            pi.Name = "D60_PCK_DLY";
                            pi.Value = "10 seconds";
                            pi.Sequence = pi.Sequence + 1;
                            d60.cProperties.Add(pi);
                            pi = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For 4500 files of version 603 or 604, moves the line parameter 'Input Type' into the System parameters page
        /// and adds a copy of it to {67, 67N, 49, Through Fault Monitor, 50/51}.
        /// </summary>
        private void AddInputTypeToSystemParamThroughFaultD5051D49D67D67N()
        {
            ParamInfo obj = null;
            ParamInfo pi = null;
            ParamInfo pi1 = null;
            ParamInfo pi2 = null;
            ParamInfo pi3 = null;
            ParamInfo pi4 = null;
            ParamInfo pi5 = null;


            if (FileType == "4500")
            {
                // Both the type and the exact version must match; any other combination leaves
                // every object untouched.
                if (FileVersion == "603" || FileVersion == "604")
                {
                    var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
                    var systemgrp = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;

                    if (settinggrp != null)
                    {
                        SettingObject lineParam = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "Line Parameters").FirstOrDefault();

                        if (lineParam != null)
                        {
                             // INPUT_TYPE is read from the object named "Line Parameters", the
                             // saAlias label of the LINE header.
                             obj = lineParam.cProperties.Where(x => x.Name == "INPUT_TYPE").FirstOrDefault();
                            // The first System Parameters object receives the moved entry at
                            // sequence 200. The line entry is removed only when that object
                            // exists.
                            SettingObject syssetobj = (SettingObject)systemgrp.vSettingObject.FirstOrDefault();
                            if (syssetobj != null)
                            {
                                pi = obj.DeepCopy();
                                pi.Sequence = 200;
                                syssetobj.cProperties.Add(pi);
                                lineParam.cProperties.Remove(obj);
                            }
                            
                            // Builds one value holding the input type eight times, joined by ';'.
                            // The copy starts with the value once and the loop appends it seven
                            // more times, so "X" becomes "X;X;X;X;X;X;X;X". Only the System
                            // Parameters copy keeps the single value.
                            var newPi1 = obj.DeepCopy();
                            for (int i = 0; i < 7; i++)
                            {
                                newPi1.Value = newPi1.Value + ";" + obj.Value;
                            }

                            // Each target gets its own deep copy, so renaming one copy leaves the
                            // others unchanged.
                            pi1 = newPi1.DeepCopy();

                            SettingObject d67obj = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "67").FirstOrDefault();
                            if (d67obj != null)
                            {
                                pi1.Name = "D67_INPUT_TYPE";
                                // Placed after the existing 67 entries, at one more than their
                                // count.
                                pi1.Sequence = d67obj.cProperties.Count() + 1;
                                d67obj.cProperties.Add(pi1);
                            }

                            pi2 = newPi1.DeepCopy();

                            SettingObject d67Nobj = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "67N").FirstOrDefault();
                            if (d67Nobj != null)
                            {
                                pi2.Name = "D67N_INPUT_TYPE";
                                pi2.Sequence = d67Nobj.cProperties.Count() + 1;
                                d67Nobj.cProperties.Add(pi2);
                            }

                            pi3 = newPi1.DeepCopy();

                            SettingObject d49obj = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "49").FirstOrDefault();
                            if (d49obj != null)
                            {
                                pi3.Name = "D49_INPUT_TYPE";
                                // The 49 copy gets the fixed sequence 200 rather than a
                                // count-based one.
                                pi3.Sequence = 200;
                                d49obj.cProperties.Add(pi3);
                            }

                            pi4 = newPi1.DeepCopy();

                            SettingObject thoobj = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "Through Fault Monitor").FirstOrDefault();
                            if (thoobj != null)
                            {
                                pi4.Name = "Through Fault Monitor_INPUT_TYPE";
                                pi4.Sequence = thoobj.cProperties.Count() + 1;
                                thoobj.cProperties.Add(pi4);
                            }

                            pi5 = newPi1.DeepCopy();
                            SettingObject d5051obj = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "50/51").FirstOrDefault();
                            if (d5051obj != null)
                            {
                                pi5.Name = "D50_51HV_INPUT_TYPE";
                                // The 50/51 copy gets one less than the sequence of the object's
                                // first entry, so it sorts ahead of that entry.
                                pi5.Sequence = d5051obj.cProperties.First().Sequence - 1;
                                d5051obj.cProperties.Add(pi5);
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Copies the 87N neutral CT ratios into the 50G/51G object. Each copy is renamed to the
        /// D50_51N*_NEU_CTRATIO form and inserted right after that winding's TR entry. FileType
        /// "4000" handles HV, LV and TV; "4500" handles HV and LV, using the 87N values that
        /// Update87NWithINSectionsFromSystemParameters added just before.
        /// </summary>
        private void AddCTTurnsRatioAndNeuCTRatioTo50N51N()
        {
            ParamInfo pi = null;
            
            if (FileType == "4000")
            {
                var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
            if (settinggrp != null)
            {
                SettingObject so = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "50G/51G").FirstOrDefault();
                SettingObject ise = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "87N").FirstOrDefault();
                if (ise != null)
                {
                    // Takes the first 87N entry ending in "HV_NEU_CTRATIO", for example
                    // "D87NHV_NEU_CTRATIO".
                    ParamInfo neuHVCTRatio = ise.cProperties.Where(x => x.Name.EndsWith("HV_NEU_CTRATIO")).FirstOrDefault();
                    if (neuHVCTRatio != null)
                    {
                        pi = neuHVCTRatio.DeepCopy();
                        pi.Name = "D50_51NHV_NEU_CTRATIO";
                        // The anchor is the first entry ending in "HV_TR", for example
                        // "D50_51NHV_TR"; without one, the copy is not added.
                        ParamInfo hvtr = so.cProperties.Where(x => x.Name.EndsWith("HV_TR")).FirstOrDefault();
                        if (hvtr != null)
                        {
                            int index = so.cProperties.IndexOf(hvtr);
                            // Insert rather than Add, so list order matches the renumbering below.
                            so.cProperties.Insert(index + 1, pi);
                        }

                    }

                    pi = null;
                    ParamInfo neuLVCTRatio = ise.cProperties.Where(x => x.Name.EndsWith("LV_NEU_CTRATIO")).FirstOrDefault();
                    if (neuLVCTRatio != null)
                    {
                        pi = neuLVCTRatio.DeepCopy();
                        pi.Name = "D50_51NLV_NEU_CTRATIO";
                        ParamInfo lvtr = so.cProperties.Where(x => x.Name.EndsWith("LV_TR")).FirstOrDefault();
                        if (lvtr != null)
                        {
                            int index = so.cProperties.IndexOf(lvtr);
                            so.cProperties.Insert(index + 1, pi);
                        }
                    }

                    pi = null;
                    ParamInfo neuTVCTRatio = ise.cProperties.Where(x => x.Name.EndsWith("TV_NEU_CTRATIO")).FirstOrDefault();
                    if (neuTVCTRatio != null)
                    {
                        pi = neuTVCTRatio.DeepCopy();
                        pi.Name = "D50_51NTV_NEU_CTRATIO";
                        ParamInfo tvtr = so.cProperties.Where(x => x.Name.EndsWith("TV_TR")).FirstOrDefault();
                        if (tvtr != null)
                        {
                            int index = so.cProperties.IndexOf(tvtr);
                            so.cProperties.Insert(index + 1, pi);
                        }
                    }

                    // Renumbers every entry from 2 in list order, so the inserted copies take
                    // positions right after their TR entries. Example: five entries get 2, 3, 4, 5
                    // and 6.
                    int seqCount = 2;
                    foreach (ParamInfo pai in so.cProperties)
                    {
                        pai.Sequence = seqCount;
                        seqCount++;
                    }
                }
            }
            }
            else if (FileType == "4500")
            {
                var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
                if (settinggrp != null)
                {
                    SettingObject so = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "50G/51G").FirstOrDefault();
                    SettingObject ise = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "87N").FirstOrDefault();
                    if (ise != null)
                    {
                        ParamInfo neuHVCTRatio = ise.cProperties.Where(x => x.Name.EndsWith("HV_NEU_CTRATIO")).FirstOrDefault();
                        if (neuHVCTRatio != null)
                        {
                            pi = neuHVCTRatio.DeepCopy();
                            pi.Name = "D50_51NHV_NEU_CTRATIO";
                            ParamInfo hvtr = so.cProperties.Where(x => x.Name.EndsWith("HV_TR")).FirstOrDefault();
                            if (hvtr != null)
                            {
                                int index = so.cProperties.IndexOf(hvtr);
                                so.cProperties.Insert(index + 1, pi);
                            }

                        }

                        pi = null;
                        ParamInfo neuLVCTRatio = ise.cProperties.Where(x => x.Name.EndsWith("LV_NEU_CTRATIO")).FirstOrDefault();
                        if (neuLVCTRatio != null)
                        {
                            pi = neuLVCTRatio.DeepCopy();
                            pi.Name = "D50_51NLV_NEU_CTRATIO";
                            ParamInfo lvtr = so.cProperties.Where(x => x.Name.EndsWith("LV_TR")).FirstOrDefault();
                            if (lvtr != null)
                            {
                                int index = so.cProperties.IndexOf(lvtr);
                                so.cProperties.Insert(index + 1, pi);
                            }
                        }

                        // This loop stops before the last entry, which keeps its earlier sequence
                        // number. RemoveLVAndTVMeasurementFrom50N51N later sets the HV input type
                        // to 1.
                        int seqCount = 2;
                        for (int i = 0; i < so.cProperties.Count() - 1; i++)
                        {
                            so.cProperties[i].Sequence = seqCount;
                            seqCount++;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// For FileType "4000", adds AI_MODEL with value "15CT and 3PT" to the Relay object in the
        /// Identification group. The entry is copied from FREQ and numbered one step after it;
        /// without a FREQ entry nothing is added.
        /// </summary>
        private void AddAnalogInputConfigToAll4000Versions()
        {
            ParamInfo pi = null;
            if (FileType == "4000")
            {
                var syspargrp = vGroups.ContainsKey("Identification") ? vGroups["Identification"] : null;
                if (syspargrp != null)
                {
                    SettingObject syssetobj = (SettingObject)syspargrp.vSettingObject.Where(x => x.GetName() == "Relay").FirstOrDefault();
                    if (syssetobj != null)
                    {
                        ParamInfo obj = syssetobj.cProperties.Where(item => item.Name == "FREQ").FirstOrDefault();

                        if (obj != null)
                        {
                            pi = obj.DeepCopy();
                            pi.Name = "AI_MODEL";
                            pi.Value = "15CT and 3PT";
                            pi.Sequence = pi.Sequence + 1;
                            syssetobj.cProperties.Add(pi);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For FileType "4500", drops the LV and TV input-type entries from the 50/51 object and
        /// keeps the HV one; a missing entry is skipped.
        /// </summary>
        private void RemoveLVAndTVInputTypeFrom5051()
        {
            if (FileType == "4500")
            {
                var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
                if (settinggrp != null)
                {
                    SettingObject so = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "50/51").FirstOrDefault();
                    if (so != null)
                    {
                        ParamInfo pi = so.cProperties.Where(x => x.Name == "D50_51LV_INPUT_TYPE").FirstOrDefault();
                        if (pi != null)
                        {
                            so.cProperties.Remove(pi);
                        }

                        ParamInfo pi1 = so.cProperties.Where(x => x.Name == "D50_51TV_INPUT_TYPE").FirstOrDefault();
                        if (pi1 != null)
                        {
                            so.cProperties.Remove(pi1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For FileType "4500", drops D50_51NLV_INPUT_TYPE from 50G/51G and gives
        /// D50_51NHV_INPUT_TYPE sequence 1. That puts it ahead of the entries
        /// AddCTTurnsRatioAndNeuCTRatioTo50N51N renumbered from 2.
        /// </summary>
        private void RemoveLVAndTVMeasurementFrom50N51N()
        {
            if (FileType == "4500")
            {
                var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
                if (settinggrp != null)
                {
                    SettingObject so = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "50G/51G").FirstOrDefault();
                    if (so != null)
                    {
                        ParamInfo pi = so.cProperties.Where(x => x.Name == "D50_51NLV_INPUT_TYPE").FirstOrDefault();
                        if (pi != null)
                        {
                            so.cProperties.Remove(pi);
                        }
                        ParamInfo pi1 = so.cProperties.Where(x => x.Name == "D50_51NHV_INPUT_TYPE").FirstOrDefault();
                        if (pi1 != null)
                        {
                            pi1.Sequence = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For FileType "4000", moves TOPOIL from the first RECORD object, where the "TREND" and
        /// "THERM" sections also land, into the first System Parameters object at sequence 102. The
        /// copy is added before the original is removed.
        /// </summary>
        private void UpdateSystemParametersWithTopoilFromRecord()
        {
            ParamInfo pi = null;
            if (FileType == "4000")
            {
                var syspargrp = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;
                var recordgrp = vGroups.ContainsKey("RECORD") ? vGroups["RECORD"] : null;

                if (recordgrp != null)
                {
                    SettingObject sobj = (SettingObject)syspargrp.vSettingObject.FirstOrDefault();
                    SettingObject recobj = (SettingObject)recordgrp.vSettingObject.FirstOrDefault();
                    if (recobj != null && sobj != null)
                    {
                        ParamInfo obj = recobj.cProperties.Where(x => x.Name == "TOPOIL").FirstOrDefault();
                        if (obj != null)
                        {
                            pi = obj.DeepCopy();
                            pi.Sequence = 102;
                            sobj.cProperties.Add(pi);
                            recobj.cProperties.Remove(obj);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For FileType "4500", copies the 21N tilt angle and the two load impedance entries from
        /// the 21P object to the end of the 21N object. Afterwards only the tilt angle is removed
        /// from 21P, so the load impedance entries stay in both objects.
        /// </summary>
        private void Update21NWithTiltAndLoadImpedanceFrom21P()
        {
            ParamInfo pi = null;
            if (FileType == "4500")
            {
                var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
                if (settinggrp != null)
                {
                    SettingObject so = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "21P").FirstOrDefault();
                    if (so != null)
                    { 
                        foreach (ParamInfo info in so.cProperties.Where(x => x.Name.EndsWith("D21TILT_21N_ANGLE") || x.Name.EndsWith("D21LOADIMP_RESISTANCE") || x.Name.EndsWith("D21LOADIMP_REACTANCE"))) 
                        {
                            pi = info.DeepCopy();
                            SettingObject obj = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "21N").FirstOrDefault();
                            // The count is read again for each copy, so the copies get consecutive
                            // sequence numbers: with 20 entries already there, the three copies
                            // get 21, 22 and 23.
                            pi.Sequence =obj.cProperties.Count + 1;
                            obj.cProperties.Add(pi);
                        }

                        // The removal waits until the loop has finished, because removing during
                        // the Where enumeration would throw.
                        ParamInfo pi1 = so.cProperties.Where(x => x.Name.EndsWith("D21TILT_21N_ANGLE")).FirstOrDefault();
                        if (pi1 != null)
                        {
                            so.cProperties.Remove(pi1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For FileType "4500", takes the IN1 and IN2 CT turns ratios from the System Parameters
        /// object. They are added to 87N as D87NHV_NEU_CTRATIO and D87NLV_NEU_CTRATIO, each one
        /// sequence step after the matching S2 entry. The pass runs only when that group holds
        /// exactly one object.
        /// </summary>
        private void Update87NWithINSectionsFromSystemParameters()
        {
            ParamInfo pi = null;
            ParamInfo pi1 = null;
            if (FileType == "4500")
            {
                var syspargrp = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;
                if(syspargrp != null && syspargrp.vSettingObject.Count == 1)
                {
                    SettingObject syssetobj = (SettingObject)syspargrp.vSettingObject.FirstOrDefault();
                    if(syssetobj != null)
                    {
                        // Accepts both "_CTTURNS_RATIO" and "_CTTURNS" names; if both exist for
                        // one input, the later entry in the list wins.
                        foreach (ParamInfo info in syssetobj.cProperties.Where(x => x.Name.EndsWith("CTTURNS_RATIO") || x.Name.EndsWith("CTTURNS")))
                        {
                            // Only names starting with "IN1" or "IN2" are used; INPUTn names do
                            // not match these prefixes.
                            if (info.Name.StartsWith("IN1"))
                            {
                                pi = info.DeepCopy();
                                pi.Name = "D87NHV_NEU_CTRATIO";
                            }
                            else if (info.Name.StartsWith("IN2"))
                            {
                                pi1 = info.DeepCopy();
                                pi1.Name = "D87NLV_NEU_CTRATIO";
                            }
                        }
                    }
                    var settinggrp = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
                    if(settinggrp != null)
                    {
                        SettingObject so = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "87N").FirstOrDefault();
                        if(so != null)
                        {

                            ParamInfo pi2 = so.cProperties.Where(x => x.Name == "D87NHV_S2").FirstOrDefault();
                            if (pi2 != null)
                            {
                                // Example: D87NHV_S2 at sequence 5 gives the new HV ratio entry
                                // sequence 6.
                                pi.Sequence = pi2.Sequence + 1;
                                so.cProperties.Add(pi);
                            }

                            ParamInfo pi3 = so.cProperties.Where(x => x.Name == "D87NLV_S2").FirstOrDefault();
                            if (pi3 != null)
                            {
                                pi1.Sequence = pi3.Sequence + 1;
                                so.cProperties.Add(pi1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the bracket text of the EXTTARGET_RESET entry in the Target Reset object with
        /// the name of the control command it refers to. It then gives that entry a sequence one
        /// more than the property count. Runs for every file type.
        /// </summary>
        private void UpdateTargetResetWithControlCommandNames()
        {
            var settinggrp = vGroups.ContainsKey("Identification") ? vGroups["Identification"] : null;
            if (settinggrp != null)
            {
                SettingObject so = (SettingObject)settinggrp.vSettingObject.Where(x => x.GetName() == "Target Reset").FirstOrDefault();
                if (so != null)
                {
                    ParamInfo pi = so.cProperties.Where(x => x.Name == "EXTTARGET_RESET" && x.Value.StartsWith("SPC")).FirstOrDefault();
                    if(pi != null)
                    {
                        // Matches "SPC", a number, a space and bracketed text. The match is not
                        // anchored at the end and .* is greedy, so the brackets run to the last
                        // ']'.
                        string pattern = @"SPC (\d+) \[.*\]";
                        System.Text.RegularExpressions.Match match = Regex.Match(pi.Value, pattern);

                        // Example: "SPC 3 [Old]", with a third control command named "Close",
                        // becomes "SPC 3 [Close]". A number below 1 or above the list size leaves
                        // the value unchanged.
                        if (match.Success && int.TryParse(match.Groups[1].Value, out int spcNumber))
                        {
                            if (spcNumber >= 1 && spcNumber <= vControlCommands.Count)
                            {
                                string controlCommandName = vControlCommands[spcNumber-1].GetName();

                                // Replace the square bracket content with the new text
                                string updatedText = Regex.Replace(pi.Value, @"\[.*\]", $"[{controlCommandName}]");
                                pi.Value = updatedText;
                            }
                        }
                    }
                    ParamInfo pi1 = so.cProperties.Where(x => x.Name == "EXTTARGET_RESET").FirstOrDefault();
                    if (pi1 != null)
                    {
                        // Applied whether or not the value was rewritten.
                        pi1.Sequence = so.cProperties.Count + 1;
                    }
                }
            }
        }


        /// <summary>
        /// Sizes the static channel lists from the IO_MODEL value, once per Device. Numeric models
        /// 1 to 4 set NUM_EI and NUM_OUTPUT; other numbers and non-numeric text keep the defaults
        /// from SetChannelsInfo. Each list is then padded with placeholder SettingObjects up to its
        /// count and is never shortened.
        /// </summary>
        private void UpdateListData(string str)
        {
            int intVal = 0;
            bool output = int.TryParse(str, out intVal);
            if (!flag_updateList)
            {
                if (output)
                {
                    switch (intVal)
                    {
                        //D1805NO unit
                        case 1:
                            // Model 1 depends on FileType: "4500" gives 24 inputs and 32 outputs,
                            // "4000" gives 9 and 14, and any other type keeps the defaults. The
                            // result therefore depends on FileType having been assigned before the
                            // IO_MODEL line.
                            if(FileType=="4500")
                            {
                                // Ints are assigned directly into Property here, while
                                // SetChannelsInfo passes strings. The readers below call ToString
                                // before int.TryParse, so either form parses.
                                channelsInfo.Property["NUM_EI"] = 24;
                                channelsInfo.Property["NUM_OUTPUT"] = 32;
                            }
                            else if(FileType == "4000")
                            {
                                channelsInfo.Property["NUM_EI"] = 9;
                                channelsInfo.Property["NUM_OUTPUT"] = 14;
                            }
                            break;

                        // Model 2: "4500" gives 16 inputs and 24 outputs, and "4000" gives 20 and
                        // 21.
                        case 2:
                            if (FileType == "4500")
                            {
                                channelsInfo.Property["NUM_EI"] = 16;
                                channelsInfo.Property["NUM_OUTPUT"] = 24;
                            }
                            else if (FileType == "4000")
                            {
                                channelsInfo.Property["NUM_EI"] = 20;
                                channelsInfo.Property["NUM_OUTPUT"] = 21;
                            }
                            break;

                        //D1805XO unit
                        case 3:
                            // Models 3 and 4 set the same counts whatever the FileType.
                            channelsInfo.Property["NUM_EI"] = 16;
                            channelsInfo.Property["NUM_OUTPUT"] = 16;
                            break;

                        //D18O5xO unit
                        case 4:
                            channelsInfo.Property["NUM_EI"] = 8;
                            channelsInfo.Property["NUM_OUTPUT"] = 8;
                            break;
                    }
                }


                // Each block reads one count and appends placeholders whose numbers continue from
                // the list's current size. Example: a NUM_EI of 9 with an empty vEI adds "External
                // Input 1" to "External Input 9", and a list already at or above its count is left
                // as is.
                int intNumVal = 0;
                // A count that is not an integer skips padding for that list.
                bool result = int.TryParse(channelsInfo.Property["NUM_AI"].ToString(), out intNumVal);
                if (result)
                {
                    if (vAnalogInputs.Count < intNumVal)
                    {
                        while (vAnalogInputs.Count < intNumVal)
                        {
                            vAnalogInputs.Add(new SettingObject("Analog Input " + (vAnalogInputs.Count + 1), 1));
                        }
                    }
                }
                result = int.TryParse(channelsInfo.Property["NUM_EI"].ToString(), out intNumVal);
                if (result)
                {
                    if (vEI.Count < intNumVal)
                    {
                        while (vEI.Count < intNumVal)
                        {
                            vEI.Add(new SettingObject("External Input " + (vEI.Count + 1), 1));
                        }
                    }
                }
                result = int.TryParse(channelsInfo.Property["NUM_VI"].ToString(), out intNumVal);
                if (result)
                {
                    if (vVI.Count < intNumVal)
                    {
                        while (vVI.Count < intNumVal)
                        {
                            vVI.Add(new SettingObject("Virtual Input " + (vVI.Count + 1), 1));
                        }
                    }
                }

                result = int.TryParse(channelsInfo.Property["NUM_ProFunc"].ToString(), out intNumVal);
                if (result)
                {
                    if (vPF.Count < intNumVal)
                    {
                        while (vPF.Count < intNumVal)
                        {
                            vPF.Add(new SettingObject("Protection Function " + (vPF.Count + 1), 1));
                        }
                    }
                }


                result = int.TryParse(channelsInfo.Property["NUM_OUTPUT"].ToString(), out intNumVal);
                if (result)
                {
                    if (vOutput.Count < intNumVal)
                    {
                        while (vOutput.Count < intNumVal)
                        {
                            vOutput.Add(new SettingObject("Output Contact " + (vOutput.Count + 1), 1));
                        }
                    }
                }

                result = int.TryParse(channelsInfo.Property["NUM_PROLOGIC"].ToString(), out intNumVal);
                if (result)
                {
                    if (vPLogic.Count < intNumVal)
                    {
                        while (vPLogic.Count < intNumVal)
                        {
                            vPLogic.Add(new SettingObject("ProLogic " + (vPLogic.Count + 1), 1));
                        }
                    }
                }
                result = int.TryParse(channelsInfo.Property["NUM_GROUPLOGIC"].ToString(), out intNumVal);
                if (result)
                {
                    if (vGLogic.Count < intNumVal)
                    {
                        while (vGLogic.Count < intNumVal)
                        {
                            vGLogic.Add(new SettingObject("GroupLogic " + (vGLogic.Count + 1), 1));
                        }
                    }
                }

                // Placeholders here are named "SPC 1", "SPC 2" and so on, the names
                // UpdateTargetResetWithControlCommandNames can copy into the reset text.
                result = int.TryParse(channelsInfo.Property["NUM_ControlNames"].ToString(), out intNumVal);
                if (result)
                {
                    if (vControlCommands.Count < intNumVal)
                    {
                        while (vControlCommands.Count < intNumVal)
                        {
                            vControlCommands.Add(new SettingObject("SPC " + (vControlCommands.Count + 1), 1));
                        }
                    }
                }
                // Set even when IO_MODEL was not numeric, so any later IO_MODEL value on this
                // instance is ignored.
                flag_updateList = true;
            }
        }


        /// <summary>
        /// Writes the parse result under parent_node: a file attribute with the parsed path, a
        /// count attribute with the number of groups, and one "group" child per entry of vGroups,
        /// filled by that group's own FormatXml. Before ParseModel, vGroups and sFile are both
        /// empty.
        /// </summary>
        public void FormatXml(XmlElement parent_node)
        {
            try
            {
                // Child elements are created from the parent's own document, because
                // XmlNode.AppendChild rejects a node created by a different XmlDocument.
                XmlDocument objXMLDoc = parent_node.OwnerDocument;
                parent_node.SetAttribute("file", sFile);
                parent_node.SetAttribute("count", Convert.ToString(vGroups.Count));
                foreach (string key in vGroups.Keys)
                {
                    SettingGroup sg = vGroups[key];
                    XmlElement node = objXMLDoc.CreateElement("group");
                    // The group fills its element before the element is attached to the parent.
                    sg.FormatXml(node);
                    parent_node.AppendChild(node);
                }

            }
            catch (Exception e)
            {
                // Same console logging and rethrow as ParseModel.
                Console.Write($"{e.Message} {e.InnerException} {e.StackTrace}");
                throw;
            }
        }
    }
}
