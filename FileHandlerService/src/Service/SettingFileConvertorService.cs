using FileHandlerService.Interface;
using FileHandlerService.Library;
using FileHandlerService.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Service
{
    public class SettingFileConvertorService : ISettingFileConvertorService
    {
        /// <summary>
        /// Errors, including a missing file, are written to the console and rethrown, as in
        /// ConvertXmlToObject.
        /// </summary>
        public DeviceData ConvertIniToObject(string filePath)
        {
            var deviceData = new DeviceData();
            try
            {
                bool isExists = File.Exists(filePath);
                if (isExists)
                {
                    string xmlString = ConvertIniToXml(filePath);
                    deviceData = ConvertToObject(xmlString);
                }
                else
                {
                    throw new FileNotFoundException("Unable to locate " + filePath);
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + " " + ex.InnerException + " " + ex.StackTrace);
                throw;
            }
            return deviceData;
        }

        /// <summary>
        /// Loading and saving back through OuterXml makes sure the file parses before the model is
        /// built.
        /// </summary>
        public DeviceData ConvertXmlToObject(string filePath)
        {
            var deviceData = new DeviceData();
            try
            {
                var isExists = File.Exists(filePath);
                if (isExists)
                {
                    var doc = new XmlDocument();
                    doc.Load(filePath);

                    deviceData = ConvertToObject(doc.OuterXml);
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
        /// This property is never assigned in this class.
        /// </summary>
        private string ChannelGroupReference { get; set; } = "";

        private DeviceData ConvertToObject(string xmlString)
        {
            var deviceData = new DeviceData();
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xmlString);
                var groupDatas = new List<GroupData>();
                foreach (XmlNode node in doc.SelectNodes("*/group"))
                {
                    string frstTag = node.Name;
                    string scndTag = node.SelectSingleNode("@classid") != null ? node.SelectSingleNode("@classid").Value.Trim() : "";
                    string groupCaption = node.SelectSingleNode("@caption") != null ? node.SelectSingleNode("@caption").Value.Trim() : "";

                    // "END" marks a closing group, and a group without a classid has no child
                    // element name to select, so both are skipped.
                    if (scndTag != "END" && scndTag != "" && frstTag == "group")
                    {
                        var groupData = new GroupData();
                        groupData.Name = groupCaption;
                        groupData.SettingDatas = new List<SettingData>();
                        // Each child element is named by the group's classid, e.g. a classid of
                        // CLASS_ selects <CLASS_> children.
                        foreach (XmlNode node2 in node.SelectNodes(scndTag))
                        {
                            var settingData = new SettingData();
                            string thrdTag = node2.SelectSingleNode("@name") != null ? node2.SelectSingleNode("@name").Value : "";
                            settingData.Name = thrdTag;
                            // The file's IDs are zero-based and the model's are one-based, so "0"
                            // becomes "1". A non-numeric ID throws.
                            settingData.ID = node2.SelectSingleNode("@ID") != null ? (Convert.ToInt32(node2.SelectSingleNode("@ID").Value) + 1).ToString() : "";
                            settingData.ParamDatas = new List<ParamData>();
                            foreach (XmlNode childNode in node2.SelectNodes("param"))
                            {
                                var paramData = new ParamData();
                                var key = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";
                                if (string.IsNullOrEmpty(key))
                                {
                                    key = childNode.SelectSingleNode("@key") != null ? childNode.SelectSingleNode("@key").Value : "";
                                }
                                paramData.Key = key;
                                paramData.Name = key;
                                paramData.Value = childNode.SelectSingleNode("@value") != null ? childNode.SelectSingleNode("@value").Value : "";
                                // Only the exact value "1" marks the parameter as invalid; any
                                // other value, or none, leaves it valid.
                                paramData.IsInvalid = (childNode.SelectSingleNode("@Invalid") != null ? childNode.SelectSingleNode("@Invalid").Value == "1" ? 1 : 0 : 0) != 0;
                                //Ignore if the paramter name is PMU Digital and empty value.
                                if (!(groupCaption == "PMU Digital" && string.IsNullOrEmpty(paramData.Value)))
                                {
                                    settingData.ParamDatas.Add(paramData);
                                }
                            }
                            UpdateInputData(node2, settingData);
                            UpdateDetectorsData(node2, settingData);
                            if (scndTag == "DNP_POINT_MAP")
                            {
                                UpdateDNPPointsMapping(node2, settingData);
                            }

                            if (scndTag == "CLASS_")
                            {
                                UpdateDNPClassMapping(node2, settingData);
                            }
                            groupData.SettingDatas.Add(settingData);
                        }
                        // These groups are not added as they are. Each handler adds its own
                        // derived group, or updates entries already in the list, in their place.
                        if (groupData.Name == "Class Data")
                        {
                            UpdateDNPClassData(groupDatas, groupData);
                        }
                        else if (groupData.Name == "DNP_AI")
                        {
                            UpdateDNPClassDataWithDeadband(groupDatas, groupData);
                        }
                        else if (groupData.Name == "PMUEI")
                        {
                            UpdatePMUEIList(groupDatas, groupData);
                        }
                        else if (groupData.Name == "PMUVI")
                        {
                            UpdatePMUVIList(groupDatas, groupData);
                        }
                        else
                        {
                            groupDatas.Add(groupData);
                        }
                    }
                }
                // This has to run after the loop. "Class Data" and "DNP_AI" can come in either
                // order, and any point the DNP_AI pass didn't fill gets default deadband and scale
                // here.
                UpdateDNPClassDataWithDeadbandDefault(groupDatas);
                // The steps below read groups such as "CH_GRP", "Analog Inputs", "GOOSE Virtual
                // Inputs" and "External Inputs", so they have to wait until the whole file has
                // been read.
                UpdateChannelGroup(groupDatas);
                // This depends on UpdatePMUVIList having created setting "5" of "PMU Digital";
                // UpdatePMUEIActive depends on settings "1".."4" made by UpdatePMUEIList.
                UpdatePMUVIDescription(groupDatas);
                UpdatePMUEIActive(groupDatas);
                deviceData.GroupDatas = groupDatas;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{ex.Message}-{ex.InnerException}-{ex.StackTrace}");
                throw;
            }

            return deviceData;
        }

        /// <summary>
        /// Adds one "Channel Group" entry per CH_GRP setting. The value 888 means the PMU's own
        /// reference is used; any other value is a zero-based Analog Inputs index. Example: value
        /// "2" matches the analog input with ID "3".
        /// </summary>
        private void UpdateChannelGroup(List<GroupData> groupList)
        {
            var groupData = new GroupData();
            groupData.Name = "Channel Group";
            var settinsDatasLst = groupList.Where(g => g.Name == "CH_GRP").FirstOrDefault();

            if (settinsDatasLst != null)
            {
                foreach (var setData in settinsDatasLst.SettingDatas)
                {
                    var paramData = setData.ParamDatas.FirstOrDefault();
                    if (paramData != null)
                    {
                        if (paramData.Value == "888")
                        {
                            groupData.SettingDatas.Add(new SettingData
                            {
                                ID = setData.ID,
                                Name = setData.Name,
                                ParamDatas = new List<ParamData>
                            {
                                new ParamData
                                {
                                    Key="AngleReference",
                                    Name="Angle Reference for this Channel Group provided by",
                                    Value = "PMU (GPS, 1PPS)"
                                }
                            }
                            });

                            if (!groupList.Contains(groupData))
                                groupList.Add(groupData);
                        }
                        else
                        {
                            // A value that is not numeric throws here and ends the whole
                            // conversion.
                            var index = (int.Parse(paramData.Value) + 1).ToString();
                            var aiData = groupList.Where(g => g.Name == "Analog Inputs").FirstOrDefault();
                            if (aiData != null)
                            {
                                var aiSetting = aiData.SettingDatas.Where(s => s.ID == index).FirstOrDefault();
                                if (aiSetting != null)
                                {
                                    groupData.SettingDatas.Add(new SettingData
                                    {
                                        ID = setData.ID,
                                        Name = setData.Name,
                                        ParamDatas = new List<ParamData>
                                    {
                                        new ParamData
                                        {
                                            Key="AngleReference",
                                            Name="Angle Reference for this Channel Group provided by",
                                            Value=aiSetting.Name
                                        }
                                    }
                                    });

                                    if (!groupList.Contains(groupData))
                                        groupList.Add(groupData);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits up to 64 external inputs into four "PMU Digital" settings of 16 each, named
        /// Name1..Name16 within each setting. Example: ID 35 goes to setting "3" as Name3. An
        /// existing "PMU Digital" group is filled in place, keeping the settings and names it has.
        /// </summary>
        private void UpdatePMUEIList(List<GroupData> groupList, GroupData groupData)
        {
            var gd = groupList.Where(g => g.Name == "PMU Digital").FirstOrDefault() ?? new GroupData();
            gd.Name = "PMU Digital";

            if (groupData != null)
            {
                var settingid = 1;
                if (!gd.SettingDatas.Any(s => s.ID == settingid.ToString()))
                gd.SettingDatas.Add(new SettingData
                {
                    ID = settingid.ToString(),
                    Name = settingid.ToString(),
                    ParamDatas = new List<ParamData>()
                });
                var sd = gd.SettingDatas.Where(s => s.ID == settingid.ToString()).FirstOrDefault();

                // IDs come from the one-based conversion, so 1..16 covers the first bank. Any ID
                // at or below zero, or above 64, is dropped.
                var data1 = groupData.SettingDatas.Where(s => Convert.ToInt64(s.ID) <= 16);
                foreach (var setData in data1)
                {
                    var pd = setData.ParamDatas.FirstOrDefault();
                    if (pd != null)
                    {
                        if (sd != null && !sd.ParamDatas.Any(p => p.Key == $"Name{setData.ID}"))
                        {
                            sd.ParamDatas.Add(new ParamData
                            {
                                Key = $"Name{setData.ID}",
                                Name = $"Name{setData.ID}",
                                Value = pd.Value
                            });
                        }
                    }
                }

                settingid = 2;
                if (!gd.SettingDatas.Any(s => s.ID == settingid.ToString()))
                gd.SettingDatas.Add(new SettingData
                {
                    ID = settingid.ToString(),
                    Name = settingid.ToString(),
                    ParamDatas = new List<ParamData>()
                });
                var sd2 = gd.SettingDatas.Where(s => s.ID == settingid.ToString()).FirstOrDefault();

                var data2 = groupData.SettingDatas.Where(s => Convert.ToInt64(s.ID) >= 17 && Convert.ToInt64(s.ID) <= 32);
                foreach (var setData in data2)
                {
                    var pd = setData.ParamDatas.FirstOrDefault();
                    var id2 = Convert.ToInt32(setData.ID) - 16;
                    if (pd != null)
                    {
                        if (sd2 != null && !sd2.ParamDatas.Any(p => p.Key == $"Name{id2}"))
                        {
                            sd2.ParamDatas.Add(new ParamData
                            {
                                Key = $"Name{id2}",
                                Name = $"Name{id2}",
                                Value = pd.Value
                            });
                        }
                    }
                }

                settingid = 3;
                if (!gd.SettingDatas.Any(s => s.ID == settingid.ToString()))
                gd.SettingDatas.Add(new SettingData
                {
                    ID = settingid.ToString(),
                    Name = settingid.ToString(),
                    ParamDatas = new List<ParamData>()
                });
                var sd3 = gd.SettingDatas.Where(s => s.ID == settingid.ToString()).FirstOrDefault();

                var data3 = groupData.SettingDatas.Where(s => Convert.ToInt64(s.ID) >= 33 && Convert.ToInt64(s.ID) <= 48);
                foreach (var setData in data3)
                {
                    var pd = setData.ParamDatas.FirstOrDefault();
                    var id3 = Convert.ToInt32(setData.ID) - 32;
                    if (pd != null)
                    {
                        if (sd3 != null && !sd3.ParamDatas.Any(p => p.Key == $"Name{id3}"))
                        {
                            sd3.ParamDatas.Add(new ParamData
                            {
                                Key = $"Name{id3}",
                                Name = $"Name{id3}",
                                Value = pd.Value
                            });
                        }
                    }
                }

                settingid = 4;
                if (!gd.SettingDatas.Any(s => s.ID == settingid.ToString()))
                gd.SettingDatas.Add(new SettingData
                {
                    ID = settingid.ToString(),
                    Name = settingid.ToString(),
                    ParamDatas = new List<ParamData>()
                });
                var sd4 = gd.SettingDatas.Where(s => s.ID == settingid.ToString()).FirstOrDefault();

                var data4 = groupData.SettingDatas.Where(s => Convert.ToInt64(s.ID) >= 49 && Convert.ToInt64(s.ID) <= 64);
                foreach (var setData in data4)
                {
                    var pd = setData.ParamDatas.FirstOrDefault();
                    var id4 = Convert.ToInt32(setData.ID) - 48;
                    if (pd != null)
                    {
                        if (sd4 != null && !sd4.ParamDatas.Any(p => p.Key == $"Name{id4}"))
                        {
                            sd4.ParamDatas.Add(new ParamData
                            {
                                Key = $"Name{id4}",
                                Name = $"Name{id4}",
                                Value = pd.Value
                            });
                        }
                    }
                }
            }
            if (gd.SettingDatas?.Count > 0 && !groupList.Contains(gd))
                groupList.Add(gd);
        }

        /// <summary>
        /// Virtual inputs go into setting "5" of the same "PMU Digital" group. If PMUEI has not
        /// come first, a new group is created here, and a later PMUEI adds its settings to it.
        /// </summary>
        private void UpdatePMUVIList(List<GroupData> groupList, GroupData groupData)
        {
            var gd = groupList.Where(g => g.Name == "PMU Digital").FirstOrDefault();

            if (gd == null)
            {
                gd = new GroupData();
                gd.Name = "PMU Digital";
            }

            if (groupData != null)
            {
                var settingid = 5;
                gd.SettingDatas.Add(new SettingData
                {
                    ID = settingid.ToString(),
                    Name = settingid.ToString(),
                    ParamDatas = new List<ParamData>()
                });
                var sd = gd.SettingDatas.Where(s => s.ID == settingid.ToString()).FirstOrDefault();

                foreach (var setData in groupData.SettingDatas)
                {
                    var pd = setData.ParamDatas.FirstOrDefault();
                    if (pd != null)
                    {
                        if (sd != null)
                        {
                            sd.ParamDatas.Add(new ParamData
                            {
                                Key = $"Virtual Input" + setData.ID,
                                Name = $"Virtual Input" + setData.ID,
                                Value = pd.Value
                            });
                        }
                    }
                }
            }

            // An existing group was changed in place, so only a newly created one is added.
            if (gd.SettingDatas?.Count > 0)
                if (groupList.Where(g => g.Name == "PMU Digital").FirstOrDefault() == null)
                    groupList.Add(gd);
        }

        /// <summary>
        /// Virtual inputs whose GOOSE name holds ":boolean" are labelled Active if they are mapped,
        /// or added as Not Active if not. Mapped entries without ":boolean" are removed.
        /// </summary>
        private void UpdatePMUVIDescription(List<GroupData> groupList)
        {
            var gd = groupList.Where(g => g.Name == "PMU Digital").FirstOrDefault();
            if (gd != null)
            {
                var settingid = 5;
                var sd = gd.SettingDatas.Where(s => s.ID == settingid.ToString()).FirstOrDefault();
                if (sd != null)
                {
                    var gd2 = groupList.Where(g => g.Name == "GOOSE Virtual Inputs").FirstOrDefault();
                    if (gd2 != null)
                    {
                        foreach (var setData2 in gd2.SettingDatas)
                        {
                            var key = "Virtual Input" + setData2.ID;
                            var pd2 = sd.ParamDatas.Where(s => s.Key == key).FirstOrDefault();
                            if (pd2 != null)
                            {
                                if (setData2.Name.ToLower().Contains(":boolean"))
                                    pd2.Value = setData2.Name + " (Active)";
                                else
                                    sd.ParamDatas.Remove(pd2);
                            }
                            else
                            {
                                if (setData2.Name.ToLower().Contains(":boolean"))
                                    sd.ParamDatas.Add(new ParamData
                                    {
                                        Key = key,
                                        Name = key,
                                        Value = setData2.Name + " (Not Active)"
                                    });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Labels each external input with "Element:EI:Description" and marks it Active or Not
        /// Active using the bank's Mask value. With a mask of zero, every input already mapped
        /// counts as Active.
        /// </summary>
        private void UpdatePMUEIActive(List<GroupData> groupList)
        {
            var gd = groupList.Where(g => g.Name == "PMU Digital").FirstOrDefault();
            if (gd != null)
            {
                var gde = groupList.Where(g => g.Name == "External Inputs").FirstOrDefault();
                if (gde != null)
                {
                    foreach (var setData2 in gde.SettingDatas)
                    {
                        var id = 0;
                        var p2 = setData2.ParamDatas.Where(p => p.Name == "Element").FirstOrDefault();
                        var p3 = setData2.ParamDatas.Where(p => p.Name == "Description").FirstOrDefault();
                        var name = p2?.Value + ":EI:" + p3?.Value;
                        var sd = new SettingData();
                        var mask = (long)0;
                        if (Convert.ToInt32(setData2.ID) > 48)
                        {
                            sd = gd.SettingDatas.Where(s => s.ID == "4").FirstOrDefault();
                            id = Convert.ToInt32(setData2.ID) - 48;
                        }
                        else if (Convert.ToInt32(setData2.ID) > 32)
                        {
                            sd = gd.SettingDatas.Where(s => s.ID == "3").FirstOrDefault();
                            id = Convert.ToInt32(setData2.ID) - 32;
                        }
                        else if (Convert.ToInt32(setData2.ID) > 16)
                        {
                            sd = gd.SettingDatas.Where(s => s.ID == "2").FirstOrDefault();
                            id = Convert.ToInt32(setData2.ID) - 16;
                        }
                        else
                        {
                            sd = gd.SettingDatas.Where(s => s.ID == "1").FirstOrDefault();
                            id = Convert.ToInt32(setData2.ID);
                        }
                        if (sd != null && sd != null)
                        {
                            if (sd.ParamDatas?.Count > 0)
                            {
                                mask = Convert.ToInt64(sd.ParamDatas.Where(s => s.Name == "Mask").FirstOrDefault()?.Value ?? "0");
                                // After Reverse, list[0] is the lowest bit, so input id sits at
                                // index id-1. Example: mask 5 ("101") makes inputs 1 and 3 active.
                                var list = CommonLib.ConvertDecimalToBinary(mask).Reverse().Select(c => (c == '1' ? 1 : 0)).ToList();

                                var pd = sd.ParamDatas.Where(s => s.Key == $"Name{id}").FirstOrDefault();
                                if (pd != null)
                                {
                                    if (mask > 0)
                                    {
                                        // This needs Count > id, not >= id, so the input on the
                                        // mask's highest set bit is reported as Not Active.
                                        if (list.Count > id && list[id - 1] == 1)
                                            pd.Value = name + " (Active)";
                                        else
                                            pd.Value = name + " (Not Active)";
                                    }
                                    else
                                        pd.Value = name + " (Active)";
                                }
                                else
                                {
                                    sd.ParamDatas.Add(new ParamData
                                    {
                                        Key = $"Name{id}",
                                        Name = $"Name{id}",
                                        Value = name + " (Not Active)"
                                    });
                                    // Sorts by the number after "Name". Entries without one,
                                    // such as "Mask", sort first.
                                    sd.ParamDatas = sd.ParamDatas.OrderBy(o => int.TryParse(o.Name.Replace("Name", ""), out var n) ? n : 0).ToList();
                                }
                            }
                        }
                    }
                    //Clean up
                    foreach (var sd in gd.SettingDatas)
                    {
                        var p = sd.ParamDatas.Where(s => s.Name == "Mask").FirstOrDefault();
                        if (p != null)
                            sd.ParamDatas.Remove(p);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the file's own deadband and scale to each analog-input class entry, matching on
        /// point key against the DNP_AI setting ID. Only works if "Class Data" was already read.
        /// </summary>
        private void UpdateDNPClassDataWithDeadband(List<GroupData> groupList, GroupData groupData)
        {
            var AI = groupList.Where(s => s.Name == "Class Data");
            if (AI != null && AI.Count() > 0)
            {
                // The list returned here is not used.
                FillDeadbandDefault();
                foreach (var param in AI.SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs")))
                {
                    var val = param.Value;
                    var gData = groupData.SettingDatas.FirstOrDefault(a => a.ID == param.Key);
                    if (gData != null)
                    {
                        var deadvalue = gData.ParamDatas.Where(k => k.Key == "Deadband").Select(s => s.Value).FirstOrDefault();
                        var scalevalue = gData.ParamDatas.Where(k => k.Key == "Scale").Select(s => s.Value).FirstOrDefault();
                        val = val + $"|Deadband:{deadvalue}" + $"|Scale:{scalevalue}";
                        param.Value = val;
                    }
                }
            }
        }

        private void UpdateDNPClassDataWithDeadbandDefault(List<GroupData> groupList)
        {
            var revNo = groupList.Where(s => s.Name.Contains("Identification")).SelectMany(s => s.SettingDatas.SelectMany(a => a.ParamDatas))
                .Where(d => d.Key == "Setting Version").Select(s => s.Value).FirstOrDefault();
            var modelNo = groupList.Where(s => s.Name.Contains("Identification")).SelectMany(s => s.SettingDatas.SelectMany(a => a.ParamDatas))
                .Where(d => d.Key == "Product Cfgid").Select(s => s.Value).FirstOrDefault();
            // Only the text before the first '-' is split on '_'. Example: "X_4000_A1-B" gives
            // ["X","4000","A1"], which selects "4006".
            var modelNoStringArr = modelNo?.Split('-')[0].Split('_');

            var _enabletoSC = "";
            if (modelNo != null)
            {
                if (modelNoStringArr.Length > 2 && modelNoStringArr[1].Trim() == "4000")
                {
                    if (modelNoStringArr[2].Trim().StartsWith("A"))
                        _enabletoSC = "4006";
                    else if (modelNoStringArr[2].Trim().StartsWith("S"))
                        _enabletoSC = "4005";
                }
            }
            // Device.channelsInfo is static and is rebuilt on every conversion, so the counts
            // below reflect the latest file's revision and variant.
            Device.channelsInfo = new FileHandlerService.Models.LookUpData("Channels Lookup");
            Device.SetChannelsInfo();
            Device.UpdateChannelInfo(revNo, _enabletoSC);
            var AIMask = Convert.ToInt32(Device.channelsInfo.Property["NUM_AI"].ToString()) * 5;
            var SUMMask = Convert.ToInt32(Device.channelsInfo.Property["NUM_SUM"].ToString()) * 2;
            var SEQMask = Convert.ToInt32(Device.channelsInfo.Property["NUM_SEQ"].ToString()) * 3;
            var WATTMask = Convert.ToInt32(Device.channelsInfo.Property["NUM_W_V"].ToString()) * 3;
            var FREQCount = Convert.ToInt32(Device.channelsInfo.Property["NUM_FREQ"].ToString());
            var IMPMask = Convert.ToInt32(Device.channelsInfo.Property["NUM_IMP"].ToString()) * 2;
            var PFMask = Convert.ToInt32(Device.channelsInfo.Property["NUM_PF"].ToString());
            var FLLOCMask = Convert.ToInt32(Device.channelsInfo.Property["NUM_FAULTLOC"].ToString()) * 5;
            // Only the "4006" variant puts all frequency points in the FREQ band; otherwise two go
            // there and the rest (FREQCount - 2) form the last band after fault location. If
            // FREQCount is below 2, FFREQMask goes negative and that last band is empty.
            var FREQMask = _enabletoSC == "4006" ? FREQCount : 2;
            var FFREQMask = FREQCount - FREQMask;

            var AI2 = groupList.Where(s => s.Name == "Class Data");
            if (AI2 != null && AI2.Count() > 0)
            {
                var deadbandlist = FillDeadbandDefault();
                // Entries that already hold "Deadband" were filled from the file's DNP_AI group
                // and keep those values; only the others get defaults.
                foreach (var param in AI2.SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs") && !p.Value.Contains("Deadband")))
                {
                    var val = param.Value;
                    var deadvalue = "";
                    var scalevalue = "";

                    // Point indices are laid out in consecutive bands in this order: AI
                    // (NUM_AI*5), SUM (*2), SEQ (*3), W_V (*3), FREQ, IMP (*2), PF, two storage
                    // points, fault location (*5), then the remaining frequency points. Example:
                    // NUM_AI=4, NUM_SUM=1 gives AI keys 1..20 and SUM keys 21..22. Changing any
                    // multiplier shifts every later band.
                    if (Convert.ToInt32(param.Key) <= AIMask)
                    {
                        if (param.Value.Contains("Magnitude"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("AI_Mag")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("Angle"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("AI_Ang")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("THD"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("AI_THD")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("SHL"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("AI_SHL")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("DC"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("AI_DC")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                    }
                    else if (Convert.ToInt32(param.Key) > AIMask && Convert.ToInt32(param.Key) <= AIMask + SUMMask)
                    {
                        if (param.Value.Contains("Magnitude"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("SUM_Mag")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("Angle"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("SUM_Ang")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                    }
                    else if (Convert.ToInt32(param.Key) > AIMask + SUMMask && Convert.ToInt32(param.Key) <= AIMask + SUMMask + SEQMask)
                    {
                        if (param.Value.Contains("Positive"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Pos_Seq_Mag")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("Negative"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Neg_Seq_Mag")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("Zero"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Zero_Seq_Mag")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                    }
                    else if (Convert.ToInt32(param.Key) > AIMask + SUMMask + SEQMask && Convert.ToInt32(param.Key) <= AIMask + SUMMask + SEQMask + WATTMask)
                    {
                        if (param.Value.Contains(" P"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Watt_P")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains(" Q"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Watt_Q")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains(" S"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Watt_S")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                    }
                    else if (Convert.ToInt32(param.Key) > AIMask + SUMMask + SEQMask + WATTMask && Convert.ToInt32(param.Key) <= AIMask + SUMMask + SEQMask + WATTMask + FREQMask)
                    {
                        var d = deadbandlist.Where(d => d.Item1.Contains("Freq")).FirstOrDefault();
                        deadvalue = d?.Item2 ?? "";
                        scalevalue = d?.Item3.ToString() ?? "";
                    }
                    else if (Convert.ToInt32(param.Key) > AIMask + SUMMask + SEQMask + WATTMask + FREQMask && Convert.ToInt32(param.Key) <= AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask)
                    {
                        if (param.Value.Contains("Mag"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Imp_Mag")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("Ang"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Imp_Ang")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                    }
                    else if (Convert.ToInt32(param.Key) > AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask && Convert.ToInt32(param.Key) <= AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask + PFMask)
                    {
                        var d = deadbandlist.Where(d => d.Item1.Contains("PF")).FirstOrDefault();
                        deadvalue = d?.Item2 ?? "";
                        scalevalue = d?.Item3.ToString() ?? "";
                    }
                    else if (Convert.ToInt32(param.Key) > AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask + PFMask && Convert.ToInt32(param.Key) <= AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask + PFMask + 2)
                    {
                        var d = deadbandlist.Where(d => d.Item1.Contains("Storage_Info")).FirstOrDefault();
                        deadvalue = d?.Item2 ?? "";
                        scalevalue = d?.Item3.ToString() ?? "";
                    }
                    else if (Convert.ToInt32(param.Key) > AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask + PFMask + 2 && Convert.ToInt32(param.Key) <= AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask + PFMask + 2 + FLLOCMask)
                    {
                        if (param.Value.Contains("DNP Time"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Fault_Info_Time")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("Distance"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Fault_Info_Disc")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }
                        else if (param.Value.Contains("Type"))
                        {
                            var d = deadbandlist.Where(d => d.Item1.Contains("Fault_Info_Type")).FirstOrDefault();
                            deadvalue = d?.Item2 ?? "";
                            scalevalue = d?.Item3.ToString() ?? "";
                        }

                    }
                    else if (Convert.ToInt32(param.Key) > AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask + PFMask + 2 + FLLOCMask && Convert.ToInt32(param.Key) <= AIMask + SUMMask + SEQMask + WATTMask + FREQMask + IMPMask + PFMask + 2 + FLLOCMask + FFREQMask)
                    {
                        var d = deadbandlist.Where(d => d.Item1.Contains("Freq")).FirstOrDefault();
                        deadvalue = d?.Item2 ?? "";
                        scalevalue = d?.Item3.ToString() ?? "";
                    }

                    val = val + $"|Deadband:{deadvalue}" + $"|Scale:{scalevalue}";
                    param.Value = val;
                }
            }
        }

        /// <summary>
        /// Builds a single "general" setting that holds all active binary inputs, binary outputs
        /// and analog inputs, sorted by numeric key within each kind. A key that is not numeric
        /// throws.
        /// </summary>
        private static void UpdateDNPClassData(List<GroupData> groupList, GroupData groupData)
        {
            var classGD = new GroupData();
            classGD.Name = groupData.Name;
            var classAll = new SettingData();
            classAll.Name = "general";
            var binarayInputs = groupData.SettingDatas.SelectMany(s => s.ParamDatas)
            .Where(p => p.Name.Contains("Binary Inputs")).Where(p => !p.Value.Contains("InActive")).OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            classAll.ParamDatas.AddRange(binarayInputs);
            var binaryOutputs = groupData.SettingDatas.SelectMany(s => s.ParamDatas)
            .Where(p => p.Name.Contains("Binary Outputs")).Where(p => !p.Value.Contains("InActive")).OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            classAll.ParamDatas.AddRange(binaryOutputs);
            var analogInputs = groupData.SettingDatas.SelectMany(s => s.ParamDatas)
                .Where(p => p.Name.Contains("Analog Inputs")).Where(p => !p.Value.Contains("InActive")).OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            classAll.ParamDatas.AddRange(analogInputs);
            classGD.SettingDatas.Add(classAll);
            groupList.Add(classGD);
        }

        private void UpdateDNPClassMapping(XmlNode node2, SettingData settingData)
        {
            foreach (XmlNode childNode in node2.SelectNodes("BIDetector"))
            {
                var mapTo = "Binary Inputs";
                foreach (XmlNode childNode2 in childNode.SelectNodes("param"))
                {
                    AddDNPClassMap(settingData, childNode2, mapTo);
                }
            }

            foreach (XmlNode childNode in node2.SelectNodes("BODetector"))
            {
                var mapTo = "Binary Outputs";
                foreach (XmlNode childNode2 in childNode.SelectNodes("param"))
                {
                    AddDNPClassMap(settingData, childNode2, mapTo);
                }
            }

            foreach (XmlNode childNode in node2.SelectNodes("AIDetector"))
            {
                var mapTo = "Analog Inputs";
                foreach (XmlNode childNode2 in childNode.SelectNodes("param"))
                {
                    AddDNPClassMap(settingData, childNode2, mapTo);
                }
            }
        }

        private static void AddDNPClassMap(SettingData settingData, XmlNode childNode, string mapTo)
        {
            var paramData = new ParamData();
            var key = childNode.SelectSingleNode("@key") != null ? childNode.SelectSingleNode("@key").Value : "";
            paramData.Key = key ?? "";
            paramData.Name = mapTo + ":" + key;
            var keyCaption = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";

            var keyValue = childNode.SelectSingleNode("@value") != null ? childNode.SelectSingleNode("@value").Value : "";
            // The class label comes from the first character of the setting name, and an empty
            // name throws. Parameters without a Caption get no Value, which makes the
            // ".Value.Contains" filters later throw.
            var className = $"Class {settingData.Name.Substring(0, 1)}";
            if (!string.IsNullOrEmpty(keyCaption))
            {
                paramData.Value = $"{keyCaption}|{className}:{keyValue}";
            }
            settingData.ParamDatas.Add(paramData);
        }

        private static void UpdateInputData(XmlNode node2, SettingData settingData)
        {
            foreach (XmlNode inputNode in node2.SelectNodes("Input"))
            {
                foreach (XmlAttribute attr in inputNode.Attributes)
                {
                    if (attr.Name != "Channel")
                    {
                        var paramData = new ParamData();
                        var chanel = inputNode.SelectSingleNode("@Channel") != null ? "Channel " + inputNode.SelectSingleNode("@Channel").Value : "";
                        // With no Channel attribute the name gets a double space, "Input  X".
                        paramData.Name = "Input " + chanel + " " + attr.Name;
                        paramData.Value = attr.Value != null ? attr.Value : "";
                        settingData.ParamDatas.Add(paramData);
                    }
                }
            }
        }

        private static void UpdateDetectorsData(XmlNode node2, SettingData settingData)
        {
            foreach (XmlNode inputNode in node2.SelectNodes("Detector"))
            {
                foreach (XmlAttribute attr in inputNode.Attributes)
                {
                    if (attr.Name != "Name" && attr.Name != "Caption")
                    {
                        var paramData = new ParamData();
                        var key = inputNode.SelectSingleNode("@Caption") != null ? inputNode.SelectSingleNode("@Caption").Value : "";
                        if (string.IsNullOrEmpty(key))
                        {
                            key = inputNode.SelectSingleNode("@Name") != null ? inputNode.SelectSingleNode("@Name").Value : "";
                        }
                        if (attr.Name == "RecordDigitalChannel")
                            paramData.Name = "Record as Digital Channel";
                        else
                            paramData.Name = key + " " + attr.Name;
                        paramData.Value = attr.Value != null ? attr.Value : "";
                        settingData.ParamDatas.Add(paramData);
                    }
                }
            }
        }

        private static void UpdateDNPPointsMapping(XmlNode node2, SettingData settingData)
        {
            foreach (XmlNode childNode in node2.SelectNodes("BIDetector"))
            {
                var mapTo = "Binary Inputs";
                foreach (XmlNode childNode2 in childNode.SelectNodes("param"))
                {
                    AddDNPMap(settingData, childNode2, mapTo);
                }
            }

            foreach (XmlNode childNode in node2.SelectNodes("BODetector"))
            {
                var mapTo = "Binary Outputs";
                foreach (XmlNode childNode2 in childNode.SelectNodes("param"))
                {
                    AddDNPMap(settingData, childNode2, mapTo);
                }
            }

            foreach (XmlNode childNode in node2.SelectNodes("AIDetector"))
            {
                var mapTo = "Analog Inputs";
                foreach (XmlNode childNode2 in childNode.SelectNodes("param"))
                {
                    AddDNPMap(settingData, childNode2, mapTo);
                }
            }
        }

        private static void AddDNPMap(SettingData settingData, XmlNode childNode, string mapTo)
        {
            var paramData = new ParamData();
            var key = childNode.SelectSingleNode("@key") != null ? childNode.SelectSingleNode("@key").Value : "";
            paramData.Name = mapTo + ":" + key;
            var keyCaption = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";
            var keyValue = childNode.SelectSingleNode("@value") != null ? childNode.SelectSingleNode("@value").Value : "";
            if (!string.IsNullOrEmpty(keyCaption))
            {
                // Parameters without a Caption are still added, but with no Value.
                paramData.Value = keyCaption + " (" + keyValue + ")";
            }
            settingData.ParamDatas.Add(paramData);
        }

        /// <summary>
        /// Computes 2^n recursively. A negative n never reaches 0 and recurses until the stack
        /// overflows.
        /// </summary>
        private int Power(int n)
        {
            if (n == 0)
            {
                return 1;
            }
            return 2 * Power(n - 1);
        }

        private string ConvertIniToXml(string filePath)
        {
            var device = new Device();
            var doc = new XmlDocument();
            try
            {
                bool isExists = File.Exists(filePath);
                if (isExists)
                {
                    XmlNode root = doc.CreateElement("script");
                    ((XmlElement)root).SetAttribute("crc", "1234");
                    doc.AppendChild(root);
                    device.ParseModel(filePath);
                    device.FormatXml((XmlElement)root);
                }
                else
                {
                    throw new FileNotFoundException("Unable to locate " + filePath);
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + " " + ex.InnerException + " " + ex.StackTrace);
            }
            finally
            {
                // This always runs so the parser state is cleared even if parsing fails. On
                // failure the method still returns the partial XML.
                device.removeAll();
            }
            return doc.OuterXml;
        }

        /// <summary>
        /// Each tuple holds a label, the default deadband and the scale. Lookups use Contains, so
        /// the order decides which entry a label matches first.
        /// </summary>
        private List<Tuple<string, string, string>> FillDeadbandDefault()
        {
            return new List<Tuple<string, string, string>>
                    {
                        Tuple.Create("AI_Mag","2","0.1"),
                        Tuple.Create("AI_Ang","0.5","0.1"),
                        Tuple.Create("AI_THD","10","0.01"),
                        Tuple.Create("AI_SHL","5","0.01"),
                        Tuple.Create("AI_DC","2","0.1"),
                        Tuple.Create("SUM_Mag","2","0.1"),
                        Tuple.Create("SUM_Ang","0.5","0.1"),
                        Tuple.Create("Pos_Seq_Mag","2","0.1"),
                        Tuple.Create("Neg_Seq_Mag","2","0.1"),
                        Tuple.Create("Zero_Seq_Mag","2","0.1"),
                        Tuple.Create("Watt_P","4","0.1"),
                        Tuple.Create("Watt_Q","4","0.1"),
                        Tuple.Create("Watt_S","4","0.1"),
                        Tuple.Create("Freq","0.05","0.01"),
                        Tuple.Create("Imp_Mag","2","0.1"),
                        Tuple.Create("Imp_Ang","0.5","0.1"),
                        Tuple.Create("PF","32767","0.01"),
                        Tuple.Create("Storage_Info","32767","1"),
                        Tuple.Create("Fault_Info_Time","32767","1"),
                        Tuple.Create("Fault_Info_Disc","32767","0.1"),
                        Tuple.Create("Fault_Info_Type","32767","1")
                    };
        }
    }
}
