/*
 * Compares two relay setting files and returns their differences, arranged for display.
 * FileCompare converts each .lps path into a DeviceData object, reading the converter's static
 * file type straight after each conversion. It then validates the schema and asks the compare
 * service for a DeviceDataDifference. When both files report a settings version below 407, it
 * rewrites 59-1 names in both inputs before the type-4000 comparison. The result is then reshaped:
 * protection, ProLogic and Group Logic settings in each Setting Group are moved into wrapper
 * settings, sections are sorted by the fixed order tables built in the constructor, and DNP point
 * lists are sorted by point number.
 */
using DravaDex.Interface;
using static DravaDex.Library.Device;
using DravaDex.Models;

namespace DravaDex.Service;

public class FileMatchService : IFileMatchService
{
    /// <summary>
    /// The constructor creates these collaborators, but the fields are public, so a caller can
    /// replace them before calling FileCompare.
    /// </summary>
    public ISettingFileConvertorService settingFileConvertor;
    public ISchemaValidatorService schemaValidator;
    public ICompareSchemaService compareSchema;
    /// <summary>
    /// Each order table maps a name to a 1-based display rank, and names missing from a table sort
    /// after every listed name. The constructor fills the tables once; filling one again would
    /// throw on its duplicate keys.
    /// </summary>
    public Dictionary<string, int> IdentificationOrderList = new Dictionary<string, int>();
    public Dictionary<string, int> SettingGroupOrderList = new Dictionary<string, int>();
    public Dictionary<string, int> ProtectionFunctionsOrderList = new Dictionary<string, int>();
    public Dictionary<string, int> ProLogicOrderList = new Dictionary<string, int>();
    public Dictionary<string, int> GroupLogicOrderList = new Dictionary<string, int>();

    public FileMatchService()
    {
        settingFileConvertor = new SettingFileConvertorService();
        schemaValidator = new SchemaValidatorService();
        compareSchema = new CompareSchemaService();
        // The tables must be filled before any FileCompare call, because the sorting steps read
        // them. With an empty table every name would rank int.MaxValue and the original order
        // would stay.
        AddProtectionFunctionOrderList();
        AddProLogicOrderList();
        AddGroupLogicOrderList();
        AddIdentificationOrderList();
        AddSettingGroupOrderList();
    }

