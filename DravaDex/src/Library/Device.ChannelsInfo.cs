/*
 * Holds the lookup tables and name lists shared by every Device, along with the methods that fill
 * them. Each lookup is a static LookUpData, and each fill method checks that its table is still
 * empty before adding entries, so a second call from any Device adds nothing twice.
 * SetChannelsInfo stores default channel counts, and UpdateChannelInfo adjusts some counts in the
 * same table according to file version and type. The static string lists group setting key names,
 * such as the protection element names and the ProLogic and GroupLogic channels.
 */
using DravaDex.Models;
using System.Collections.Generic;

namespace DravaDex.Library
{
    public partial class Device : SettingObject
    {
        /// <summary>
        /// Set the Module names
        /// </summary>
        private void SetModuleName()
        {
            // The empty check means the table is filled once per process; because saModule is
            // static, a later Device finds it already populated and skips the fill. Several codes
            // share a label, for example 401002 and 401014 are both 5Aac.
            if (Device.saModule.Property.Count == 0)
            {
                Device.saModule.AddProperty("401003", "69Vac Common Neutral");
                Device.saModule.AddProperty("401006", "69Vac Isolated Neutral");
                Device.saModule.AddProperty("401026", "69Vac");
                Device.saModule.AddProperty("401010", "480Vac");
                Device.saModule.AddProperty("401022", "Low V");
                Device.saModule.AddProperty("401016", "DC");
                Device.saModule.AddProperty("401002", "5Aac");
                Device.saModule.AddProperty("401012", "5A Clamp On");
                Device.saModule.AddProperty("401013", "5A Split Core");
                Device.saModule.AddProperty("401014", "5Aac");
                Device.saModule.AddProperty("401017", "1A Split Core");
                Device.saModule.AddProperty("401020", "1Aac");
                Device.saModule.AddProperty("401021", "1Aac");
                Device.saModule.AddProperty("110739", "5A HiMax");
                Device.saModule.AddProperty("110748", "1A HiMax");
                Device.saModule.AddProperty("401025", "1Aac/5Aac");
                Device.saModule.AddProperty("401027", "DC");
            }
        }
        /// <summary>
        /// Set the Priority names
        /// </summary>
        private void SetPriority()
        {
            // Codes 0 to 3 run from no priority up to high and are keyed by the string form of the
            // number.
            if (Device.saPriority.Property.Count == 0)
            {
                Device.saPriority.AddProperty("0", "No Priority");
                Device.saPriority.AddProperty("1", "Low");
                Device.saPriority.AddProperty("2", "Medium");
                Device.saPriority.AddProperty("3", "High");
            }
        }
        /// <summary>
        /// Set the Alarm contact names
        /// </summary>
        private void SetAlam()
        {
            // Key 0 means no alarm contact, and keys 1 to 6 name contacts 2, 3, 5, 6, 7 and 8. The
            // key is therefore not the contact number: key 3 is Contact 5.
            if (Device.saAlam.Property.Count == 0)
            {
                Device.saAlam.AddProperty("0", "No Alarm Contact");
                Device.saAlam.AddProperty("1", "Contact 2");
                Device.saAlam.AddProperty("2", "Contact 3");
                Device.saAlam.AddProperty("3", "Contact 5");
                Device.saAlam.AddProperty("4", "Contact 6");
                Device.saAlam.AddProperty("5", "Contact 7");
                Device.saAlam.AddProperty("6", "Contact 8");
            }
        }
        /// <summary>
        /// Set channels information
        /// </summary>
        public static void SetChannelsInfo()
        {
            // Default counts are stored as strings and only when the table is empty; NUM_PROLOGIC
            // 24 and NUM_GROUPLOGIC 16 match the 24 and 16 names in ProLogicList and
            // GroupLogicList.
            if (Device.channelsInfo.Property.Count == 0)
            {
                Device.channelsInfo.AddProperty("NUM_EI", "24");
                Device.channelsInfo.AddProperty("NUM_VI", "30");
                Device.channelsInfo.AddProperty("NUM_PROLOGIC", "24");
                Device.channelsInfo.AddProperty("NUM_GROUPLOGIC", "16");
                Device.channelsInfo.AddProperty("NUM_OUTPUT", "32");
                Device.channelsInfo.AddProperty("NUM_AI", "18");
                Device.channelsInfo.AddProperty("NUM_ProFunc", "20");
                Device.channelsInfo.AddProperty("NUM_DNP_AI_POINTS", "438");
                Device.channelsInfo.AddProperty("NUM_ControlNames", "12");
            }
        }
        /// <summary>
        /// Update Channel Info
        /// </summary>
        public static void UpdateChannelInfo(string fileVersion, string fileType)
        {
            // The version is trimmed before the prefix test, but fileType is compared exactly. A
            // 406 version only sets NUM_FREQ to 2 and returns, so it never reaches the sum and
            // sequence settings below.
            if (fileVersion.Trim().StartsWith("406"))
            {
                Device.channelsInfo.UpdateProperty("NUM_FREQ", "2");
                return;
            }
            // For 701, NUM_SUM becomes 48 and NUM_SEQ depends on the file type: 4005 gives 12,
            // 4006 gives 24, and any other type leaves NUM_SEQ as it was. A 702 version sets
            // NUM_SEQ to 24 whatever the type.
            if (fileVersion.Trim().StartsWith("701"))
            {
                Device.channelsInfo.UpdateProperty("NUM_SUM", "48");
                if (fileType == "4005") Device.channelsInfo.UpdateProperty("NUM_SEQ", "12");
                if (fileType == "4006") Device.channelsInfo.UpdateProperty("NUM_SEQ", "24");
            }
            else if (fileVersion.Trim().StartsWith("702"))
            {
                Device.channelsInfo.UpdateProperty("NUM_SUM", "48");
                Device.channelsInfo.UpdateProperty("NUM_SEQ", "24");
            }
        }
        /// <summary>
        /// These lookups are static, so their contents are shared by all Device instances and last
        /// for the life of the process unless reset.
        /// </summary>
        public static LookUpData saModule = new LookUpData("Module Lookup");
        public static LookUpData saClassAlias = new LookUpData("ClassId Lookup");
        public static LookUpData saAlias = new LookUpData("Object Class Lookup");
        public static LookUpData saPriority = new LookUpData("Priority Lookup");
        public static LookUpData saAlam = new LookUpData("Alam Lookup");
        /// <summary>
        /// File-level identity values are held statically; UpdateChannelInfo takes version and type
        /// as arguments rather than reading these properties.
        /// </summary>
        public static string SerialNo { get; set; } = string.Empty;
        public static string FileType { get; set; } = string.Empty;
        public static string FileVersion { get; set; } = string.Empty;
        /// <summary>
        /// Stays 0 until assigned.
        /// </summary>
        public static int iBaseFrequency = 0;
        public static string ChannelGroup { get; set; } = string.Empty;
        public static LookUpData channelsInfo = new LookUpData("Channels Lookup");
        public static List<string> idList = new List<string>() { "ID", "ANALOGNAMES", "EXTIPNAMES", "OUTNAMES", "CONTROLNAMES", "VINAMES", "TARGETRESET", "SETGRPNAMES" };
        /// <summary>
        /// ZCIRCLE appears twice here, so a membership test is unaffected but iterating the list
        /// visits it twice.
        /// </summary>
        public static List<string> settingInfoGroupList = new List<string>() { "COMMENTS", "LINE", "SCHEME", "BreakerStatus", "DIRELEMENT", "Protection Functions", "ZCIRCLE", "ProLogic", "GroupLogic", "Output_Matrix", "ZCIRCLE" };
        public static List<string> D87NList = new List<string>() { "D87NHV", "D87NLV", "D87NTV", "IN2", "IN1" };
        public static List<string> D59NList = new List<string>() { "D59NINV", "D59NDEF" };
        /// <summary>
        /// D59List and D59OverVoltageList hold the same eight names in the same order.
        /// </summary>
        public static List<string> D59List = new List<string>() { "D59_1_V1", "D59_1_V2", "D59_2_V1", "D59_2_V2", "D59LINE", "D59BUS", "D59LINE2", "D59BUS2" };
        public static List<string> TOEWSList = new List<string>() { "TOEWS" };
        public static List<string> D81List = new List<string>() { "D81_1", "D81_2", "D81_3", "D81_4" };
        public static List<string> D59GList = new List<string>() { "D59G_1", "D59G_2" };
        public static List<string> D67List = new List<string>() { "D67_HV", "D67_LV", "D67" };
        public static List<string> D67NList = new List<string>() { "D67N_HV", "D67N_LV", "D67N" };
        public static List<string> D21NList = new List<string>() { "D21N1", "D21N2", "D21N3", "D21N4", "D21N5" };
        public static List<string> outputMatrixList = new List<string>() { "ACTIONS", "ACTIONS_2", "OUTPUTS", "OUTPUTS_2" };
        public static List<string> D50LSList = new List<string>() { "D50LS_I1", "D50LS_I2", "D50LOWSET1", "D50LOWSET2", "D50LOWSET3", "D50LOWSET4" };
        public static List<string> ImplementedGroupList = new List<string>() { "Identification", "SystemParameters", "SCADA", "RECORD", "LINE", "SCHEME", "BreakerStatus", "DIRELEMENT", "DNP_POINT_MAP", "CLASS_", "DNP_DEADBAND", "DNP_SCALE", "ZCIRCLE" };
        public static List<string> D24List = new List<string>() { "D24", "D24INV_MAIN", "D24DEF_1_MAIN", "D24DEF_2_MAIN", "D24INV_AUX", "D24DEF_1_AUX", "D24DEF_2_AUX" };
        public static List<string> D49List = new List<string>() { "49", "D49", "D49_1", "D49_2", "D49_3", "D49_4", "D49_5", "D49_6", "D49_7", "D49_8", "D49_9", "D49_10", "D49_11", "D49_12" };
        public static List<string> D27List = new List<string>() { "D27_V1", "D27_V2", "D27BUS", "D27LINE" };
        public static List<string> D50BFList = new List<string>() { "D50BFMAIN", "D50BFAUX" };
        public static List<string> D505167List = new List<string>() { "D5051", "D50_51_67" };
        public static List<string> D50N51N67List = new List<string>() { "D50N_51N_67", "D50N51N" };
        public static List<string> D4650_4651_67List = new List<string>() { "D4650_4651_67", "D4650_4651" };
        /// <summary>
        /// D5051NList and D50N51NList share five names; D50N51NList adds D50G51G at the front.
        /// </summary>
        public static List<string> D5051NList = new List<string>() { "D50_51NHV", "D50_51NLV", "D51NHV", "D51NLV", "D51NTV" };
        public static List<string> D50N51NList = new List<string>() { "D50G51G", "D50_51NHV", "D50_51NLV", "D51NHV", "D51NLV", "D51NTV" };
        public static List<string> D59OverVoltageList = new List<string>() { "D59_1_V1", "D59_1_V2", "D59_2_V1", "D59_2_V2", "D59LINE", "D59BUS", "D59LINE2", "D59BUS2" };
        public static List<string> D21PList = new List<string>() { "D21P", "D21P1", "D21P2", "D21P3", "D21P4", "D21P5", "D21TILT", "D21LOADIMP", "D21LOAD" };
        /// <summary>
        /// Both ProLogic lists hold 24 entries in matching order, so PROLOGIC1 sits at the same
        /// index as PL 1; the two GroupLogic lists match the same way with 16 entries.
        /// </summary>
        public static List<string> ProLogicList = new List<string>() { "PROLOGIC1", "PROLOGIC2", "PROLOGIC3", "PROLOGIC4", "PROLOGIC5", "PROLOGIC6", "PROLOGIC7", "PROLOGIC8", "PROLOGIC9", "PROLOGIC10", "PROLOGIC11", "PROLOGIC12", "PROLOGIC13", "PROLOGIC14", "PROLOGIC15", "PROLOGIC16", "PROLOGIC17", "PROLOGIC18", "PROLOGIC19", "PROLOGIC20", "PROLOGIC21", "PROLOGIC22", "PROLOGIC23", "PROLOGIC24" };
        public static List<string> ProLogicAlterNameList = new List<string>() { "PL 1", "PL 2", "PL 3", "PL 4", "PL 5", "PL 6", "PL 7", "PL 8", "PL 9", "PL 10", "PL 11", "PL 12", "PL 13", "PL 14", "PL 15", "PL 16", "PL 17", "PL 18", "PL 19", "PL 20", "PL 21", "PL 22", "PL 23", "PL 24" };
        public static List<string> SystemParametersList = new List<string>() { "BRISAREN", "LPROSYS" };
        public static List<string> BreakerStatusList = new List<string>() { "D79", "D79_1PH" };
        public static List<string> SchemeSelectorList = new List<string>() { "SCHEME", "DEF_SCHEME", "D50N_67F", "D50N_67R" };
        public static List<string> GroupLogicList = new List<string>() { "GROUPLOGIC01", "GROUPLOGIC02", "GROUPLOGIC03", "GROUPLOGIC04", "GROUPLOGIC05", "GROUPLOGIC06", "GROUPLOGIC07", "GROUPLOGIC08", "GROUPLOGIC09", "GROUPLOGIC10", "GROUPLOGIC11", "GROUPLOGIC12", "GROUPLOGIC13", "GROUPLOGIC14", "GROUPLOGIC15", "GROUPLOGIC16" };
        public static List<string> GroupLogicAlterNameList = new List<string>() { "GL 1", "GL 2", "GL 3", "GL 4", "GL 5", "GL 6", "GL 7", "GL 8", "GL 9", "GL 10", "GL 11", "GL 12", "GL 13", "GL 14", "GL 15", "GL 16" };
        public static List<string> D60CTSGroupList = new List<string>() { "D60CTS_MAIN", "D60CTS_AUX" };
        /// <summary>
        /// Holds protection function labels written with slashes and spaces, such as 50/51/67,
        /// unlike the key-style names in the D-prefixed lists above.
        /// </summary>
        public static List<string> protectionFunctionList = new List<string>() { "87", "24", "60", "TOEWS", "87N", "59N", "27", "49", "THD Alarm", "Through Fault Monitor", "81", "59G", "67", "67N", "21N", "50BF", "50/51/67", "50N/51N/67", "46-50/46-51/67", "50G/51G/67", "50G/51G", "50N/51N", "59", "21P", "68", "Weak Infeed", "SOTF", "Sync Check", "46BC", "60CTS", "50LS", "79" };


        /// <summary>
        /// Static collections of parsed setting objects, one per channel kind, shared across Device
        /// instances rather than held per device.
        /// </summary>
        public static List<ISettingObject> vAnalogInputs = new List<ISettingObject>();
        public static List<ISettingObject> vEI = new List<ISettingObject>();
        public static List<ISettingObject> vVI = new List<ISettingObject>();
        public static List<ISettingObject> vPLogic = new List<ISettingObject>();
        public static List<ISettingObject> vGLogic = new List<ISettingObject>();
        public static List<ISettingObject> vOutput = new List<ISettingObject>();
        public static List<ISettingObject> vPF = new List<ISettingObject>();
        public static List<ISettingObject> vFrequency = new List<ISettingObject>();
        public static List<ISettingObject> vComments = new List<ISettingObject>();
        public static List<ISettingObject> vControlCommands = new List<ISettingObject>();
    }
}
