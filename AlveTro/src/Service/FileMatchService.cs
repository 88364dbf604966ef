/*
 * Compares two device setting files and returns their differences, with labels made to match and
 * sections put in display order. FileCompare loads each path containing ".tps" through the
 * settings convertor and reads the type the convertor leaves in its static fileType field. It then
 * renames protection and logic labels so both sides use the same names: 4500 files and mixed
 * 4000/4500 pairs get one set of renames, and pairs of 4000 files get another. After schema
 * validation, the compare service builds a DeviceDataDifference. That result is restructured by
 * moving protection functions, ProLogic and Group Logic into wrapper entries per setting group,
 * sorting sections by the rank tables built in the constructor, and sorting DNP point lists by
 * point number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using AlveTro.Interface;
using AlveTro.Library;
using AlveTro.Models;

namespace AlveTro.Service
{
    /// <summary>
    /// An instance keeps no per-comparison fields; each FileCompare call works on newly converted
    /// objects and only reads the rank tables.
    /// </summary>
    public class FileMatchService : IFileMatchService
    {
        /// <summary>
        /// The constructor sets these collaborators, and FileCompare calls them in order:
        /// convertor, then validator, then comparer.
        /// </summary>
        public ISettingFileConvertorService settingFileConvertor;
        public ISchemaValidatorService schemaValidator;
        public ICompareSchemaService compareSchema;
        /// <summary>
        /// Each table maps a section or setting name to a 1-based rank. A name missing from a table
        /// sorts after every listed name, because every lookup falls back to int.MaxValue.
        /// </summary>
        public Dictionary<string, int> IdentificationOrderList = new Dictionary<string, int>();
        public Dictionary<string, int> SettingGroupOrderList = new Dictionary<string, int>();
        public Dictionary<string, int> ProtectionFunctionsOrderList = new Dictionary<string, int>();
        public Dictionary<string, int> ProLogicOrderList = new Dictionary<string, int>();
        public Dictionary<string, int> GroupLogicOrderList = new Dictionary<string, int>();

        /// <summary>
        /// Builds the five rank tables once. The order of the Add calls between tables does not
        /// matter, since each table is filled on its own.
        /// </summary>
        public FileMatchService()
        {
            settingFileConvertor = new SettingFileConvertorService();
            schemaValidator = new SchemaValidatorService();
            compareSchema = new CompareSchemaService();
            AddProtectionFunctionOrderList();
            AddProLogicOrderList();
            AddGroupLogicOrderList();
            AddIdentificationOrderList();
            AddSettingGroupOrderList();
        }

        /// <summary>
        /// Compares two files and returns the differences between them.
        /// </summary>
        /// <param name="filePath1">The path to the first file.</param>
        /// <param name="filePath2">The path to the second file.</param>
        /// <returns>A <see cref="DeviceDataDifference"/> object containing the differences between the two files.</returns>
        public DeviceDataDifference FileCompare(string filePath1, string filePath2)
        {
            DeviceDataDifference result = new DeviceDataDifference();

            // A null or empty path on either side returns an empty DeviceDataDifference without
            // calling the convertor.
            if (string.IsNullOrEmpty(filePath1) || string.IsNullOrEmpty(filePath2))
            {
                return result;
            }

            try
            {
                // For a path without ".tps", the type stays "" and the data stays a default
                // DeviceData, so neither the "4000" nor the "4500" checks below match that side.
                string file1Type = "";
                string file2Type = "";
                DeviceData deviceDataFile1 = new DeviceData();
                DeviceData deviceDataFile2 = new DeviceData();

                // Contains matches ".tps" anywhere in the path, not only as the extension; for
                // example, "a.tps.bak" is also converted.
                if (filePath1.Contains(".tps"))
                {
                    deviceDataFile1 = settingFileConvertor.ConvertIniToObject(filePath1);
                    // fileType is a static field on the convertor class, so it must be read right
                    // after each conversion, before the next conversion overwrites it with the
                    // other file's type.
                    file1Type = SettingFileConvertorService.fileType;
                    // The file is converted once more when the first attempt gives null or no
                    // groups. If GroupDatas itself is null, `?.Count <= 0` evaluates to false, so
                    // no retry happens in that case.
                    if (deviceDataFile1 == null || deviceDataFile1.GroupDatas?.Count <= 0)
                    {
                        deviceDataFile1 = settingFileConvertor.ConvertIniToObject(filePath1);
                        file1Type = SettingFileConvertorService.fileType;
                    }
                }

                if (filePath2.Contains(".tps"))
                {
                    deviceDataFile2 = settingFileConvertor.ConvertIniToObject(filePath2);
                    file2Type = SettingFileConvertorService.fileType;
                    if (deviceDataFile2 == null || deviceDataFile2.GroupDatas?.Count <= 0)
                    {
                        deviceDataFile2 = settingFileConvertor.ConvertIniToObject(filePath2);
                        file2Type = SettingFileConvertorService.fileType;
                    }
                }

                // && binds tighter than ||, so this returns early when either loaded file has an
                // empty but non-null group list. A null GroupDatas gives null == 0, which is false
                // and does not return.
                if (deviceDataFile1 is not null && deviceDataFile1.GroupDatas?.Count == 0 || deviceDataFile2 is not null && deviceDataFile2.GroupDatas?.Count == 0)
                {
                    return result;
                }

                // A 4500 file has 50N/51N renamed to 50G/51G in its ProLogic settings first,
                // whether its partner is a 4000 or a 4500 file.
                if (file1Type == "4500")
                {
                    RenameProLogicFor4500(deviceDataFile1);
                }

                if (file2Type == "4500")
                {
                    RenameProLogicFor4500(deviceDataFile2);
                }

                if (deviceDataFile1.GroupDatas is not null && deviceDataFile2.GroupDatas is not null)
                {
                    // This branch runs unless both types are "4000", so it covers 4500 pairs,
                    // mixed pairs and types that are neither. The both-4000 block below is its
                    // exact complement, so at most one comparison runs per call.
                    if (file1Type != "4000" || file2Type != "4000")
                    {
                        // In a mixed pair, only the 4000 side gets the V1/HV suffixes and G names
                        // that RenamePrologic writes, so its labels line up with the 4500 side.
                        if ((file1Type == "4000" && file2Type == "4500") || (file1Type == "4500" && file2Type == "4000"))
                        {
                            if (file1Type == "4000")
                            {
                                RenamePrologic(deviceDataFile1);
                            }
                            else
                            {
                                RenamePrologic(deviceDataFile2);
                            }
                        }

                        // The comparison runs only when the validator returns true; otherwise the
                        // empty result created at the start is kept.
                        if (schemaValidator.ValidateSchemaAsync())
                        {
                            result = compareSchema.Compare(deviceDataFile1, deviceDataFile2);

                            if (result is not null)
                            {
                                // Regrouping must come before reordering. The wrapper entries are
                                // appended at the end of each setting group, and ReOrderSections
                                // then moves them to their ranked positions.
                                ReGroupSettingGroupObjects(result);
                                ReOrderSections(result);
                            }
                        }
                    }
                }

                // Two 4000 files have the V1/HV suffixes and G names stripped from both sides
                // before the same compare, regroup and reorder steps.
                if (deviceDataFile1.GroupDatas is not null && deviceDataFile2.GroupDatas is not null
                    && file1Type == "4000" && file2Type == "4000")
                {
                    NameChangeFor4000Files(deviceDataFile1, deviceDataFile2);

                    if (schemaValidator.ValidateSchemaAsync())
                    {
                        result = compareSchema.Compare(deviceDataFile1, deviceDataFile2);
                        if (result is not null)
                        {
                            ReGroupSettingGroupObjects(result);
                            ReOrderSections(result);
                        }
                    }
                }

                // DNP ordering also runs on the empty result when no comparison took place. A null
                // from the compare service skips it and is returned as null.
                if (result is not null)
                {
                    DNPDataOrder(result);
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged to the console and rethrown with `throw;`, which keeps
                // the original stack trace for the caller.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw;
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the parameter list of the first setting in the "DNP Point Map" group and in the
        /// "Class Data" group. The new list holds Binary Inputs, then Binary Outputs, then Analog
        /// Inputs, each sorted by the integer between the first and second colon of the name.
        /// Parameters whose names contain none of the three labels are left out of the new list.
        /// For example, "Binary Inputs:10" and "Binary Inputs:2" come out as 2 then 10, not in
        /// string order. A name without a colon or without an integer after it makes Split or
        /// int.Parse throw.
        /// </summary>
        private void DNPDataOrder(DeviceDataDifference result)
        {
            // Binary Input & Output
            var dnpPointMapObject = result.GroupDatas.Where(x => x.Name == "DNP Point Map")?.FirstOrDefault();
            // Only the first setting of the group is reordered; any further settings in it are
            // left as they are.
            var dnpPointMapSettingData = dnpPointMapObject?.SettingDatas?.FirstOrDefault();
            if (dnpPointMapSettingData is not null)
            {
                var filteredBinaryInput = dnpPointMapSettingData.ParamDatas.Where(i => i.Name.Contains("Binary Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
                var filteredBinaryOutput = dnpPointMapSettingData.ParamDatas.Where(i => i.Name.Contains("Binary Outputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
                var filteredAnalogInput = dnpPointMapSettingData.ParamDatas.Where(i => i.Name.Contains("Analog Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
                // The three filtered lists are new ToList copies, so assigning the first one and
                // appending the others does not change a list that is still being read.
                dnpPointMapSettingData.ParamDatas = filteredBinaryInput;
                dnpPointMapSettingData.ParamDatas.AddRange(filteredBinaryOutput);
                dnpPointMapSettingData.ParamDatas.AddRange(filteredAnalogInput);
            }

            //Class Data
            var classDataObject = result.GroupDatas.Where(x => x.Name == "Class Data")?.FirstOrDefault();
            // Applies the same three-part rebuild to the first setting of the "Class Data" group.
            var classDataSettingData = classDataObject?.SettingDatas?.FirstOrDefault();
            if (classDataSettingData is not null)
            {
                var filteredBinaryInput = classDataSettingData.ParamDatas.Where(i => i.Name.Contains("Binary Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
                var filteredBinaryOutput = classDataSettingData.ParamDatas.Where(i => i.Name.Contains("Binary Outputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
                var filteredAnalogInput = classDataSettingData.ParamDatas.Where(i => i.Name.Contains("Analog Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
                classDataSettingData.ParamDatas = filteredBinaryInput;
                classDataSettingData.ParamDatas.AddRange(filteredBinaryOutput);
                classDataSettingData.ParamDatas.AddRange(filteredAnalogInput);
            }
        }

        /// <summary>
        /// Tags ProLogic values in a 4000 file in place. Within every "PL" setting of every setting
        /// group, values that mention the V1 codes get " V1 " after their first word, 67 values get
        /// HV markers, and 50N/51N become 50G/51G.
        /// </summary>
        private void RenamePrologic(DeviceData data)
        {
            try
            {
                // Values containing any of these codes as a substring get the V1 marker.
                List<string> prologicV1 = new List<string>() { "24", "59", "59N", "27", "60", "81" };
                foreach (var item in data.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList())
                {
                    foreach (var nestedData in item.SettingDatas.Where(x => x.Name.StartsWith("PL")))
                    {
                        // The set is created anew for each PL setting. A value such as "59N
                        // Pickup" contains both "59" and "59N" and is matched twice; Add returns
                        // false the second time, so the marker is inserted only once.
                        var taggedV1 = new HashSet<ParamData>();
                        foreach (var PrologicV1Item in prologicV1)
                        {
                            if (nestedData.ParamDatas.Where(z => z.Value.Contains(PrologicV1Item)).FirstOrDefault() != null)
                            {
                                var PrologicV1ItemInTheData = nestedData.ParamDatas.Where(z => z.Value.Contains(PrologicV1Item)).ToList();
                                foreach (ParamData param in PrologicV1ItemInTheData)
                                {
                                    if (!taggedV1.Add(param))
                                    {
                                        continue;
                                    }
                                    // The value is split on spaces and " V1 " is placed after the
                                    // first word: "59 Trip" becomes "59 V1 Trip". A one-word value
                                    // "59" becomes "59 V1 " with a trailing space, because joining
                                    // zero words gives "".
                                    var temp = param.Value.Split(" ");
                                    param.Value = temp[0] + " V1 " + string.Join(" ", temp, 1, temp.Length - 1);
                                }
                            }
                        }

                        // 67N values are handled first: "67N Trip" becomes "67N HV Trip". The
                        // second query matches these again, but the Contains("67N") check skips
                        // them, so only plain 67 values get the hyphen form, such as "67 Trip"
                        // becoming "67-HV Trip".
                        if (nestedData.ParamDatas.Where(z => z.Value.Contains("67")).FirstOrDefault() != null)
                        {
                            var ParamDataItemsWith67N = nestedData.ParamDatas.Where(z => z.Value.Contains("67N")).ToList();
                            foreach (ParamData param in ParamDataItemsWith67N)
                            {
                                var temp = param.Value.Split(" ");
                                param.Value = temp[0] + " HV " + string.Join(" ", temp, 1, temp.Length - 1);
                            }
                            var ParamDataItemsWith67 = nestedData.ParamDatas.Where(z => z.Value.Contains("67")).ToList();
                            foreach (ParamData param in ParamDataItemsWith67)
                            {
                                if (!param.Value.Contains("67N"))
                                {
                                    var temp = param.Value.Split(" ");
                                    param.Value = temp[0] + "-HV " + string.Join(" ", temp, 1, temp.Length - 1);
                                }
                            }
                        }

                        // Every occurrence of "50N" in a value becomes "50G", and "51N" likewise
                        // becomes "51G". This runs after the V1/HV passes, so those passes still
                        // saw the N names.
                        if (nestedData.ParamDatas.Where(z => z.Value.Contains("50N")).FirstOrDefault() != null)
                        {
                            var ParamDataItemsWith50N = nestedData.ParamDatas.Where(z => z.Value.Contains("50N")).ToList();
                            foreach (ParamData param in ParamDataItemsWith50N)
                            {
                                string result = param.Value.Replace("50N", "50G");
                                param.Value = result;
                            }
                        }

                        if (nestedData.ParamDatas.Where(z => z.Value.Contains("51N")).FirstOrDefault() != null)
                        {
                            var ParamDataItemsWith51N = nestedData.ParamDatas.Where(z => z.Value.Contains("51N")).ToList();
                            foreach (ParamData param in ParamDataItemsWith51N)
                            {
                                string result = param.Value.Replace("51N", "51G");
                                param.Value = result;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged to the console and then rethrown to FileCompare, which
                // logs it again.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw ex;
            }
        }

        /// <summary>
        /// Applies only the 50N→50G and 51N→51G replacement to values of "PL" settings in every
        /// setting group of a 4500 file. Each replacement is a plain substring Replace on the whole
        /// value.
        /// </summary>
        private void RenameProLogicFor4500(DeviceData data)
        {
            foreach (var item in data.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList())
            {
                foreach (var nestedData in item.SettingDatas.Where(x => x.Name.StartsWith("PL")))
                {
                    if (nestedData.ParamDatas.Where(z => z.Value.Contains("50N")).FirstOrDefault() != null)
                    {
                        var ParamDataItemsWith50N = nestedData.ParamDatas.Where(z => z.Value.Contains("50N")).ToList();
                        foreach (ParamData param in ParamDataItemsWith50N)
                        {
                            string result = param.Value.Replace("50N", "50G");
                            param.Value = result;
                        }
                    }

                    if (nestedData.ParamDatas.Where(z => z.Value.Contains("51N")).FirstOrDefault() != null)
                    {
                        var ParamDataItemsWith51N = nestedData.ParamDatas.Where(z => z.Value.Contains("51N")).ToList();
                        foreach (ParamData param in ParamDataItemsWith51N)
                        {
                            string result = param.Value.Replace("51N", "51G");
                            param.Value = result;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Strips the suffixes that RenamePrologic writes, from both 4000 files, so that both sides
        /// carry the plain labels. The same setting-group steps are applied to each file in turn,
        /// followed by one System Parameter caption change per file.
        /// </summary>
        private void NameChangeFor4000Files(DeviceData data1, DeviceData data2)
        {
            foreach (var item in data1.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList())
            {
                // Only settings named exactly 24, 27, 59, 59N, 60 or 81 have " V1" removed from
                // their parameter captions.
                foreach (var item1 in item.SettingDatas.Where(x => x.Name == "24" || x.Name == "27" || x.Name == "59" || x.Name == "59N" || x.Name == "60" || x.Name == "81"))
                {
                    foreach (var paramData in item1.ParamDatas)
                    {
                        paramData.Caption = paramData.Caption.Replace(" V1", "");
                    }
                }

                foreach (var item1 in item.SettingDatas.Where(x => x.Name == "67" || x.Name == "67N"))
                {
                    foreach (var paramData in item1.ParamDatas)
                    {
                        paramData.Caption = paramData.Caption.Replace(" HV", "");
                    }
                }

                // Replace swaps every uppercase G for N, so "50G/51G" becomes "50N/51N". Its
                // captions have every uppercase G changed as well; the match is case-sensitive,
                // and lowercase g is left alone.
                var groupSettingData = item.SettingDatas.Where(x => x.Name == "50G/51G").FirstOrDefault();
                if (groupSettingData != null)
                {
                    groupSettingData.Name = groupSettingData?.Name.Contains("G") == true ? groupSettingData?.Name.Replace("G", "N") : groupSettingData?.Name;
                    foreach (var paramData in groupSettingData?.ParamDatas!)
                    {
                        paramData.Caption = paramData.Caption.Contains("G") ? paramData.Caption.Replace("G", "N") : paramData.Caption;
                    }
                }

                // In the Output Matrix, captions are chosen by prefix. The "59" prefix also covers
                // 59N captions, and the "67" prefix already covers 67N captions.
                var outputMatrixSettingData = item.SettingDatas.Where(x => x.Name == "Output Matrix").FirstOrDefault();
                if (outputMatrixSettingData != null)
                {
                    foreach (var paramData in outputMatrixSettingData?.ParamDatas.Where(x => x.Caption.StartsWith("24") || x.Caption.StartsWith("27") || x.Caption.StartsWith("59") || x.Caption.StartsWith("60") || x.Caption.StartsWith("81"))!)
                    {
                        paramData.Caption = paramData.Caption.Replace(" V1", "");
                    }

                    foreach (var paramData in outputMatrixSettingData?.ParamDatas.Where(x => x.Caption.StartsWith("67") || x.Caption.StartsWith("67N"))!)
                    {
                        paramData.Caption = paramData.Caption.Replace(" HV", "");
                    }

                    // Every uppercase G in a caption starting with 50G or 51G becomes N, so "50G
                    // Trip" becomes "50N Trip".
                    foreach (var paramData in outputMatrixSettingData?.ParamDatas.Where(x => x.Caption.StartsWith("50G") || x.Caption.StartsWith("51G"))!)
                    {
                        paramData.Caption = paramData.Caption.Replace("G", "N");
                    }
                }
            }

            // Repeats the same setting-group steps for the second file.
            foreach (var item in data2.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList())
            {
                foreach (var item1 in item?.SettingDatas.Where(x => x.Name == "24" || x.Name == "27" || x.Name == "59" || x.Name == "59N" || x.Name == "60" || x.Name == "81")!)
                {
                    foreach (var paramData in item1.ParamDatas)
                    {
                        paramData.Caption = paramData.Caption.Replace(" V1", "");
                    }
                }

                foreach (var item1 in item.SettingDatas.Where(x => x.Name == "67" || x.Name == "67N"))
                {
                    foreach (var paramData in item1.ParamDatas)
                    {
                        paramData.Caption = paramData.Caption.Replace(" HV", "");
                    }
                }

                var groupSettingData = item.SettingDatas.Where(x => x.Name == "50G/51G").FirstOrDefault();
                if (groupSettingData != null)
                {
                    groupSettingData.Name = groupSettingData.Name.Contains("G") ? groupSettingData.Name.Replace("G", "N") : groupSettingData.Name;
                    foreach (var paramData in groupSettingData.ParamDatas!)
                    {
                        paramData.Caption = paramData.Caption.Contains("G") ? paramData.Caption.Replace("G", "N") : paramData.Caption;
                    }
                }

                var outputMatrixSettingData = item.SettingDatas.Where(x => x.Name == "Output Matrix").FirstOrDefault();
                if (outputMatrixSettingData != null)
                {
                    foreach (var paramData in outputMatrixSettingData?.ParamDatas.Where(x => x.Caption.StartsWith("24") || x.Caption.StartsWith("27") || x.Caption.StartsWith("59") || x.Caption.StartsWith("60") || x.Caption.StartsWith("81"))!)
                    {
                        paramData.Caption = paramData.Caption.Replace(" V1", "");
                    }

                    foreach (var paramData in outputMatrixSettingData?.ParamDatas.Where(x => x.Caption.StartsWith("67") || x.Caption.StartsWith("67N"))!)
                    {
                        paramData.Caption = paramData.Caption.Replace(" HV", "");
                    }

                    foreach (var paramData in outputMatrixSettingData?.ParamDatas.Where(x => x.Caption.StartsWith("50G") || x.Caption.StartsWith("51G"))!)
                    {
                        paramData.Caption = paramData.Caption.Replace("G", "N");
                    }
                }
            }

            // From System Parameter section of 4K side
            foreach (var item in data1.GroupDatas.Where(item => item.Name.StartsWith("System Parameter")).ToList()[0].SettingDatas)
            {
                // Only the first group whose name starts with "System Parameter" is visited.
                // Indexing [0] throws ArgumentOutOfRangeException when a file has no such group,
                // so both files must contain one.
                foreach (var paramData in item.ParamDatas)
                {
                    // Every "HV" is removed from a matching caption and the leading space remains:
                    // "HV Voltage Input Connection" becomes " Voltage Input Connection".
                    if (paramData.Caption.Contains("HV Voltage Input Connection"))
                    {
                        paramData.Caption = paramData.Caption.Replace("HV", "");
                    }
                }
            }

            // Applies the same System Parameter caption change to the second file, with the same
            // need for at least one such group.
            foreach (var item in data2.GroupDatas.Where(item => item.Name.StartsWith("System Parameter")).ToList()[0].SettingDatas)
            {
                foreach (var paramData in item.ParamDatas)
                {
                    if (paramData.Caption.Contains("HV Voltage Input Connection"))
                    {
                        paramData.Caption = paramData.Caption.Replace("HV", "");
                    }
                }
            }
        }

        /// <summary>
        /// For each "Setting Group" section of the result, moves protection-function, ProLogic and
        /// Group Logic settings out of the section into one wrapper entry per kind. Each wrapper is
        /// then appended back to its section with its contents sorted. The wrappers are keyed by
        /// section name, so the Add in each Fill method throws on two setting groups with the same
        /// name.
        /// </summary>
        private void ReGroupSettingGroupObjects(DeviceDataDifference result)
        {
            var nestedLists = result.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList();
            // The parameters of Identification's "Setting Groups" setting act as a 1-based table
            // of setting group names for the Group Logic labels. The lookup gives null when
            // Identification has no such setting.
            var settingGroupFromIdentificationSection = result.GroupDatas.Where(group => group.Name.StartsWith("Identification")).SelectMany(group => group.SettingDatas).Where(data => data.Name == "Setting Groups").FirstOrDefault();
            Dictionary<string, SettingInfoDataDifference> protectionFunctionCollection = new Dictionary<string, SettingInfoDataDifference>();
            Dictionary<string, SettingInfoDataDifference> proLogicCollection = new Dictionary<string, SettingInfoDataDifference>();
            Dictionary<string, SettingInfoDataDifference> groupLogicCollection = new Dictionary<string, SettingInfoDataDifference>();
            foreach (var nestedList in nestedLists)
            {
                FillProtectionFunctionCollection(nestedList, protectionFunctionCollection);
                FillProLogicCollection(nestedList, proLogicCollection);
                FillGroupLogicCollection(nestedList, groupLogicCollection, settingGroupFromIdentificationSection?.ParamDatas);
            }

            // Each add-and-order step is skipped when no setting group had a match of that kind.
            if (protectionFunctionCollection?.Count > 0)
            {
                AddAndOrderProtectionFunctionIntoSettingGroups(result, protectionFunctionCollection);
            }

            if (proLogicCollection?.Count > 0)
            {
                AddAndOrderProLogicIntoSettingGroups(result, proLogicCollection);
            }

            if (groupLogicCollection?.Count > 0)
            {
                AddAndOrderGroupLogicIntoSettingGroups(result, groupLogicCollection);
            }
        }

        /// <summary>
        /// Each wrapper is appended to the section whose name equals its key. Its settings are then
        /// sorted by ProLogicOrderList, whose keys run from "PL 1" to "PL 24"; names outside the
        /// table go last in their existing order, since OrderBy is stable.
        /// </summary>
        private void AddAndOrderProLogicIntoSettingGroups(DeviceDataDifference result, Dictionary<string, SettingInfoDataDifference> proLogicCollection)
        {
            result.GroupDatas.ForEach(groupData =>
            {
                if (proLogicCollection.TryGetValue(groupData.Name, out SettingInfoDataDifference proLogicData))    //'proLogicData' has collection of all ProLogic
                {
                    groupData.SettingDatas.Add(proLogicData);
                }
            });

            //order into ascending order, e.g. PL1, PL2 ... P24
            foreach (var item in proLogicCollection.Values)
            {
                if (item.Name.StartsWith("ProLogic"))
                {
                    item.SettingInfoDatas = item.SettingInfoDatas.OrderBy(setting => ProLogicOrderList.TryGetValue(setting.Name, out int protectionFunction) ? protectionFunction : int.MaxValue).ToList();
                }
            }
        }

        /// <summary>
        /// Works like the ProLogic step, but ranks by GroupLogicOrderList, whose keys run from "GL
        /// 1" to "GL 16".
        /// </summary>
        private void AddAndOrderGroupLogicIntoSettingGroups(DeviceDataDifference result, Dictionary<string, SettingInfoDataDifference> groupLogicCollection)
        {
            result.GroupDatas.ForEach(groupData =>
            {
                if (groupLogicCollection.TryGetValue(groupData.Name, out SettingInfoDataDifference groupLogicData))
                {
                    groupData.SettingDatas.Add(groupLogicData);
                }
            });

            //order into ascending order, e.g. GL1, GL2 ... GL16
            foreach (var item in groupLogicCollection.Values)
            {
                if (item.Name.StartsWith("Group Logic"))
                {
                    item.SettingInfoDatas = item.SettingInfoDatas.OrderBy(setting => GroupLogicOrderList.TryGetValue(setting.Name, out int protectionFunction) ? protectionFunction : int.MaxValue).ToList();
                }
            }
        }

        /// <summary>
        /// Works like the ProLogic step, but ranks by ProtectionFunctionsOrderList; for example,
        /// "87" (rank 1) comes before "67" (rank 16).
        /// </summary>
        private void AddAndOrderProtectionFunctionIntoSettingGroups(DeviceDataDifference result, Dictionary<string, SettingInfoDataDifference> protectionFunctionCollection)
        {
            result.GroupDatas.ForEach(groupData =>
            {
                if (protectionFunctionCollection.TryGetValue(groupData.Name, out SettingInfoDataDifference protectionFunctionsData))    //'protectionFunctionsData' has collection of all protection functions
                {
                    groupData.SettingDatas.Add(protectionFunctionsData);
                }
            });

            foreach (var item in protectionFunctionCollection.Values)
            {
                if (item.Name.StartsWith("Protection Functions"))
                {
                    item.SettingInfoDatas = item.SettingInfoDatas.OrderBy(setting => ProtectionFunctionsOrderList.TryGetValue(setting.Name, out int protectionFunction) ? protectionFunction : int.MaxValue).ToList();
                }
            }
        }

        /// <summary>
        /// ToList takes a copy before RemoveAll. Without it, the deferred query in the wrapper
        /// would re-run against the emptied list and yield nothing.
        /// </summary>
        private void FillProLogicCollection(GroupDataDifference nestedList, Dictionary<string, SettingInfoDataDifference> proLogicCollection)
        {
            var filteredProLogic = nestedList.SettingDatas.Where(settingData => Device.ProLogicAlterNameList.Contains(settingData.Name)).ToList();
            if (filteredProLogic?.Count > 0)
            {
                proLogicCollection.Add(nestedList.Name, new SettingInfoDataDifference()
                {
                    Name = "ProLogic",
                    SettingInfoDatas = filteredProLogic,
                });
                nestedList.SettingDatas.RemoveAll(settingData => Device.ProLogicAlterNameList.Contains(settingData.Name));
            }
        }

        /// <summary>
        /// Group Logic values are labelled with setting group names before the count check. The
        /// labelling changes the shared ParamDataDifference objects, so the change shows up in the
        /// wrapper too.
        /// </summary>
        private void FillGroupLogicCollection(GroupDataDifference nestedList, Dictionary<string, SettingInfoDataDifference> groupLogicCollection, List<ParamDataDifference> paramDatas)
        {
            var filteredGroupLogic = nestedList.SettingDatas.Where(settingData => Device.GroupLogicAlterNameList.Contains(settingData.Name)).ToList();
            if (paramDatas != null && paramDatas.Count() > 0)
            {
                ModifyGroupLogicNamesAsPerSettingGroupNames(paramDatas, filteredGroupLogic);
            }

            if (filteredGroupLogic?.Count > 0)
            {
                groupLogicCollection.Add(nestedList.Name, new SettingInfoDataDifference()
                {
                    Name = "Group Logic",
                    SettingInfoDatas = filteredGroupLogic,
                });
                nestedList.SettingDatas.RemoveAll(settingData => Device.GroupLogicAlterNameList.Contains(settingData.Name));
            }
        }

        /// <summary>
        /// For each Group Logic setting, the second space-separated word of "Setting Group to
        /// Activate" is read as a 1-based index into the setting group names, and the matching name
        /// is appended in brackets. For example, "X 2" becomes "X 2[name]", where name is the
        /// Value1 of paramDatas[1]. Value1 and Value2 are handled separately, each using its own
        /// side of the table.
        /// </summary>
        private void ModifyGroupLogicNamesAsPerSettingGroupNames(List<ParamDataDifference> paramDatas, List<SettingDataDifference> filteredGroupLogic)
        {
            foreach (var groupData in filteredGroupLogic)
            {
                // First throws InvalidOperationException when a Group Logic setting lacks this
                // parameter.
                ParamDataDifference paramData = groupData.ParamDatas.Where(x => x.Name == "Setting Group to Activate").First();
                string datafield1 = paramData.Value1;
                string datafield2 = paramData.Value2;
                string[] dataSplit1 = datafield1.Split(' ');
                string[] dataSplit2 = datafield2.Split(' ');
                // "None" and one-word values are left unchanged. A second word that is not an
                // integer makes int.Parse throw, and an index beyond the table makes the list
                // indexer throw.
                if (datafield1 != "None" && dataSplit1.Count() > 1)
                {
                    int value1 = int.Parse(dataSplit1[1].Trim());
                    paramData.Value1 = paramData.Value1 + $"[{paramDatas[value1 - 1].Value1}]";
                }

                if (datafield2 != "None" && dataSplit2.Count() > 1)
                {
                    int value2 = int.Parse(dataSplit2[1].Trim());
                    paramData.Value2 = paramData.Value2 + $"[{paramDatas[value2 - 1].Value2}]";
                }
            }
        }

        /// <summary>
        /// Uses the same pattern as the ProLogic fill, with Device.protectionFunctionList as the
        /// filter and "Protection Functions" as the wrapper name. ToList again has to come before
        /// RemoveAll.
        /// </summary>
        private void FillProtectionFunctionCollection(GroupDataDifference nestedList, Dictionary<string, SettingInfoDataDifference> protectionFunctionCollection)
        {
            var protectionFunctionsData = nestedList.SettingDatas.Where(settingData => Device.protectionFunctionList.Contains(settingData.Name)).ToList();
            if (protectionFunctionsData?.Count > 0)
            {
                protectionFunctionCollection.Add(nestedList.Name, new SettingInfoDataDifference()
                {
                    Name = "Protection Functions",
                    SettingInfoDatas = protectionFunctionsData,
                });
                nestedList.SettingDatas.RemoveAll(settingData => Device.protectionFunctionList.Contains(settingData.Name));
            }
        }

        /// <summary>
        /// Sorts the Identification section by IdentificationOrderList and every "Setting Group"
        /// section by SettingGroupOrderList. Unlisted settings keep their relative order at the
        /// end.
        /// </summary>
        private void ReOrderSections(DeviceDataDifference result)
        {
            // A result with zero or one section is returned unsorted, even if that one section is
            // Identification or a setting group.
            if (result.GroupDatas.Count <= 1)
            {
                return;
            }

            foreach (GroupDataDifference group in result.GroupDatas)
            {
                if (group.Name == "Identification")
                {
                    group.SettingDatas = group.SettingDatas.OrderBy(setting => IdentificationOrderList.TryGetValue(setting.Name, out int order) ? order : int.MaxValue).ToList();
                }

                if (group.Name.StartsWith("Setting Group"))
                {
                    group.SettingDatas = group.SettingDatas.OrderBy(setting => SettingGroupOrderList.TryGetValue(setting.Name, out int order) ? order : int.MaxValue).ToList();
                }
            }
        }

        /// <summary>
        /// Assigns ranks 1 to 8, from "Relay" to "Setting Groups", because the pre-increment starts
        /// at 1. A repeated name would make Dictionary.Add throw.
        /// </summary>
        private void AddIdentificationOrderList()
        {
            int orderNumber = 0;
            IdentificationOrderList.Add("Relay", ++orderNumber);
            IdentificationOrderList.Add("Analog Inputs", ++orderNumber);
            IdentificationOrderList.Add("External Inputs", ++orderNumber);
            IdentificationOrderList.Add("Output Contacts", ++orderNumber);
            IdentificationOrderList.Add("Control Commands", ++orderNumber);
            IdentificationOrderList.Add("Virtual Inputs", ++orderNumber);
            IdentificationOrderList.Add("Target Reset", ++orderNumber);
            IdentificationOrderList.Add("Setting Groups", ++orderNumber);
        }

        /// <summary>
        /// The wrapper names "Protection Functions", "ProLogic" and "Group Logic" get ranks 4 to 6.
        /// That places the appended wrappers after "Directional Element" and before "Output
        /// Matrix".
        /// </summary>
        private void AddSettingGroupOrderList()
        {
            int orderNumber = 0;
            SettingGroupOrderList.Add("Comments", ++orderNumber);
            SettingGroupOrderList.Add("Line Parameters", ++orderNumber);
            SettingGroupOrderList.Add("Directional Element", ++orderNumber);
            SettingGroupOrderList.Add("Protection Functions", ++orderNumber);
            SettingGroupOrderList.Add("ProLogic", ++orderNumber);
            SettingGroupOrderList.Add("Group Logic", ++orderNumber);
            SettingGroupOrderList.Add("Output Matrix", ++orderNumber);
            SettingGroupOrderList.Add("Setting Summary", ++orderNumber);
        }

        /// <summary>
        /// Ranks 22 protection function names from 1 ("87") to 22 ("68"). "50N/51N" and "50G/51G"
        /// are both listed, so either naming gets a rank.
        /// </summary>
        private void AddProtectionFunctionOrderList()
        {
            int orderNumber = 0;
            ProtectionFunctionsOrderList.Add("87", ++orderNumber);
            ProtectionFunctionsOrderList.Add("87N", ++orderNumber);
            ProtectionFunctionsOrderList.Add("49", ++orderNumber);
            ProtectionFunctionsOrderList.Add("TOEWS", ++orderNumber);
            ProtectionFunctionsOrderList.Add("24", ++orderNumber);
            ProtectionFunctionsOrderList.Add("59N", ++orderNumber);
            ProtectionFunctionsOrderList.Add("27", ++orderNumber);
            ProtectionFunctionsOrderList.Add("60", ++orderNumber);
            ProtectionFunctionsOrderList.Add("81", ++orderNumber);
            ProtectionFunctionsOrderList.Add("50BF", ++orderNumber);
            ProtectionFunctionsOrderList.Add("50/51", ++orderNumber);
            ProtectionFunctionsOrderList.Add("50N/51N", ++orderNumber);
            ProtectionFunctionsOrderList.Add("50G/51G", ++orderNumber);
            ProtectionFunctionsOrderList.Add("59", ++orderNumber);
            ProtectionFunctionsOrderList.Add("59G", ++orderNumber);
            ProtectionFunctionsOrderList.Add("67", ++orderNumber);
            ProtectionFunctionsOrderList.Add("67N", ++orderNumber);
            ProtectionFunctionsOrderList.Add("THD Alarm", ++orderNumber);
            ProtectionFunctionsOrderList.Add("Through Fault Monitor", ++orderNumber);
            ProtectionFunctionsOrderList.Add("21P", ++orderNumber);
            ProtectionFunctionsOrderList.Add("21N", ++orderNumber);
            ProtectionFunctionsOrderList.Add("68", ++orderNumber);
        }

        /// <summary>
        /// The keys are "PL 1" to "PL 24", with a space between prefix and number, and each rank
        /// equals its number.
        /// </summary>
        private void AddProLogicOrderList()
        {
            int orderNumber = 0;
            for (int i = 1; i <= 24; i++)
            {
                ProLogicOrderList.Add("PL " + i.ToString(), ++orderNumber);
            }
        }

        /// <summary>
        /// The keys are "GL 1" to "GL 16", with each rank equal to its number.
        /// </summary>
        private void AddGroupLogicOrderList()
        {
            int orderNumber = 0;
            for (int i = 1; i <= 16; i++)
            {
                GroupLogicOrderList.Add("GL " + i.ToString(), ++orderNumber);
            }
        }
    }
}