    /// <summary>
    /// Returns an empty DeviceDataDifference when either path is null or empty, or when a converted
    /// file has an existing but empty group list. Otherwise it returns what the compare service
    /// gave, which may be null. Exceptions are written to the console and rethrown.
    /// </summary>
    public Models.DeviceDataDifference? FileCompare(string filePath1, string filePath2)
    {
        // This empty object is returned on every early exit, and also when neither comparison
        // block runs.
        DeviceDataDifference result = new DeviceDataDifference();
        if (string.IsNullOrEmpty(filePath1) || string.IsNullOrEmpty(filePath2))
        {
            return result;
        }

        try
        {
            // A path without .lps keeps an empty file type, and an empty type is not "4000", so
            // such files can only reach the first comparison block.
            var fileType1 = "";
            var fileType2 = "";
            DeviceData data1 = new DeviceData();
            DeviceData data2 = new DeviceData();

            //checking the file is of lps extension
            if (filePath1.Contains(".lps"))
            {
                // fileType is static on the converter, so it is read right after each conversion;
                // the next conversion would overwrite it.
                data1 = settingFileConvertor.ConvertIniToObject(filePath1);
                fileType1 = SettingFileConvertorService.fileType;
                // A null object or an empty group list triggers one more conversion. The file type
                // read above is kept. A null GroupDatas does not trigger the retry, because the
                // lifted comparison null <= 0 is false.
                if (data1 == null || data1.GroupDatas?.Count <= 0)
                {
                    data1 = settingFileConvertor.ConvertIniToObject(filePath1);
                }
            }
            if (filePath2.Contains(".lps"))
            {
                data2 = settingFileConvertor.ConvertIniToObject(filePath2);
                // The second file's type is read before anything else converts a file, for the
                // same reason as the first.
                fileType2 = SettingFileConvertorService.fileType;
                if (data2 == null || data2.GroupDatas?.Count <= 0)
                {
                    data2 = settingFileConvertor.ConvertIniToObject(filePath2);
                }
            }

            // Only a group list that exists and is empty ends the compare here. A null object or
            // null list makes Count() null, which is not equal to 0, so execution goes on and the
            // null checks below skip the comparisons.
            if (data1?.GroupDatas?.Count() == 0 || data2?.GroupDatas?.Count() == 0)
            {
                return result;
            }

            if (data1?.GroupDatas != null && data2?.GroupDatas != null)
            {
                // This block and the one after the version check have complementary type
                // conditions, so at most one comparison runs. This one runs when either file is
                // not of type 4000.
                if (fileType1 != "4000" || fileType2 != "4000")
                    {
                        // When validation returns false, the comparison is skipped and result
                        // stays the empty object.
                        if (schemaValidator.ValidateSchemaAsync())
                        {
                            result = compareSchema.Compare(data1, data2);
                            if(result != null)
                            {
                                // Regrouping must come before ReOrderSections, so that the new
                                // Protection Functions, ProLogic and Group Logic wrappers are
                                // placed by their ranks in SettingGroupOrderList.
                                ReGroupSettingGroupObjects(result);
                                ReOrderSections(result);
                            }
                        }
                    }
            }
            #region  To ignore the rename of 24, 27, 59, 59N, 60, 67, 67N, 81, 50G/51G for below version 406.0 version files
            List<GroupData> groupList;
            if (data1?.GroupDatas != null && data2?.GroupDatas != null)
            {
                groupList = data1.GroupDatas.Where(item => item.Name.StartsWith("Identification")).ToList();
                // 408 is the version assumed when no Identification group holds a Relay setting.
                var versionValueForProtocol = 408;
                foreach (var group in groupList)
                {
                    foreach (var identification in group.SettingDatas.Where(x => x.Name == "Relay"))
                    {
                        // If several Relay settings exist, the last one parsed wins. A
                        // SETTINGS_VERS value that is not an integer makes TryParse set the
                        // variable to 0, which counts as below 407.
                        int.TryParse(identification.ParamDatas.Where(item => item.Name == "SETTINGS_VERS").FirstOrDefault().Value, out versionValueForProtocol);
                    }
                }
                // The second file's version is read the same way into its own variable.
                groupList = data2.GroupDatas.Where(item => item.Name.StartsWith("Identification")).ToList();
                var versionValueForProtocol2 = 408;
                foreach (var group in groupList)
                {
                    foreach (var identification in group.SettingDatas.Where(x => x.Name == "Relay"))
                    {
                        int.TryParse(identification.ParamDatas.Where(item => item.Name == "SETTINGS_VERS").FirstOrDefault().Value, out versionValueForProtocol2);
                    }
                }

                // Both files must be below 407; if only one is, neither is renamed. The renames
                // change data1 and data2 in place after the first comparison block has already
                // run, so they reach only the type-4000 comparison below.
                if (versionValueForProtocol < 407 && versionValueForProtocol2 < 407)
                {
                    NameChangefor406lowerfiles(data1, data2);
                    RenamePrologic(data1);
                    RenamePrologic(data2);
                }               
            }
            #endregion

            // Runs only when both files are of type 4000, and therefore sees any version-based
            // renaming done above.
            if (data1?.GroupDatas != null && data2?.GroupDatas != null && fileType1 == "4000" && fileType2 == "4000")
            {
                if (schemaValidator.ValidateSchemaAsync())
                {
                    result = compareSchema.Compare(data1, data2);
                    if (result != null)
                    {
                        ReGroupSettingGroupObjects(result);
                        ReOrderSections(result);
                    }
                }
            }
            // DNP ordering runs on the result of whichever comparison ran, or on the empty result
            // when none did.
            if (result != null)
                DNPDataOrder(result);
        }
        catch (Exception ex)
        {
            Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            // A bare throw keeps the original stack trace for the caller.
            throw;
        }
        return result;
    }

