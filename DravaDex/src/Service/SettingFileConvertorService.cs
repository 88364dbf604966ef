/*
 * Reads device settings from an INI/.dat file or an XML file and builds a DeviceData of grouped
 * settings. The INI path first turns the file into an XML string through the Device model, so both
 * paths meet in ConvertToObject, which parses the XML. ConvertToObject walks each group element,
 * builds GroupData, SettingData and ParamData from its attributes, and routes some groups by
 * caption to update helpers. After that, the whole group list goes through fixed post-processing
 * steps. Errors are always written to the console; the INI entry point swallows them, while the
 * XML path rethrows.
 */
using DravaDex.Interface;
using DravaDex.Library;
using DravaDex.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace DravaDex.Service
{
    /// <summary>
    /// This class is used to convert the .dat/INI and .xml file into the .Net object.
    /// </summary>
    /// <seealso cref="DravaDex.Interface.ISettingFileConvertorService" />
    public partial class SettingFileConvertorService : ISettingFileConvertorService
    {
        /// <summary>
        /// This method will convert the INI file into Object.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Returns the DeviceData object</returns>
        public DeviceData ConvertIniToObject(string filePath)
        {
            // This instance is returned if anything below throws, because the catch does not
            // rethrow.
            var lprDeviceData = new DeviceData();
            try
            {
                if (File.Exists(filePath))
                {
                    string xmlString = ConvertIniToXml(filePath);
                    lprDeviceData = ConvertToObject(xmlString);
                }
                else
                {
                    // Thrown only to reach the catch below, so a missing file also ends in a
                    // console message and the default object.
                    throw new FileNotFoundException("Unable to locate " + filePath);
                }
            }
            catch (Exception ex)
            {
                // The error is printed without a trailing newline and not rethrown, so a missing
                // or malformed file yields the DeviceData built at the start instead of an
                // exception.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }

            return lprDeviceData;
        }

        /// <summary>
        /// This method will convert the Xml file into Object
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Returns the DeviceData object</returns>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if file not found</exception>
        /// <exception cref="System.Exception">Thrown if catch any exception</exception>
        public DeviceData ConvertXmlToObject(string filePath)
        {
            // Unlike ConvertIniToObject, any failure here is rethrown, so this initial value is
            // only returned if no exception occurs.
            var lprDeviceData = new DeviceData();
            try
            {
                if (File.Exists(filePath))
                {
                    var xmlDocument = new XmlDocument();
                    // Loading through XmlDocument checks that the file is well-formed before the
                    // string is passed on; OuterXml then serializes it back for ConvertToObject.
                    xmlDocument.Load(filePath);
                    lprDeviceData = ConvertToObject(xmlDocument.OuterXml);
                }
                else
                {
                    throw new FileNotFoundException("Unable to locate " + filePath);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{ex.Message}-{ex.InnerException}-{ex.StackTrace}");
                // Rethrows with the original stack trace after logging, so callers of the XML path
                // must handle file and parse errors.
                throw;
            }
            return lprDeviceData;
        }

        /// <summary>
        /// This method will convert the .dat/INI file into an Xml string
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Returns the Xml string</returns>
        private string ConvertIniToXml(string filePath)
        {
            // The Device model holds the parsed INI content until FormatXml writes it out under
            // the root element.
            var reloadModel = new Device();
            var xmlDocument = new XmlDocument();
            try
            {
                if (File.Exists(filePath))
                {
                    XmlNode rootNode = xmlDocument.CreateElement("script");
                    ((XmlElement)rootNode).SetAttribute("crc", "1234");
                    xmlDocument.AppendChild(rootNode);
                    reloadModel.ParseModel(filePath);
                    // Read after ParseModel has run on this file, so fileType is set from the file
                    // just parsed.
                    fileType = Device.FileType;
                    reloadModel.FormatXml((XmlElement)rootNode);
                }
                else
                {
                    throw new FileNotFoundException("Unable to locate " + filePath);
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw;
            }
            finally
            {
                // Runs on both success and failure, after FormatXml has already written its output
                // into xmlDocument, so clearing the model does not affect the returned string.
                reloadModel.removeAll();
            }
            // When parsing fails, the exception is written to the console and passed on to the
            // caller, so no incomplete document is returned.
            return xmlDocument.OuterXml;
        }

        /// <summary>
        /// This method will convert the Xml string to the .net object
        /// </summary>
        /// <param name="xmlString">The Xml string.</param>
        /// <returns>Returns the DeviceData object</returns>
        /// <exception cref="System.Exception">Thrown if catch any exception</exception>
        private DeviceData ConvertToObject(string xmlString)
        {
            var lprDevice = new DeviceData();
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xmlString);
                // Selects group elements that are direct children of the root element; deeper
                // groups are not visited.
                var xpath = "*/group";
                var lprGroupList = new List<GroupData>();
                // One instance is shared by all groups and is passed only to
                // UpdateSettingGroupSectionsData, so that helper can keep state across several
                // matching groups.
                var examModel = new SettingData();
                foreach (XmlNode xmlNode in xmlDocument.SelectNodes(xpath))
                {
                    var nodeName = xmlNode.Name;
                    // classid and caption are trimmed, but attributes read later such as Name and
                    // Value are taken as they are.
                    var classId = xmlNode.SelectSingleNode("@classid") != null
                        ? xmlNode.SelectSingleNode("@classid").Value.Trim()
                        : string.Empty;
                    var caption = xmlNode.SelectSingleNode("@caption") != null
                        ? xmlNode.SelectSingleNode("@caption").Value.Trim()
                        : string.Empty;
                    // Groups with a missing, empty or "END" classid are skipped entirely.
                    if (classId != "END" && classId != "" && nodeName == "group")
                    {
                        var lprGroupData = new GroupData();
                        lprGroupData.Name = caption;
                        lprGroupData.SettingDatas = new List<SettingData>();
                        // The classid is used as an XPath, so this selects the group's child
                        // elements whose element name equals the classid.
                        foreach (XmlNode xmlNode1 in xmlNode.SelectNodes(classId))
                        {
                            var lprSettingData = new SettingData
                            {
                                Name = xmlNode1.SelectSingleNode("@Name") != null ? xmlNode1.SelectSingleNode("@Name").Value : string.Empty,
                                ID = xmlNode1.SelectSingleNode("@ID") != null ? (Convert.ToInt32(xmlNode1.SelectSingleNode("@ID").Value) + 1).ToString() : string.Empty,
                                ParamDatas = new List<ParamData>()
                            };
                            foreach (XmlNode paramNode in xmlNode1.SelectNodes("param"))
                            {
                                var lprParamData = new ParamData();
                                lprParamData.Caption = paramNode.SelectSingleNode("@Caption") != null ? paramNode.SelectSingleNode("@Caption").Value : string.Empty;
                                var keyName = lprParamData.Caption;
                                lprParamData.Name = paramNode.SelectSingleNode("@Name") != null ? paramNode.SelectSingleNode("@Name").Value : string.Empty;
                                // If Caption is missing or empty, Name becomes the key, so Key is
                                // empty only when both are absent.
                                if (string.IsNullOrEmpty(keyName))
                                {
                                    keyName = lprParamData.Name;
                                }
                                lprParamData.Key = keyName;
                                lprParamData.Value = paramNode.SelectSingleNode("@Value") != null ? paramNode.SelectSingleNode("@Value").Value : string.Empty;
                                // Only the exact string "1" marks a parameter invalid; any other
                                // value or a missing attribute gives false.
                                var isInvalid = paramNode.SelectSingleNode("@Invalid") != null ? paramNode.SelectSingleNode("@Invalid").Value == "1" ? 1 : 0 : 0;
                                lprParamData.IsInvalid = isInvalid != 0;
                                // Parameters without a Sequence get 1, and a non-numeric Sequence
                                // throws.
                                lprParamData.Sequence = paramNode.SelectSingleNode("@Sequence") != null
                                    ? Convert.ToInt32(paramNode.SelectSingleNode("@Sequence").Value)
                                    : 1;
                                lprSettingData.ParamDatas.Add(lprParamData);
                            }
                            UpdateInputData(xmlNode1, lprSettingData);
                            UpdateDetectorsData(xmlNode1, lprSettingData);
                            if (classId == "DNP_POINT_MAP")
                            {
                                UpdateDNPPointsMapping(xmlNode1, lprSettingData);
                            }
                            if (classId == "CLASS_")
                            {
                                UpdateDNPClassMapping(xmlNode1, lprSettingData);
                            }
                            // OrderBy is a stable sort, so parameters with equal Sequence, such as
                            // all defaulting to 1, keep their document order.
                            lprSettingData.ParamDatas = lprSettingData.ParamDatas.OrderBy(o => o.Sequence).ToList();
                            lprGroupData.SettingDatas.Add(lprSettingData);
                        }
                        // These captions are matched exactly, and these groups are not appended
                        // here. They go to helpers with the list as it stands, which already holds
                        // earlier groups in document order.
                        if (lprGroupData.Name == "Class Data")
                        {
                            UpdateDNPClassData(lprGroupList, lprGroupData);
                        }
                        else if (lprGroupData.Name == "DNP_DEADBAND" || lprGroupData.Name == "DNP_SCALE")
                        {
                            UpdateDNPClassDataWithDeadband(lprGroupList, lprGroupData);
                        }
                        else if (lprGroupData.Name == "Setting Group 1 [Setting Group 1]")
                        {
                            UpdateSettingGroupSectionsData(lprGroupList, lprGroupData, examModel);
                        }
                        else
                        {
                            lprGroupList.Add(lprGroupData);
                        }
                    }
                }

                // These steps run once over the complete list, in this order, after every group
                // has been read.
                UpdateOutputMatrixDisable(lprGroupList);
                UpdateDNPClassDataWithDeadbandDefault(lprGroupList);
                UpdateChannelGroup(lprGroupList);
                // GroupDatas refers to the same list object, so the caption update that follows
                // still shows up in the returned device.
                lprDevice.GroupDatas = lprGroupList;
                UpdateCaptionForDNPData(lprGroupList);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{ex.Message}-{ex.InnerException}-{ex.StackTrace}");
                throw;
            }
            return lprDevice;
        }

        /// <summary>
        /// This method will update the caption data where the dnp_mapping is not there for the fields. 
        /// For these fields name will be considered as a caption.
        /// </summary>
        /// <param name="groupList">Lpr group list</param>
        private void UpdateCaptionForDNPData(List<GroupData> groupList)
        {
            // Contains matches any caption with "Class Data" as a substring, not only the exact
            // "Class Data" name used above.
            foreach (var groupItem in groupList.Where(s => s.Name.Contains("Class Data")))
            {
                // Only the first SettingData of each matching group is changed, so such a group
                // must have at least one setting entry.
                foreach (var paramData in groupItem.SettingDatas[0].ParamDatas)
                {
                    // Caption is overwritten with Name, while Key keeps the value chosen during
                    // parsing.
                    paramData.Caption = paramData.Name;
                }
            }
        }
    }
}
