/*
 * Turns a device settings file, either INI or XML, into a DeviceData tree of groups, settings and
 * parameters. Both public entry points reduce their input to one XML string and hand it to
 * ConvertToObject. For INI, ConvertIniToXml first has a Device build the XML under a new script
 * root and records that Device's FileType in the shared static fileType. ConvertToObject reads
 * each group under the root, builds its settings and parameters, and passes special groups to
 * merge helpers. After every group is read, it runs post-processing passes over the whole list.
 */
using QuadeVo.Interface;
using QuadeVo.Library;
using QuadeVo.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace QuadeVo.Service
{
    public partial class SettingFileConvertorService : ISettingFileConvertorService
    {
        /// <summary>
        /// Errors are written to the console and not rethrown, so a missing or unreadable file
        /// gives back the empty DeviceData created here.
        /// </summary>
        public DeviceData ConvertIniToObject(string filePath)
        {
            var deviceData = new DeviceData();
            try
            {
                if (File.Exists(filePath))
                {
                    string xmlString = ConvertIniToXml(filePath);
                    deviceData = ConvertToObject(xmlString);
                }
                else
                {
                    throw new FileNotFoundException($"Unable to locate {filePath}");
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }
            return deviceData;
        }

        /// <summary>
        /// Unlike the INI path, errors are logged and then rethrown, so a missing file reaches the
        /// caller as a FileNotFoundException.
        /// </summary>
        public DeviceData ConvertXmlToObject(string filePath)
        {
            var deviceData = new DeviceData();
            try
            {
                if (File.Exists(filePath))
                {
                    XmlDocument dCfg = new XmlDocument();
                    dCfg.Load(filePath);
                    deviceData = ConvertToObject(dCfg.OuterXml);
                }
                else
                {
                    throw new FileNotFoundException($"Unable to locate {filePath}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{ex.Message}-{ex.InnerException}-{ex.StackTrace}");
                throw;
            }
            return deviceData;
        }

        /// <summary>
        /// If parsing fails, the error is only logged and whatever XML was built so far is
        /// returned. An empty document yields an empty string, and LoadXml in ConvertToObject then
        /// throws.
        /// </summary>
        private string ConvertIniToXml(string filePath)
        {
            Device dDev = new Device();
            XmlDocument dCfg = new XmlDocument();
            try
            {
                if (File.Exists(filePath))
                {
                    XmlNode elementRoot = dCfg.CreateElement("script");
                    ((XmlElement)elementRoot).SetAttribute("crc", "1234");
                    dCfg.AppendChild(elementRoot);

                    dDev.ParseModel(filePath);
                    // The static fileType is set from Device.FileType after ParseModel runs, so it
                    // reflects the most recently converted INI file.
                    SettingFileConvertorService.fileType = Device.FileType;

                    dDev.FormatXml((XmlElement)elementRoot);
                }
                else
                {
                    throw new FileNotFoundException($"Unable to locate {filePath}");
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }
            finally
            {
                // Runs whether or not parsing succeeded.
                dDev.removeAll();
            }
            return dCfg.OuterXml;
        }

        private DeviceData ConvertToObject(string xmlString)
        {
            var deviceData = new DeviceData();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlString);

                // Matches group elements that are direct children of the document root.
                string query = "*/group";

                var groupDatas = new List<GroupData>();
                // One instance is shared across all groups and passed only when the "Setting Group
                // 1" group is merged.
                var s1sg = new SettingData();
                foreach (XmlNode node in doc.SelectNodes(query))
                {
                    var name = node.Name; // always "group"
                    var classid = node.SelectSingleNode("@classid") != null ? node.SelectSingleNode("@classid").Value.Trim() : ""; // classid = class="CBreakerConfig"
                    var caption = node.SelectSingleNode("@caption") != null ? node.SelectSingleNode("@caption").Value.Trim() : ""; // caption = caption="Breaker"

                    // Groups with no classid, or with the END classid, produce no GroupData.
                    if (classid == "END" || classid == "" || name != "group")
                        continue;

                    var groupData = new GroupData();
                    groupData.Name = caption;
                    groupData.SettingDatas = new List<SettingData>();

                    // child node 
                    foreach (XmlNode childNode in node.SelectNodes(classid))
                    {
                        // ID is shifted up by one, so ID="0" becomes "1". A non-numeric ID throws
                        // FormatException, which ConvertToObject logs and rethrows.
                        var settingData = new SettingData
                        {
                            Name = childNode.SelectSingleNode("@Name") != null ? childNode.SelectSingleNode("@Name").Value : "",
                            ID = childNode.SelectSingleNode("@ID") != null ? (Convert.ToInt32(childNode.SelectSingleNode("@ID").Value) + 1).ToString() : "",
                            ParamDatas = new List<ParamData>()
                        };

                        foreach (XmlNode paramNode in childNode.SelectNodes("param"))
                        {
                            var paramData = new ParamData();
                            paramData.Caption = paramNode.SelectSingleNode("@Caption") != null ? paramNode.SelectSingleNode("@Caption").Value : "";
                            // Key falls back to Name when Caption is missing or empty. For
                            // example, Caption="" and Name="Ia" give Key "Ia".
                            string key = paramData.Caption;
                            paramData.Name = paramNode.SelectSingleNode("@Name") != null ? paramNode.SelectSingleNode("@Name").Value : "";
                            if (string.IsNullOrEmpty(key))
                            {
                                key = paramData.Name;
                            }
                            paramData.Key = key;
                            paramData.Value = paramNode.SelectSingleNode("@Value") != null ? paramNode.SelectSingleNode("@Value").Value : "";
                            // Only the exact value "1" marks a parameter invalid. A missing
                            // attribute or any other value leaves it valid.
                            paramData.IsInvalid = paramNode.SelectSingleNode("@Invalid") != null && paramNode.SelectSingleNode("@Invalid").Value == "1";
                            // Parameters without a Sequence default to 1. OrderBy is stable, so
                            // parameters with equal Sequence keep their document order.
                            paramData.Sequence = paramNode.SelectSingleNode("@Sequence") != null ? Convert.ToInt32(paramNode.SelectSingleNode("@Sequence").Value) : 1;
                            settingData.ParamDatas.Add(paramData);
                        }

                        // Update Mapping
                        UpdateInputData(childNode, settingData);
                        UpdateDetectorsData(childNode, settingData);
                        if (classid == "DNP_POINT_MAP")
                        {
                            UpdateDNPPointsMapping(childNode, settingData);
                        }
                        if (classid == "CLASS_")
                        {
                            UpdateDNPClassMapping(childNode, settingData);
                        }

                        // Order ParamData.
                        settingData.ParamDatas = settingData.ParamDatas.OrderBy(o => o.Sequence).ToList();

                        groupData.SettingDatas.Add(settingData);
                    }

                    // These named groups are handed to helpers together with the list built so
                    // far, instead of being appended directly. Their handling therefore depends on
                    // the groups read before them.
                    if (groupData.Name == "Class Data")
                    { 
                        UpdateDNPClassData(groupDatas, groupData);
                    }
                    else if (groupData.Name == "DNP_DEADBAND" || groupData.Name == "DNP_SCALE")
                    {
                        UpdateDNPClassDataWithDeadband(groupDatas, groupData);
                    }
                    else if (groupData.Name == "Setting Group 1 [Setting Group 1]")
                    {
                        UpdateSettingGroupSectionsData(groupDatas, groupData, s1sg);
                    }
                    else
                    {
                        groupDatas.Add(groupData);
                    }
                }

                // These passes run only after all groups are collected, so they see the complete
                // list.
                UpdateOutputMatrixDisable(groupDatas);
                UpdateDNPClassDataWithDeadbandDefault(groupDatas);
                UpdateChannelGroup(groupDatas);

                deviceData.GroupDatas = groupDatas;
                // Runs after GroupDatas is assigned. Because it changes the same list object,
                // deviceData still sees the updated captions.
                UpdateCaptionForDNPData(groupDatas);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{ex.Message}-{ex.InnerException}-{ex.StackTrace}");
                throw;
            }
            return deviceData;
        }

        private void UpdateCaptionForDNPData(List<GroupData> groupList)
        {
            // Contains also matches longer names that include "Class Data". Only the first setting
            // of each match is changed, and a matching group with no settings would throw.
            foreach (var group in groupList.Where(s => s.Name.Contains("Class Data")))
            {
                foreach (var item in group.SettingDatas[0].ParamDatas)
                {
                    item.Caption = item.Name;
                }
            }
        }
    }
}