    /// <summary>
    /// Rebuilds the parameter list of the first setting in the DNP Point Map group and in the Class
    /// Data group as three blocks: Binary Inputs, then Binary Outputs, then Analog Inputs. Each
    /// block is sorted numerically by the text after the first colon, so Binary Inputs:10 follows
    /// Binary Inputs:2, unlike a string sort. Parameters whose names contain none of the three
    /// labels are left out of the rebuilt list.
    /// </summary>
    private void DNPDataOrder(DeviceDataDifference result)
    {
        // A missing group or an empty setting list gives null through the null-conditional chain,
        // and the block is skipped.
        var dnpMapData = result.GroupDatas.Where(x => x.Name == "DNP Point Map")?.FirstOrDefault()?.SettingDatas?.FirstOrDefault();
        if (dnpMapData != null)
        {
            // A matching name with no colon, or with a non-integer after it, makes the index or
            // int.Parse throw.
            var binaryInput = dnpMapData.ParamDatas.Where(i => i.Name.Contains("Binary Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
            var binaryOutput = dnpMapData.ParamDatas.Where(i => i.Name.Contains("Binary Outputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
            var analogInput = dnpMapData.ParamDatas.Where(i => i.Name.Contains("Analog Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();

            // The Binary Inputs list becomes the new ParamDatas and the other two blocks are
            // appended to it, so the order of these three statements fixes the block order.
            dnpMapData.ParamDatas = binaryInput;
            dnpMapData.ParamDatas.AddRange(binaryOutput);
            dnpMapData.ParamDatas.AddRange(analogInput);
        }

        // Class Data gets the same three-block ordering as the DNP Point Map.
        var classData = result.GroupDatas.Where(x => x.Name == "Class Data")?.FirstOrDefault()?.SettingDatas?.FirstOrDefault();
        if (classData != null)
        {
            var binaryInput = classData.ParamDatas.Where(i => i.Name.Contains("Binary Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
            var binaryOutput = classData.ParamDatas.Where(i => i.Name.Contains("Binary Outputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
            var analogInput = classData.ParamDatas.Where(i => i.Name.Contains("Analog Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();

            classData.ParamDatas = binaryInput;
            classData.ParamDatas.AddRange(binaryOutput);
            classData.ParamDatas.AddRange(analogInput);
        }
    }

    /// <summary>
    /// In every setting whose name starts with PL, inside each Setting Group, replaces 59-1 with 59
    /// in parameter values that contain 59. A value of "59-1 AND 27" becomes "59 AND 27". A value
    /// holding 59 but not 59-1 is left as it was by Replace.
    /// </summary>
    private void RenamePrologic(DeviceData data)
    {
        try
        {
            // Each entry only selects which values are rewritten; the replacement text is fixed as
            // 59-1 to 59, whatever the entry is.
            List<string> ProlViList = new List<string>() { "59" };
            var settingGroupsList = data.GroupDatas.Where(SG => SG.Name.StartsWith("Setting Group")).ToList();
            foreach (var group in settingGroupsList)
            {
                var settingList = group.SettingDatas.Where(x => x.Name.StartsWith("PL")).ToList();
                foreach (var setting in settingList)
                {
                    foreach (var PrologicV1Item in ProlViList)
                    {
                        // This FirstOrDefault probe only decides whether the full list below is
                        // built.
                        var parameterList = setting.ParamDatas.Where(z => z.Value.Contains(PrologicV1Item)).FirstOrDefault();
                        if (parameterList != null)
                        {
                            var paramsList = setting.ParamDatas.Where(z => z.Value.Contains(PrologicV1Item)).ToList();
                            foreach (var param in paramsList)
                            {
                                var replaceValue = param.Value;
                                replaceValue = replaceValue.Replace("59-1", "59");
                                param.Value = replaceValue;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            // Logs the exception details to the console before rethrowing it.
            throw ex;
        }
    }

    /// <summary>
    /// Applies the same caption rename to both inputs. Inside each Setting Group, every parameter
    /// caption of the setting named 59, and every Output Matrix caption starting with 59-1, has
    /// 59-1 replaced by 59.
    /// </summary>
    private void NameChangefor406lowerfiles(DeviceData data1, DeviceData data2)
    {
        try
        {
            List<GroupData> groupList;
            {
                groupList = data1.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList();
                foreach (var group in groupList)
                {
                    foreach (var setting3 in group.SettingDatas.Where(x => x.Name == "59"))
                    {
                        foreach (var param3 in setting3.ParamDatas)
                        {
                            param3.Caption = param3.Caption.Replace("59-1", "59");
                        }
                    }
                    var oMSetting1 = group.SettingDatas.Where(x => x.Name == "Output Matrix").FirstOrDefault();
                    if (oMSetting1 != null)
                    {
                        // Only Output Matrix captions that begin with 59-1 are changed. In the 59
                        // setting above, a 59-1 anywhere in a caption is replaced.
                        foreach (var param in oMSetting1?.ParamDatas.Where(x => x.Caption.StartsWith("59-1")))
                        {
                            param.Caption = param.Caption.Replace("59-1", "59");
                        }
                    }
                }
                // data2 goes through the same steps as data1.
                groupList = data2.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList();
                foreach (var group in groupList)
                {
                    foreach (var setting3 in group.SettingDatas.Where(x => x.Name == "59"))
                    {
                        foreach (var param3 in setting3.ParamDatas)
                        {
                            param3.Caption = param3.Caption.Replace("59-1", "59");
                        }
                    }
                    var oMSetting2 = group.SettingDatas.Where(x => x.Name == "Output Matrix").FirstOrDefault();
                    if (oMSetting2 != null)
                    {
                        foreach (var param in oMSetting2?.ParamDatas.Where(x => x.Caption.StartsWith("59-1")))
                        {
                            param.Caption = param.Caption.Replace("59-1", "59");
                        }
                    }
                }
            }

        }
        catch (Exception ex)
        {
            Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            // Logs the exception details to the console before rethrowing it.
            throw ex;
        }
    }

    /// <summary>
    /// Renames captions and names in both inputs. In each Setting Group it drops " V1" from
    /// captions of settings 24, 27, 59, 59N, 60 and 81, drops " HV" from 67 and 67N, and turns the
    /// 50G/51G setting and its captions into N forms. The Output Matrix gets matching caption
    /// changes. HV is removed from matching parameter names in the first System Parameter group.
    /// data1 and data2 are handled by two copies of the same steps.
    /// </summary>
    private void NameChangeFor4000Files(DeviceData data1, DeviceData data2)
    {
        List<GroupData> groupList;
        #region -> Rename -> 24, 27, 59, 59N, 60, 81.
        {
            groupList = data1.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList();
            foreach (var group in groupList)
            {
                foreach (var setting in group.SettingDatas.Where(x => x.Name == "24" || x.Name == "27" || x.Name == "59" || x.Name == "59N" || x.Name == "60" || x.Name == "81"))
                {
                    foreach (var param in setting.ParamDatas)
                    {
                        // Replace removes every occurrence, so "Pickup V1" becomes "Pickup".
                        param.Caption = param.Caption.Replace(" V1", "");
                    }
                }
                foreach (var setting1 in group.SettingDatas.Where(x => x.Name == "67" || x.Name == "67N"))
                {
                    foreach (var param1 in setting1.ParamDatas)
                    {
                        param1.Caption = param1.Caption.Replace(" HV", "");
                    }
                }
                var setting2 = group.SettingDatas.Where(x => x.Name == "50G/51G").FirstOrDefault();
                if (setting2 != null)
                {
                    // The filter above guarantees the name is 50G/51G, so the Contains check is
                    // true and Replace turns every uppercase G into N, giving 50N/51N.
                    setting2.Name = (setting2?.Name.Contains("G") == true) ? (setting2 != null ? setting2.Name.Replace("G", "N") : null) : (setting2 != null ? setting2.Name : null);
                    foreach (var param2 in setting2?.ParamDatas)
                    {
                        // Captions get the same swap of every uppercase G to N, not only the G in
                        // the function number.
                        param2.Caption = param2.Caption.Contains("G") ? param2.Caption.Replace("G", "N") : param2.Caption;
                    }
                }
                var oMSetting1 = group.SettingDatas.Where(x => x.Name == "Output Matrix").FirstOrDefault();
                if (oMSetting1 != null)
                {
                    // Output Matrix captions are matched by prefix, so 59 also covers 59N and 67
                    // also covers 67N.
                    foreach (var param in oMSetting1?.ParamDatas.Where(x => x.Caption.StartsWith("24") || x.Caption.StartsWith("27") || x.Caption.StartsWith("59") || x.Caption.StartsWith("60") || x.Caption.StartsWith("81")))
                    {
                        param.Caption = param.Caption.Replace(" V1", "");
                    }
                    foreach (var param in oMSetting1?.ParamDatas.Where(x => x.Caption.StartsWith("67") || x.Caption.StartsWith("67N")))
                    {
                        param.Caption = param.Caption.Replace(" HV", "");
                    }
                    foreach (var param in oMSetting1?.ParamDatas.Where(x => x.Caption.StartsWith("50G") || x.Caption.StartsWith("51G")))
                    {
                        param.Caption = param.Caption.Replace("G", "N");
                    }
                }
            }
            #endregion

            #region -> System Parameter -> HV Voltage Input Connection to Voltage Input Connection
            //SystemParameters Name Rename -> HV Voltage Input Connection to Voltage Input Connection
            var systemParamList = data1.GroupDatas.Where(item => item.Name.StartsWith("System Parameter")).ToList();
            // Indexing [0] needs at least one group whose name starts with System Parameter, and
            // only that first group is changed.
            foreach (var setting in systemParamList[0].SettingDatas)
            {
                foreach (var param in setting.ParamDatas)
                {
                    if (param.Name.Contains("HV Voltage Input Connection"))
                    {
                        // Only the letters HV are removed, so "HV Voltage Input Connection"
                        // becomes " Voltage Input Connection" with its leading space kept.
                        param.Name = param.Name.Replace("HV", "");
                    }
                }
            }
            #endregion
        }
        #region  -> Rename -> 24, 27, 59, 59N, 60, 81.
        {
            // data2 gets the same renames as data1, including the System Parameter step below.
            groupList = data2.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList();
            foreach (var group in groupList)
            {
                foreach (var setting in group?.SettingDatas.Where(x => x.Name == "24" || x.Name == "27" || x.Name == "59" || x.Name == "59N" || x.Name == "60" || x.Name == "81"))
                {
                    foreach (var param in setting.ParamDatas)
                    {
                        param.Caption = param.Caption.Replace(" V1", "");
                    }
                }
                foreach (var setting1 in group.SettingDatas.Where(x => x.Name == "67" || x.Name == "67N"))
                {
                    foreach (var param1 in setting1.ParamDatas)
                    {
                        param1.Caption = param1.Caption.Replace(" HV", "");
                    }
                }
                var setting2 = group.SettingDatas.Where(x => x.Name == "50G/51G").FirstOrDefault();
                if (setting2 != null)
                {
                    setting2.Name = setting2.Name.Contains("G") ? setting2.Name.Replace("G", "N") : setting2.Name;
                    foreach (var param2 in setting2?.ParamDatas)
                    {
                        param2.Caption = param2.Caption.Contains("G") ? param2.Caption.Replace("G", "N") : param2.Caption;
                    }
                }
                var oMSetting2 = group.SettingDatas.Where(x => x.Name == "Output Matrix").FirstOrDefault();
                if (oMSetting2 != null)
                {
                    foreach (var param in oMSetting2?.ParamDatas.Where(x => x.Caption.StartsWith("24") || x.Caption.StartsWith("27") || x.Caption.StartsWith("59") || x.Caption.StartsWith("60") || x.Caption.StartsWith("81")))
                    {
                        param.Caption = param.Caption.Replace(" V1", "");
                    }
                    foreach (var param in oMSetting2?.ParamDatas.Where(x => x.Caption.StartsWith("67") || x.Caption.StartsWith("67N")))
                    {
                        param.Caption = param.Caption.Replace(" HV", "");
                    }
                    foreach (var param in oMSetting2?.ParamDatas.Where(x => x.Caption.StartsWith("50G") || x.Caption.StartsWith("51G")))
                    {
                        param.Caption = param.Caption.Replace("G", "N");
                    }
                }
            }
            #endregion

            #region -> System Parameter -> HV Voltage Input Connection to Voltage Input Connection
            //SystemParameters Name Rename -> HV Voltage Input Connection to Voltage Input Connection
            var systemParamList1 = data2.GroupDatas.Where(item => item.Name.StartsWith("System Parameter")).ToList();
            // As for data1, only the first System Parameter group of data2 is changed, and at
            // least one must exist.
            foreach (var setting in systemParamList1[0].SettingDatas)
            {
                foreach (var param in setting.ParamDatas)
                {
                    if (param.Name.Contains("HV Voltage Input Connection"))
                    {
                        param.Name = param.Name.Replace("HV", "");
                    }
                }
            }
            #endregion
        }
    }

    /// <summary>
    /// Moves protection, ProLogic and Group Logic settings out of each Setting Group into one
    /// wrapper per kind, keyed by the group's name. It then appends the wrappers back to their
    /// groups and sorts their contents. For each group, protection runs first and removes what it
    /// matches, then ProLogic, then Group Logic, so a name found in more than one static list ends
    /// up only in the first wrapper that takes it.
    /// </summary>
    private void ReGroupSettingGroupObjects(DeviceDataDifference result)
    {
        //To create new settings which are of type SettingInfoDataDifference for easy grouping under operation type of compared files
        var nestedLists = result.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList();
        // The Setting Groups setting of the Identification group supplies, by position, the label
        // for each setting group number that Group Logic values refer to.
        var paramDatas = result.GroupDatas.Where(group => group.Name.StartsWith("Identification"))
                                    .SelectMany(group => group.SettingDatas)
                                    .Where(data => data.Name == "Setting Groups")
                                    .FirstOrDefault();
        // Dictionary.Add in the Fill methods throws if two Setting Group groups share a name.
        var protectionFunctionCollection = new Dictionary<string, SettingInfoDataDifference>();
        var proLogicCollection = new Dictionary<string, SettingInfoDataDifference>();
        var groupLogicCollection = new Dictionary<string, SettingInfoDataDifference>();

        foreach (var nestedList in nestedLists)
        {
            FillProtectionFunctionCollection(nestedList, protectionFunctionCollection);
            FillProLogicCollection(nestedList, proLogicCollection);
            // When the Identification "Setting Groups" setting is missing, a null list is passed
            // and Group Logic names are left unlabelled.
            FillGroupLogicCollection(nestedList, groupLogicCollection, paramDatas?.ParamDatas);
        }
        // An empty collection means no Setting Group had matching settings, so no wrapper of that
        // kind is added.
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
    /// Appends each ProLogic wrapper to the end of the group with the same name; ReOrderSections
    /// later moves it to its rank. Inside the wrapper, settings are sorted by ProLogicOrderList, so
    /// PL 10 follows PL 9 rather than PL 1. Names missing from the table go last and keep their
    /// relative order, because OrderBy is stable.
    /// </summary>
    private void AddAndOrderProLogicIntoSettingGroups(DeviceDataDifference result, Dictionary<string, SettingInfoDataDifference> proLogicCollection)
    {
        result.GroupDatas.ForEach(groupData =>
        {
            if (proLogicCollection.TryGetValue(groupData.Name, out var proLogicSetting))
            {
                groupData.SettingDatas.Add(proLogicSetting);
            }
        });
        foreach (var stringListItem in proLogicCollection.Values)
        {
            if (stringListItem.Name.StartsWith("ProLogic"))
            {
                //Order the items with the preferred order
                stringListItem.SettingInfoDatas = stringListItem.SettingInfoDatas.OrderBy(setting =>
                    ProLogicOrderList.TryGetValue(setting.Name, out var protectionOrder) ? protectionOrder : int.MaxValue).ToList();
            }
        }
    }

    /// <summary>
    /// Same as the ProLogic step, for Group Logic wrappers ordered by GroupLogicOrderList, so GL 2
    /// precedes GL 10.
    /// </summary>
    private void AddAndOrderGroupLogicIntoSettingGroups(DeviceDataDifference result, Dictionary<string, SettingInfoDataDifference> groupLogicCollection)
    {
        result.GroupDatas.ForEach(groupData =>
        {
            if (groupLogicCollection.TryGetValue(groupData.Name, out var groupLogicSetting))
            {
                groupData.SettingDatas.Add(groupLogicSetting);
            }
        });
        foreach (var stringListItem in groupLogicCollection.Values)
        {
            if (stringListItem.Name.StartsWith("Group Logic"))
            {
                //Order the items with the preferred order
                stringListItem.SettingInfoDatas = stringListItem.SettingInfoDatas.OrderBy(setting =>
                    GroupLogicOrderList.TryGetValue(setting.Name, out var protectionOrder) ? protectionOrder : int.MaxValue).ToList();
            }
        }
    }

    /// <summary>
    /// Same as the ProLogic step, for Protection Functions wrappers ordered by
    /// ProtectionFunctionsOrderList. For example 21P (rank 1) comes before 68 (rank 3), and an
    /// unlisted function goes last.
    /// </summary>
    private void AddAndOrderProtectionFunctionIntoSettingGroups(DeviceDataDifference result, Dictionary<string, SettingInfoDataDifference> protectionFunctionCollection)
    {
        result.GroupDatas.ForEach(groupData =>
        {
            if (protectionFunctionCollection.TryGetValue(groupData.Name, out var protectionSetting))
            {
                groupData.SettingDatas.Add(protectionSetting);
            }
        });
        foreach (var stringListItem in protectionFunctionCollection.Values)
        {
            if (stringListItem.Name.StartsWith("Protection Functions"))
            {
                //Order the items with the preferred order
                stringListItem.SettingInfoDatas = stringListItem.SettingInfoDatas.OrderBy(setting =>
                    ProtectionFunctionsOrderList.TryGetValue(setting.Name, out var protectionOrder) ? protectionOrder : int.MaxValue).ToList();
            }
        }
    }

    /// <summary>
    /// Collects the group's settings whose names are in ProLogicAlterNameList, stores them as a
    /// ProLogic wrapper under the group's name, and removes them from the group. The filter and
    /// RemoveAll use the same test, so exactly the collected settings are removed.
    /// </summary>
    private void FillProLogicCollection(GroupDataDifference nestedList, Dictionary<string, SettingInfoDataDifference> proLogicCollection)
    {
        List<SettingDataDifference> filteredProLogic = nestedList.SettingDatas.Where(settingData => ProLogicAlterNameList.Contains(settingData.Name)).ToList();
        if (filteredProLogic?.Count > 0)
        {
            proLogicCollection.Add(nestedList.Name, new SettingInfoDataDifference
            {
                Name = "ProLogic",
                SettingInfoDatas = filteredProLogic
            });
            nestedList.SettingDatas.RemoveAll(settingData => ProLogicAlterNameList.Contains(settingData.Name));
        }
    }

    /// <summary>
    /// Works like the ProLogic version. The difference is that, when the Identification list exists
    /// and is not empty, the collected settings' Setting Group to Activate values are labelled
    /// first. These are the same objects later placed in the wrapper, so the labels appear in the
    /// result.
    /// </summary>
    private void FillGroupLogicCollection(GroupDataDifference nestedList, Dictionary<string, SettingInfoDataDifference> groupLogicCollection, List<ParamDataDifference> paramDatas)
    {
        List<SettingDataDifference> filteredGroupLogic = nestedList.SettingDatas.Where(settingData => GroupLogicAlterNameList.Contains(settingData.Name)).ToList();
        if (paramDatas != null && paramDatas.Count() > 0)
        {
            ModifyGroupLogicNamesAsPerSettingGroupNames(paramDatas, filteredGroupLogic);
        }

        if (filteredGroupLogic?.Count > 0)
        {
            groupLogicCollection.Add(nestedList.Name, new SettingInfoDataDifference
            {
                Name = "Group Logic",
                SettingInfoDatas = filteredGroupLogic
            });
            nestedList.SettingDatas.RemoveAll(settingData => GroupLogicAlterNameList.Contains(settingData.Name));
        }
    }

    /// <summary>
    /// For each Group Logic setting, appends to its Setting Group to Activate values the label of
    /// the group they point to, taken by position from paramDatas. The second space-separated token
    /// is a 1-based index: "Group 3" gives 3, so paramDatas[2] supplies the label, and if its
    /// Value1 is "Winter", Value1 becomes "Group 3[Winter]". Value1 and Value2 each use the label
    /// from their own side. None, or a value with no space, is left unchanged.
    /// </summary>
    private void ModifyGroupLogicNamesAsPerSettingGroupNames(List<ParamDataDifference> paramDatas, List<SettingDataDifference> filteredGroupLogic)
    {
        foreach (var stringListItem in filteredGroupLogic)
        {
            // First throws if a Group Logic setting has no Setting Group to Activate parameter.
            var groupToActivate = stringListItem.ParamDatas.Where(x => x.Name == "Setting Group to Activate").First();
            var groupToActivateV1 = groupToActivate.Value1;
            var groupToActivateV2 = groupToActivate.Value2;
            var SettingNameParts1 = groupToActivateV1.Split(' ');
            var SettingNameParts2 = groupToActivateV2.Split(' ');
            // The second token must be an integer between 1 and paramDatas.Count; otherwise
            // int.Parse or the list index throws.
            if (groupToActivateV1 != "None" && SettingNameParts1.Count() > 1)
            {
                // Parse the number after "Setting Group"
                int settingGroupNumber = int.Parse(SettingNameParts1[1].Trim());

                //Order within the setting group names as per the actual objects
                var newGroupName = paramDatas[settingGroupNumber - 1];
                groupToActivate.Value1 = groupToActivate.Value1 + "[" + newGroupName.Value1 + "]";
            }
            // Value2 is handled like Value1, but its label comes from the Value2 of the same
            // paramDatas entry.
            if (groupToActivateV2 != "None" && SettingNameParts2.Count() > 1)
            {
                int settingGroupNumber2 = int.Parse(SettingNameParts2[1].Trim());
                var newGroupName = paramDatas[settingGroupNumber2 - 1];
                groupToActivate.Value2 = groupToActivate.Value2 + "[" + newGroupName.Value2 + "]";
            }
        }
    }

    /// <summary>
    /// Same pattern with protectionFunctionList and a Protection Functions wrapper. It runs first
    /// for each group, so the settings it takes are gone before the ProLogic and Group Logic
    /// filters look.
    /// </summary>
    private void FillProtectionFunctionCollection(GroupDataDifference nestedList, Dictionary<string, SettingInfoDataDifference> protectionFunctionCollection)
    {
        List<SettingDataDifference> filteredProtection = nestedList.SettingDatas.Where(settingData => protectionFunctionList.Contains(settingData.Name)).ToList();
        if (filteredProtection?.Count > 0)
        {
            protectionFunctionCollection.Add(nestedList.Name, new SettingInfoDataDifference
            {
                Name = "Protection Functions",
                SettingInfoDatas = filteredProtection
            });
            nestedList.SettingDatas.RemoveAll(settingData => protectionFunctionList.Contains(settingData.Name));
        }
    }

    /// <summary>
    /// Sorts the settings of the group named exactly Identification, and of every group whose name
    /// starts with Setting Group, by their order tables. Unknown names go last in their original
    /// order, and other groups are left alone. A result with zero or one group is returned
    /// unchanged, even when that single group is Identification.
    /// </summary>
    private void ReOrderSections(DeviceDataDifference result)
    {
        if (result.GroupDatas.Count <= 1)
        {
            return;
        }
        else
        {
            foreach (var stringList in result.GroupDatas)
            {
                if (stringList.Name == "Identification")
                {
                    stringList.SettingDatas = stringList.SettingDatas.OrderBy(setting =>
                        IdentificationOrderList.TryGetValue(setting.Name, out var identificationOrder) ? identificationOrder : int.MaxValue).ToList();
                }
                else if (stringList.Name.StartsWith("Setting Group"))
                {
                    stringList.SettingDatas = stringList.SettingDatas.OrderBy(setting =>
                        SettingGroupOrderList.TryGetValue(setting.Name, out var settingOrder) ? settingOrder : int.MaxValue).ToList();
                }
            }
        }
    }

    /// <summary>
    /// orderNumber is pre-incremented, so ranks start at 1: Relay is 1 and Setting Groups is 8.
    /// </summary>
    private void AddIdentificationOrderList()
    {
        int orderNumber = 0;
        this.IdentificationOrderList.Add("Relay", ++orderNumber);
        this.IdentificationOrderList.Add("Analog Inputs", ++orderNumber);
        this.IdentificationOrderList.Add("External Inputs", ++orderNumber);
        this.IdentificationOrderList.Add("Output Contacts", ++orderNumber);
        this.IdentificationOrderList.Add("Control Commands", ++orderNumber);
        this.IdentificationOrderList.Add("Virtual Inputs", ++orderNumber);
        this.IdentificationOrderList.Add("Target Reset", ++orderNumber);
        this.IdentificationOrderList.Add("Setting Groups", ++orderNumber);
    }

    /// <summary>
    /// Protection Functions, ProLogic and Group Logic are the names of the wrappers built in
    /// ReGroupSettingGroupObjects, ranked 6, 8 and 9 among the 11 entries.
    /// </summary>
    private void AddSettingGroupOrderList()
    {
        int orderNumber = 0;
        this.SettingGroupOrderList.Add("Comments", ++orderNumber);
        this.SettingGroupOrderList.Add("Line Parameters", ++orderNumber);
        this.SettingGroupOrderList.Add("Scheme Selector", ++orderNumber);
        this.SettingGroupOrderList.Add("Breaker Status", ++orderNumber);
        this.SettingGroupOrderList.Add("Directional Element", ++orderNumber);
        this.SettingGroupOrderList.Add("Protection Functions", ++orderNumber);
        this.SettingGroupOrderList.Add("Z Circle Trigger", ++orderNumber);
        this.SettingGroupOrderList.Add("ProLogic", ++orderNumber);
        this.SettingGroupOrderList.Add("Group Logic", ++orderNumber);
        this.SettingGroupOrderList.Add("Output Matrix", ++orderNumber);
        this.SettingGroupOrderList.Add("Setting Summary", ++orderNumber);
    }

    /// <summary>
    /// Holds 32 entries, from 21P at rank 1 to Through Fault Monitor at rank 32; adding a name
    /// twice would throw on Add.
    /// </summary>
    private void AddProtectionFunctionOrderList()
    {
        int orderNumber = 0;
        this.ProtectionFunctionsOrderList.Add("21P", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("21N", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("68", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("SOTF", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("Weak Infeed", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("Sync Check", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("79", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("59", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("59N", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("27", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("60", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("60CTS", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("81", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("50LS", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("50BF", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("50/51/67", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("50N/51N/67", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("50G/51G/67", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("46-50/46-51/67", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("46BC", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("87", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("87N", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("49", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("TOEWS", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("24", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("50N/51N", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("50G/51G", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("59G", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("67", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("67N", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("THD Alarm", ++orderNumber);
        this.ProtectionFunctionsOrderList.Add("Through Fault Monitor", ++orderNumber);
    }

    /// <summary>
    /// Keys PL 1 to PL 24 get ranks 1 to 24, so each rank equals the number after PL and sorting by
    /// rank is numeric.
    /// </summary>
    private void AddProLogicOrderList()
    {
        int orderNumber = 0;
        for (int i = 1; i <= 24; i++)
        {
            this.ProLogicOrderList.Add("PL " + i.ToString(), ++orderNumber);
        }
    }

    /// <summary>
    /// Keys GL 1 to GL 16 get ranks 1 to 16, so each rank equals the number after GL.
    /// </summary>
    private void AddGroupLogicOrderList()
    {
        int orderNumber = 0;
        for (int i = 1; i <= 16; i++)
        {
            this.GroupLogicOrderList.Add("GL " + i.ToString(), ++orderNumber);
        }
    }
}
