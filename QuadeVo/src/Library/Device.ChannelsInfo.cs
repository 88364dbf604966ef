/*
 * Holds the lookup tables, channel counts, name lists and object collections that every Device
 * shares. Each lookup is a static LookUpData, and each Set method adds its rows only while its
 * table is empty, so repeat calls never duplicate rows. SetChannelsInfo seeds the base channel
 * counts, and UpdateChannelInfo then adjusts some counts for a file's version and type. The name
 * lists are fixed sets of setting and group keys, while the v-prefixed lists collect setting
 * objects. Because all of these are static, they live for the whole process and are seen by every
 * Device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuadeVo.Models;

namespace QuadeVo.Library
{
    public partial class Device : SettingObject
    {

    #region [Lookups]

        /// <summary>
        /// Static, so a single table is shared by every Device; SetModuleName fills it.
        /// </summary>
        public static LookUpData saModule = new LookUpData("Module Lookup");
        public static LookUpData saClassAlias = new LookUpData("ClassId Lookup");
        public static LookUpData saAlias = new LookUpData("Object Class Lookup");
        public static LookUpData saPriority = new LookUpData("Priority Lookup");
        public static LookUpData saAlam = new LookUpData("Alam Lookup");

        /// <summary>
        /// Maps module codes to display labels. Some labels repeat (5Aac, 1Aac and DC each appear
        /// for two codes), so a lookup from label back to code is not unique. The emptiness check
        /// makes the fill run once per process, even though this is an instance method.
        /// </summary>
        private void SetModuleName()
        {
            if (saModule.Property.Count==0)
            {
                saModule.AddProperty("401003","69Vac Common Neutral");
                saModule.AddProperty("401006","69Vac Isolated Neutral");
                saModule.AddProperty("401026","69Vac");
                saModule.AddProperty("401010","480Vac");
                saModule.AddProperty("401022","Low V");
                saModule.AddProperty("401016","DC");
                saModule.AddProperty("401002","5Aac");
                saModule.AddProperty("401012","5A Clamp On");
                saModule.AddProperty("401013","5A Split Core");
                saModule.AddProperty("401014","5Aac");
                saModule.AddProperty("401017","1A Split Core");
                saModule.AddProperty("401020","1Aac");
                saModule.AddProperty("401021","1Aac");
                saModule.AddProperty("110739","5A HiMax");
                saModule.AddProperty("110748","1A HiMax");
                saModule.AddProperty("401025","1Aac/5Aac");
                saModule.AddProperty("401027","DC");
            }
            
        }

        /// <summary>
        /// Keys are the strings "0" to "3", not numbers, so lookups must use the text form.
        /// </summary>
        private void SetPriority()
        {
            if (saPriority.Property.Count==0)
            {
                saPriority.AddProperty("0","No Priority");
                saPriority.AddProperty("1","Low");
                saPriority.AddProperty("2","Medium");
                saPriority.AddProperty("3","High");
            }
        }

        /// <summary>
        /// Key "0" means no contact; keys "1" to "6" name contacts 2, 3, 5, 6, 7 and 8, so there is
        /// no entry for contact 4.
        /// </summary>
        private void SetAlam()
        {
            if (saAlam.Property.Count==0)
            {
                saAlam.AddProperty("0","No Alarm Contact");
                saAlam.AddProperty("1","Contact 2");
                saAlam.AddProperty("2","Contact 3");
                saAlam.AddProperty("3","Contact 5");
                saAlam.AddProperty("4","Contact 6");
                saAlam.AddProperty("5","Contact 7");
                saAlam.AddProperty("6","Contact 8");
            }
        }

        /// <summary>
        /// Counts are stored as text. Because of the guard, a second call keeps values already
        /// changed by UpdateChannelInfo rather than resetting them. NUM_PROLOGIC 24 and
        /// NUM_GROUPLOGIC 16 match the lengths of ProLogicList and GroupLogicList below.
        /// </summary>
        public static void SetChannelsInfo()
        {
            if (channelsInfo.Property.Count==0)
            {
                channelsInfo.AddProperty("NUM_EI","24");
                channelsInfo.AddProperty("NUM_VI","30");
                channelsInfo.AddProperty("NUM_PROLOGIC","24");
                channelsInfo.AddProperty("NUM_GROUPLOGIC","16");
                channelsInfo.AddProperty("NUM_OUTPUT","32");
                channelsInfo.AddProperty("NUM_AI","18");
                channelsInfo.AddProperty("NUM_ProFunc","20");
                channelsInfo.AddProperty("NUM_DNP_AI_POINTS","438");
                channelsInfo.AddProperty("NUM_ControlNames","12");
            }
        }

        /// <summary>
        /// Picks a branch by the trimmed version prefix; the first match wins, and other versions
        /// change nothing. fileType is compared exactly, with no trimming. For example, version "
        /// 701.2" with type "4006" sets NUM_SUM to 48 and NUM_SEQ to 24, type "4005" gives NUM_SEQ
        /// 12, and any other type leaves NUM_SEQ untouched. A null fileVersion throws at Trim.
        /// </summary>
        public static void UpdateChannelInfo(string fileVersion, string fileType)
        {
            if (fileVersion.Trim().StartsWith("406"))
            {
                channelsInfo.UpdateProperty("NUM_FREQ","2");
            }
            else if (fileVersion.Trim().StartsWith("701"))
            {
                channelsInfo.UpdateProperty("NUM_SUM","48");
               

                if (fileType == "4005")
                {
                    channelsInfo.UpdateProperty("NUM_SEQ","12");
                }

                if (fileType == "4006")
                {
                    channelsInfo.UpdateProperty("NUM_SEQ","24");
                }
            }
            else if (fileVersion.Trim().StartsWith("702"))
            {
                channelsInfo.UpdateProperty("NUM_SUM","48");
                channelsInfo.UpdateProperty("NUM_SEQ","24");
            }
        }


    #endregion

        /// <summary>
        /// These file details are static, so loading another file overwrites them for every Device.
        /// </summary>
        public static string SerialNo { get; set; } = string.Empty;
        public static string FileType { get; set; } = string.Empty;

        public static string FileVersion { get; set; } = string.Empty;

        /// <summary>
        /// Static like the properties around it, and 0 until assigned.
        /// </summary>
        public static int iBaseFrequency = 0;
        public static string ChannelGroup { get; set; } = string.Empty;

        /// <summary>
        /// SetChannelsInfo fills it and UpdateChannelInfo adjusts it; both act only on this one
        /// shared instance.
        /// </summary>
        public static LookUpData channelsInfo = new LookUpData("Channels Lookup");

        public static List<string> idList = new List<string>
            {
                "ID",
                "ANALOGNAMES",
                "EXTIPNAMES",
                "OUTNAMES",
                "CONTROLNAMES",
                "VINAMES",
                "TARGETRESET",
                "SETGRPNAMES",
            };

        /// <summary>
        /// ZCIRCLE appears twice, so a loop over this list visits it twice, while Contains checks
        /// behave as if it appeared once.
        /// </summary>
        public static List<string> settingInfoGroupList = new List<string>
            {
                "COMMENTS",
                "LINE",
                "SCHEME",                
                "BreakerStatus",
                "Sub-Harmonic Detectors",
                "DIRELEMENT",
                "Protection Functions",
                "ZCIRCLE",
                "ProLogic",
                "GroupLogic",
                "Output_Matrix",
                "ZCIRCLE"
            };

        /// <summary>
        /// Holds both the plain and the _2 forms of the action and output names.
        /// </summary>
        public static List<string> outputMatrixList = new List<string>
            {
                "ACTIONS",
                "ACTIONS_2",
                "OUTPUTS",
                "OUTPUTS_2",
                
            };

        public static List<string> SummationChannelsList = new List<string>
            {
                "SUM_CHAN1",
                "SUM_CHAN2",
                "SUM_CHAN3",
                "SUM_CHAN4",
            };    


        /// <summary>
        /// This list, the other CurrentN and SummationN lists, and the voltage lists below each
        /// hold the DSHD1 key and then the DSHD2 key for one input.
        /// </summary>
        public static List<string> Current1List = new List<string>
            {
                "DSHD1_I1",
                "DSHD2_I1"
            };

        
        public static List<string> Current2List = new List<string>
            {
                "DSHD1_I2",
                "DSHD2_I2"
            };

        
        public static List<string> Current3List = new List<string>
            {
                "DSHD1_I3",
                "DSHD2_I3"
            };
    

        public static List<string> Current4List = new List<string>
            {
                "DSHD1_I4",
                "DSHD2_I4"
            };
        


        public static List<string> Summation1List = new List<string>
            {
                "DSHD1_SUM1",
                "DSHD2_SUM1"
                
            };
        public static List<string> Summation2List = new List<string>
            {
                "DSHD1_SUM2",
                "DSHD2_SUM2"
                
            };
        public static List<string> Summation3List = new List<string>
            {
                
                "DSHD1_SUM3",
                "DSHD2_SUM3"
            };
        public static List<string> Summation4List = new List<string>
            {
                
                "DSHD1_SUM4",
                "DSHD2_SUM4"
            };

        /// <summary>
        /// Eight keys, one per current input and one per summation input, with the currents first.
        /// </summary>
        public static List<string> D50LSList = new List<string>
            {
                "D50LS_I1",
                "D50LS_I2",
                "D50LS_I3",
                "D50LS_I4",
                "D50LS_SUM1",
                "D50LS_SUM2",
                "D50LS_SUM3",
                "D50LS_SUM4"
                
            };

        /// <summary>
        /// Same two-entry DSHD1/DSHD2 pattern as the current lists, here for MAIN_V; AuxVoltageList
        /// below does the same for AUX_V.
        /// </summary>
        public static List<string> MainVoltageList = new List<string>
            {
                "DSHD1_MAIN_V",
                "DSHD2_MAIN_V",
                
            };
        public static List<string> AuxVoltageList = new List<string>
            {
                "DSHD1_AUX_V",
                "DSHD2_AUX_V"
                
            };

        /// <summary>
        /// SCHEME, LINE, BreakerStatus, DIRELEMENT and ZCIRCLE also appear in settingInfoGroupList,
        /// so one name can belong to both lists.
        /// </summary>
        public static List<string> ImplementedGroupList = new List<string>
            {
                "Identification",
                "SystemParameters",
                "SUMMATION",
                "PowerChannels",
                "SCADA",
                "RECORD",
                "LINE",
                "SCHEME",
                "BreakerStatus",
                "DIRELEMENT",
                "DNP_POINT_MAP",
                "CLASS_",
                "DNP_DEADBAND",
                "DNP_SCALE",
                "ZCIRCLE",
            };

        // BELLEVO-664 // BELLEVO-721-1 - add feature to display 27

        public static List<string> D27List = new List<string>
           {
                "D27MAIN",
                "D27AUX",             
           };

        // BELLEVO-721-1 - add feature to display 59
        public static List<string> D59OverVoltageList = new List<string>
           {
                "D59_1_MAIN",
                "D59_1_AUX",
                "D59_2_MAIN",
                "D59_2_AUX",
                "D59MAIN",
                "D59AUX",              
           };

           /// <summary>
           /// Index i holds PROLOGIC(i+1) and pairs with index i of ProLogicAlterNameList. Both
           /// lists hold 24 entries, matching NUM_PROLOGIC, so names must be added to or removed
           /// from both lists together.
           /// </summary>
           public static List<string> ProLogicList = new List<string>
           {
                "PROLOGIC1",
                "PROLOGIC2",
                "PROLOGIC3",
                "PROLOGIC4",
                "PROLOGIC5",
                "PROLOGIC6",
                "PROLOGIC7",
                "PROLOGIC8",
                "PROLOGIC9",
                "PROLOGIC10",
                "PROLOGIC11",
                "PROLOGIC12",
                "PROLOGIC13",
                "PROLOGIC14",
                "PROLOGIC15",
                "PROLOGIC16",
                "PROLOGIC17",
                "PROLOGIC18",
                "PROLOGIC19",
                "PROLOGIC20",
                "PROLOGIC21",
                "PROLOGIC22",
                "PROLOGIC23",
                "PROLOGIC24",
                
            };

        /// <summary>
        /// Short display form for the same index in ProLogicList; for example, index 0 pairs
        /// PROLOGIC1 with PL 1.
        /// </summary>
        public static List<string> ProLogicAlterNameList = new List<string>
           {
                "PL 1",
                "PL 2",
                "PL 3",
                "PL 4",
                "PL 5",
                "PL 6",
                "PL 7",
                "PL 8",
                "PL 9",
                "PL 10",
                "PL 11",
                "PL 12",
                "PL 13",
                "PL 14",
                "PL 15",
                "PL 16",
                "PL 17",
                "PL 18",
                "PL 19",
                "PL 20",
                "PL 21",
                "PL 22",
                "PL 23",
                "PL 24",
           };

        

        /// <summary>
        /// Ten labels whose wording follows the current, voltage and summation lists above. Their
        /// order is currents, main, aux, then summations, which differs from the order in which
        /// those lists are declared.
        /// </summary>
        public static List<string> SubHarmoicNameList = new List<string>
            {
                "Current 1",
                "Current 2",
                "Current 3",
                "Current 4",
                "Main Voltage",
                "Aux Voltage",
                "Summation 1",
                "Summation 2",
                "Summation 3",
                "Summation 4"
            };

        public static List<string> SystemParametersList = new List<string>
            {
                "SPROSYS",
            };

        /// <summary>
        /// Numbers here are zero-padded to two digits, unlike ProLogicList, so GROUPLOGIC1 is not
        /// an entry. The 16 names match NUM_GROUPLOGIC and pair index for index with
        /// GroupLogicAlterNameList.
        /// </summary>
        public static List<string> GroupLogicList = new List<string>
            {
                "GROUPLOGIC01",
                "GROUPLOGIC02",
                "GROUPLOGIC03",
                "GROUPLOGIC04",
                "GROUPLOGIC05",
                "GROUPLOGIC06",
                "GROUPLOGIC07",
                "GROUPLOGIC08",
                "GROUPLOGIC09",
                "GROUPLOGIC10",
                "GROUPLOGIC11",
                "GROUPLOGIC12",
                "GROUPLOGIC13",
                "GROUPLOGIC14",
                "GROUPLOGIC15",
                "GROUPLOGIC16",
            };

        /// <summary>
        /// GL 1 pairs with GROUPLOGIC01, and so on up to GL 16.
        /// </summary>
        public static List<string> GroupLogicAlterNameList = new List<string>
            {
                "GL 1",
                "GL 2",
                "GL 3",
                "GL 4",
                "GL 5",
                "GL 6",
                "GL 7",
                "GL 8",
                "GL 9",
                "GL 10",
                "GL 11",
                "GL 12",
                "GL 13",
                "GL 14",
                "GL 15",
                "GL 16",
            };

            public static List<string> PowerChannelsGroupList = new List<string>
            {
                "POWER_CHAN1",
                "POWER_CHAN2"
            };

            /// <summary>
            /// Thirty-two entries, each matched as a whole string, so a combined name such as
            /// 50/51/67 is one entry, not three.
            /// </summary>
            public static List<string> protectionFunctionList = new List<string>()
            {
                "87",
                "24",
                "60",
                "TOEWS",
                "87N",
                "59N",
                "27",
                "49",
                "THD Alarm",
                "Through Fault Monitor",
                "81",
                "59G",
                "67",
                "67N",
                "21N",
                "50BF",
                "50/51/67",
                "50N/51N/67",
                "46-50/46-51/67",
                "50G/51G/67",
                "50G/51G",
                "50N/51N",
                "59",
                "21P",
                "68",
                "Weak Infeed",
                "SOTF",
                "Sync Check",
                "46BC",
                "60CTS",
                "50LS",
                "79"
            };

    #region [Objects Collection]
        /// <summary>
        /// Static collections of setting objects shared by all Device instances; their contents
        /// stay until something clears them.
        /// </summary>
        public static List<ISettingObject> vAnalogInputs = new List<ISettingObject>();

        /// <summary>
        /// Each list is typed as ISettingObject, so any setting object can be added; the lists do
        /// not enforce a more specific element type.
        /// </summary>
        public static List<ISettingObject> vEI = new List<ISettingObject>();
        public static List<ISettingObject> vVI = new List<ISettingObject>();
        public static List<ISettingObject> vPLogic = new List<ISettingObject>();
        public static List<ISettingObject> vGLogic = new List<ISettingObject>();
        public static List<ISettingObject> vOutput = new List<ISettingObject>();
        public static List<ISettingObject> vPF = new List<ISettingObject>();
        public static List<ISettingObject> vFrequency = new List<ISettingObject>();
        public static List<ISettingObject> vComments = new List<ISettingObject>();
        public static List<ISettingObject> vControlCommands = new List<ISettingObject>();
        
    #endregion
    }
    }
