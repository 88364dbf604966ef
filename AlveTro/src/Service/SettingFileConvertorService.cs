/*
 * Turns a device settings file into a DeviceData tree of groups, settings and parameters. INI
 * input is first rendered into XML under a script root by a Device model. XML input is loaded
 * directly. Both paths then go through the same XML-to-object walk. That walk routes some groups
 * to specialised merge helpers and runs post-processing passes over the finished group list.
 * ConvertIniToXml also stores the parsed file type in the fileType field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using AlveTro.Interface;
using AlveTro.Models;
using AlveTro.Library;

namespace AlveTro.Service
{
    public partial class SettingFileConvertorService : ISettingFileConvertorService
    {
        /// <summary>
        /// Any failure, including a missing file, is written to the console and swallowed, so
        /// callers get an empty DeviceData rather than an exception.
        /// </summary>
        public DeviceData ConvertIniToObject(string filePath)
        {
            var deviceData = new DeviceData();
            try
            {
                if (File.Exists(filePath))
                {
                    string xml = ConvertIniToXml(filePath);
                    deviceData = ConvertToObject(xml);
                }
                else
                {
                    // Thrown inside the try, so it lands in the catch below and is not seen by the
                    // caller.
                    throw new FileNotFoundException("Unable to locate " + filePath);
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }

            return deviceData;
        }

        /// <summary>
        /// Unlike the INI path, errors are logged and rethrown, so a missing file reaches the
        /// caller as FileNotFoundException.
        /// </summary>
        public DeviceData ConvertXmlToObject(string filePath)
        {
            var deviceData = new DeviceData();
            try
            {
                if (File.Exists(filePath))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(filePath);
                    // OuterXml re-serialises the loaded document so both entry points feed
                    // ConvertToObject the same string form.
                    deviceData = ConvertToObject(xmldoc.OuterXml);
                }
                else
                {
                    throw new FileNotFoundException("Unable to locate " + filePath);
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
        /// Returns the XML built so far even when parsing fails, because the catch only logs.
        /// Device state is cleared in finally whether or not parsing succeeded.
        /// </summary>
        private string ConvertIniToXml(string filePath)
        {
            Device device = new Device();
            XmlDocument xmldoc = new XmlDocument();

            try
            {
                if (File.Exists(filePath))
                {
                    XmlNode rootNode = xmldoc.CreateElement("script");
                    ((XmlElement)rootNode).SetAttribute("crc", "1234");
                    // The root must be attached before FormatXml fills it, so the returned
                    // OuterXml includes everything the device writes under it.
                    xmldoc.AppendChild(rootNode);

                    device.ParseModel(filePath);
                    fileType = Device.FileType;
                    device.FormatXml((XmlElement)rootNode);
                }
                else
                {
                    throw new FileNotFoundException("Unable to locate " + filePath);
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }
            finally
            {
                // Runs after both success and failure, so the next conversion starts from an empty
                // Device.
                device.removeAll();
            }

            return xmldoc.OuterXml;
        }

        private DeviceData ConvertToObject(string xmlString)
        {
            var deviceData = new DeviceData();
            try
            {
                //Load the XML
                var doc = new XmlDocument();
                doc.LoadXml(xmlString);
                // Matches group elements that are direct children of the root element, such as
                // script/group in INI-derived XML.
                string strSearch = "*/group";
                List<GroupData> groupDataList = new List<GroupData>();
                var settingGroupSection = new SettingData();
                foreach (XmlNode node in doc.SelectNodes(strSearch))
                {
                    string name = node.Name;
                    string classid = node.SelectSingleNode("@classid") != null ? node.SelectSingleNode("@classid").Value.Trim() : "";
                    string caption = node.SelectSingleNode("@caption") != null ? node.SelectSingleNode("@caption").Value.Trim() : "";
                    // Groups whose classid is empty or "END" are skipped entirely.
                    if (classid != "END" && classid != "" && name == "group")
                    {
                        var groupData = new GroupData();
                        groupData.Name = caption;
                        groupData.SettingDatas = new List<SettingData>();
                        // Each group's settings are the child elements whose tag name equals the
                        // group's classid.
                        var nextnodes = node.SelectNodes(classid);
                        foreach (XmlNode chnode in nextnodes)
                        {
                            SettingData settingData = new SettingData()
                            {
                                Name = chnode.SelectSingleNode("@Name") != null ? chnode.SelectSingleNode("@Name").Value : "",
                                ID = chnode.SelectSingleNode("@ID") != null ? (Convert.ToInt32((chnode.SelectSingleNode("@ID").Value)) + 1).ToString() : "",
                                ParamDatas = new List<ParamData>()
                            };

                            var paramNodes = chnode.SelectNodes("param");
                            foreach (XmlNode paramNode in paramNodes)
                            {
                                var caption1 = paramNode.SelectSingleNode("@Caption") != null ? paramNode.SelectSingleNode("@Caption").Value : "";
                                ParamData paramData = new ParamData()
                                {
                                    Name = paramNode.SelectSingleNode("@Name") != null ? paramNode.SelectSingleNode("@Name").Value : "",
                                    Caption = paramNode.SelectSingleNode("@Caption") != null ? paramNode.SelectSingleNode("@Caption").Value : "",
                                    Value = paramNode.SelectSingleNode("@Value") != null ? paramNode.SelectSingleNode("@Value").Value : "",
                                    IsInvalid = paramNode.SelectSingleNode("@Invalid") != null ? (paramNode.SelectSingleNode("@Invalid").Value =="1" ? 1 : 0) == 1 : false,
                                    Sequence = paramNode.SelectSingleNode("@Sequence") != null ? Convert.ToInt32(paramNode.SelectSingleNode("@Sequence").Value) : 1
                                };

                                // The lookup key falls back to Name when Caption is absent or
                                // empty. For example, Name="Gain" with no Caption gives Key
                                // "Gain".
                                if(string.IsNullOrEmpty(caption1))
                                {
                                    caption1 = paramData.Name;
                                }
                                paramData.Key = caption1;
                                settingData.ParamDatas.Add(paramData);
                            }

                            // These updates run after all param children are read, so they see the
                            // full parameter list. The two classid-specific mappings apply only to
                            // their matching group kind.
                            UpdateInputData(chnode, settingData);
                            UpdateDetectorsData(chnode, settingData);
                            if (classid == "DNP_POINT_MAP")
                            {
                                UpdateDNPPointsMapping(chnode, settingData);
                            }

                            if (classid == "CLASS_")
                            {
                                UpdateDNPClassMapping(chnode, settingData);
                            }

                            // OrderBy is stable, so parameters with equal Sequence keep their
                            // document order.
                            settingData.ParamDatas = settingData.ParamDatas.OrderBy(o => o.Sequence).ToList();
                            groupData.SettingDatas.Add(settingData);
                        }

                        // Groups are chosen by caption. These three kinds go to helpers that merge
                        // them into groupDataList instead of being appended directly.
                        if (groupData.Name == "Class Data")
                        {
                            UpdateDNPClassData(groupDataList, groupData);
                        }
                        else if (groupData.Name == "DNP_DEADBAND" || groupData.Name == "DNP_SCALE")
                        {
                            UpdateDNPClassDataWithDeadband(groupDataList, groupData);
                        }
                        else if(groupData.Name == "Setting Group 1 [Setting Group 1]")
                        {
                            // The same settingGroupSection instance is shared across every loop
                            // iteration.
                            UpdateSettingGroupSectionsData(groupDataList, groupData, settingGroupSection);
                        }
                        else
                        {
                            groupDataList.Add(groupData);
                        }
                    }
                }
                // These passes run only after every group has been read, since they work on the
                // complete list.
                UpdateOutputMatrixDisable(groupDataList);
                UpdateDNPClassDataWithDeadbandDefault(groupDataList);
                UpdateChannelGroup(groupDataList);
                deviceData.GroupDatas = groupDataList;
                // It runs after the assignment, but it edits the same list instance, so its
                // changes still appear in the returned DeviceData.
                UpdateCaptionForDNPData(groupDataList);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{ex.Message}-{ex.InnerException}-{ex.StackTrace}");
                throw;
            }

            return deviceData;
        }

        // Update Caption for DNP Section data
        private void UpdateCaptionForDNPData(List<GroupData> groupList)
        {
            // Contains matches any group name holding "Class Data", not only an exact match.
            var dnpClassData = groupList.Where(s => s.Name.Contains("Class Data"));
            foreach (var dnpClass in dnpClassData)
            {
                // Only the first setting of each matching group is touched. A matching group with
                // no settings would throw here.
                foreach (var item in dnpClass.SettingDatas[0].ParamDatas)
                {
                    item.Caption = item.Name;
                }
            }
        }
    }

}
