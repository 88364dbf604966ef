using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using AlveTro.Interface;
using AlveTro.Library;
using AlveTro.Models;

namespace AlveTro.Service
{
    public partial class SettingFileConvertorService : ISettingFileConvertorService
    {
        /// <summary>
        /// Getter Setter for File Type of currently being processed
        /// </summary>
        public static string fileType { get; set; } = string.Empty;
        private string ChannelGroupReference { get; set; } = "";

        public SettingFileConvertorService()
        {

        }

        /// <summary>
        /// InActiveClassDataAsPerDNPMap: To Find in the Class data based on Dnp Point mapping data, 
        ///                               Where Based on the Dnp data as if the point is in active then need to mark it as InActive in the Class data
        /// </summary>
        /// <param name="groupList"></param>
        /// <param name="groupData"></param>
        private static void InActiveClassDataAsPerDNPMap(List<GroupData> groupList, GroupData groupData)
        {
            // To find in the Class data based on Dnp Point mapping
            foreach (var eachVal in groupList.Where(x => x.Name == "DNP Point Map").SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Value.Contains("(InActive)")).ToList())
            {
                // Only the first class parameter whose Name equals the DNP point's Name is marked;
                // later duplicates with the same Name keep their value.
                ParamData? paramdata = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name == eachVal.Name).FirstOrDefault();
                if (paramdata != null)
                {
                    // Only the ":Active" substring is replaced, so a value without it (for example
                    // one with no caption, left empty) is unchanged.
                    paramdata.Value = paramdata.Value.Replace(":Active", ":InActive");
                }
            }
        }

        /// <summary>
        /// UpdateInputData: To Group the Input data based on the Channel including in the Single Setting Data
        /// </summary>
        /// <param name="node2"></param>
        /// <param name="settingData"></param>
        private static void UpdateInputData(XmlNode node2, SettingData settingData)
        {
            foreach (XmlNode childNode in node2.SelectNodes("Input"))
            {
                foreach (XmlAttribute att in childNode.Attributes)
                {
                    // Channel is not emitted as its own parameter; it goes into the name of every
                    // other attribute of the same Input.
                    if (att.Name != "Channel")
                    {
                        var paramData = new ParamData();
                        // With no Channel attribute the name gets a double space, e.g. "Input
                        // Pickup" instead of "Input Channel 2 Pickup".
                        string channelGrpName = childNode.SelectSingleNode("@Channel") != null ? "Channel " + childNode.SelectSingleNode("@Channel").Value : "";
                        paramData.Name = "Input " + channelGrpName + " " + att.Name;
                        paramData.Value = att.Value != null ? att.Value : "";
                        settingData.ParamDatas.Add(paramData);
                    }
                }
            }
        }
        /// <summary>
        /// UpdateDetectorsData: To Group the Detectors data based on the Detector including in the Single Setting Data 
        /// </summary>
        /// <param name="node2"></param>
        /// <param name="settingData"></param>
        private static void UpdateDetectorsData(XmlNode node2, SettingData settingData)
        {
            foreach (XmlNode childNode in node2.SelectNodes("Detector"))
            {
                foreach (XmlAttribute att in childNode.Attributes)
                {
                    // Name and Caption only label the detector, so they are skipped as values.
                    if (att.Name != "Name" && att.Name != "Caption")
                    {
                        var paramData = new ParamData();
                        string detectorName = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";
                        // Caption is preferred; Name is the fallback when Caption is absent or
                        // empty.
                        if (string.IsNullOrEmpty(detectorName))
                        {
                            detectorName = childNode.SelectSingleNode("@Name") != null ? childNode.SelectSingleNode("@Name").Value : "";
                        }
                        if (att.Name == "RecordDigitalChannel")
                        {
                            // This name carries no detector prefix, so every detector with this
                            // attribute adds a parameter with the same name.
                            paramData.Name = "Record as Digital Channel";
                        }
                        else
                        {
                            paramData.Name = detectorName + " " + att.Name;
                        }
                        paramData.Value = att.Value != null ? att.Value : "";
                        settingData.ParamDatas.Add(paramData);
                    }
                }
            }
        }
        /// <summary>
        /// UpdateDNPPointsMapping: To Update the DNP Point data based on the BIDetector, BODetector, AIDetector
        /// </summary>
        /// <param name="node2"></param>
        /// <param name="settingData"></param>
        private static void UpdateDNPPointsMapping(XmlNode node2, SettingData settingData)
        {
            // Order is BI, then BO, then AI, and it sets the order of the added parameters.
            foreach (XmlNode childDetector in node2.SelectNodes("BIDetector"))
            {
                string mapTo = "Binary Inputs";
                foreach (XmlNode childNode in childDetector.SelectNodes("param"))
                {
                    AddDNPMap(settingData, childNode, mapTo);
                }
            }
            foreach (XmlNode childDetector in node2.SelectNodes("BODetector"))
            {
                string mapTo = "Binary Outputs";
                foreach (XmlNode childNode in childDetector.SelectNodes("param"))
                {
                    AddDNPMap(settingData, childNode, mapTo);
                }
            }
            foreach (XmlNode childDetector in node2.SelectNodes("AIDetector"))
            {
                string mapTo = "Analog Inputs";
                foreach (XmlNode childNode in childDetector.SelectNodes("param"))
                {
                    AddDNPMap(settingData, childNode, mapTo);
                }
            }
        }
        /// <summary>
        /// AddDNPMap: To Add the Setting data and map the Name and Caption to the Value
        /// </summary>
        /// <param name="settingData"></param>
        /// <param name="childNode"></param>
        /// <param name="mapTo"></param>
        private static void AddDNPMap(SettingData settingData, XmlNode childNode, string mapTo)
        {
            ParamData? paramData = new ParamData();
            string key = childNode.SelectSingleNode("@Key") != null ? childNode.SelectSingleNode("@Key").Value : "";
            paramData.Name = mapTo + ":" + key;
            string? caption = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";
            string? value = childNode.SelectSingleNode("@Value") != null ? childNode.SelectSingleNode("@Value").Value : "";
            // Without a caption Value stays empty, even when the Value attribute is set.
            if (!string.IsNullOrEmpty(caption))
            {
                // E.g. caption "Trip" and value "5" give "Trip (5)".
                paramData.Value = caption + " (" + value + ")";
            }
            settingData.ParamDatas.Add(paramData);
        }
        /// <summary>
        /// UpdateDNPClassMapping: To Update the DNP Class data based on the BIDetector, BODetector, AIDetector
        /// </summary>
        /// <param name="node2"></param>
        /// <param name="settingData"></param>
        private void UpdateDNPClassMapping(XmlNode node2, SettingData settingData)
        {
            foreach (XmlNode childDetector in node2.SelectNodes("BIDetector"))
            {
                string mapTo = "Binary Inputs";
                foreach (XmlNode childNode in childDetector.SelectNodes("param"))
                {
                    AddDNPClassMap(settingData, childNode, mapTo);
                }
            }
            foreach (XmlNode childDetector in node2.SelectNodes("BODetector"))
            {
                string mapTo = "Binary Outputs";
                foreach (XmlNode childNode in childDetector.SelectNodes("param"))
                {
                    AddDNPClassMap(settingData, childNode, mapTo);
                }
            }
            foreach (XmlNode childDetector in node2.SelectNodes("AIDetector"))
            {
                string mapTo = "Analog Inputs";
                foreach (XmlNode childNode in childDetector.SelectNodes("param"))
                {
                    AddDNPClassMap(settingData, childNode, mapTo);
                }
            }
        }
        /// <summary>
        /// AddDNPClassMap: To Add the Setting data and map the Name and Caption to the Value
        /// </summary>
        /// <param name="settingData"></param>
        /// <param name="childNode"></param>
        /// <param name="mapTo"></param>
        private static void AddDNPClassMap(SettingData settingData, XmlNode childNode, string mapTo)
        {
            ParamData paramData = new ParamData();
            string key = childNode.SelectSingleNode("@Key") != null ? childNode.SelectSingleNode("@Key").Value : "";
            string name = childNode.SelectSingleNode("@Name") != null ? childNode.SelectSingleNode("@Name").Value : "";
            // key is never null here, so the empty fallback does not fire.
            paramData.Key = key ?? "";
            // Unlike the point map, the name uses the Name attribute, not Key.
            paramData.Name = mapTo + ":" + name;
            string? caption = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";
            paramData.Caption = caption;
            string? value = childNode.SelectSingleNode("@Value") != null ? childNode.SelectSingleNode("@Value").Value : "";
            // Uses the first character of the setting name, e.g. "1..." gives "Class 1"; an empty
            // setting name throws.
            string classNumber = "Class " + settingData.Name.Substring(0, 1);
            if (!string.IsNullOrEmpty(caption))
            {
                // E.g. caption "Trip", setting "2...", value "Active" give "Trip|Class 2:Active".
                paramData.Value = caption + "|" + classNumber + ":" + value;
            }
            settingData.ParamDatas.Add(paramData);
        }
        /// <summary>
        /// Power: To find 2 to the Power of the Number Recursively
        /// </summary>
        /// <param name="n"></param>
        /// <returns>Integer value</returns>
        private int Power(int n)
        {
            // Negative n never reaches zero and recurses until the stack overflows; n of 31 or
            // more overflows int.
            if (n == 0)
            {
                return 1;
            }
            else
            {
                return (2 * Power(n - 1));
            }
        }

        /// <summary>
		/// FillDeadbandDefault : To Fill the Deadband Default Values
		/// </summary>
		/// <returns></returns>
		private List<Tuple<string, string, string>> FillDeadbandDefault()
        {
            // Each tuple is (point type name, default deadband, step); the lookup code relies on
            // these exact names, so a rename breaks it.
            List<Tuple<string, string, string>> deadbandDefault = new List<Tuple<string, string, string>> {
                new Tuple<string,string,string>("PF", "5", "0.01"),
                new Tuple<string, string, string>("PQS", "4", "0.1"),
                new Tuple<string, string, string>("ACCUM", "0.1", "0.001"),
                new Tuple<string, string, string>("CURRENT", "0.02", "0.1"),
                new Tuple<string, string, string>("FREQ", "0.05", "0.01"),
                new Tuple<string, string, string>("V_POS", "2", "0.1"),
                new Tuple<string, string, string>("I_POS", "2", "1"),
                new Tuple<string, string, string>("AI_Mag", "2", "0.1"),
                new Tuple<string, string, string>("Mag", "2", "0.01"),
                new Tuple<string, string, string>("AI_Ang", "0.5", "0.1"),
                new Tuple<string, string, string>("THD", "0.2", "0.01"),
                new Tuple<string, string, string>("SelfCheck", "0.5", "1"),
                new Tuple<string, string, string>("Fault_count", "1", "1"),
                new Tuple<string, string, string>("ActiveSettingGroup", "0.5", "1")
            };

            return deadbandDefault;
        }
    }
}
