/*
 * Compares two setting files and returns their differences reshaped for display. FileCompare
 * converts each ".sps" path into DeviceData, runs the schema check and hands both objects to the
 * compare service; the resulting DeviceDataDifference is then edited in place.
 * ReGroupSettingGroupObjects lifts protection, ProLogic and group-logic settings out of each
 * "Setting Group" into one bundle per kind. ReOrderSections then sorts the Identification and
 * setting-group sections, and DNPDataOrder sorts the point-map and class-data entries. Sorting
 * uses the name-to-rank tables that the constructor fills once per instance, and names missing
 * from a table sort last.
 */
using QuadeVo.Interface;
using static QuadeVo.Library.Device;
using QuadeVo.Models;

namespace QuadeVo.Service;

public class FileMatchService : IFileMatchService
{
    public ISettingFileConvertorService settingFileConvertor;
    public ISchemaValidatorService schemaValidator;
    public ICompareSchemaService compareSchema;
    /// <summary>
    /// Each table maps a display name to a 1-based rank. Sorting looks names up here and gives any
    /// unlisted name int.MaxValue, so unlisted entries follow listed ones; because OrderBy is
    /// stable, they keep their existing relative order.
    /// </summary>
    public Dictionary<string, int> IdentificationOrderList = new Dictionary<string, int>();
    public Dictionary<string, int> SettingGroupOrderList = new Dictionary<string, int>();
    public Dictionary<string, int> ProtectionFunctionsOrderList = new Dictionary<string, int>();
    public Dictionary<string, int> ProLogicOrderList = new Dictionary<string, int>();
    public Dictionary<string, int> GroupLogicOrderList = new Dictionary<string, int>();

    /// <summary>
    /// Every rank table is filled here with Dictionary.Add, which throws on a repeated key, so
    /// every name within one table must be distinct.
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
    /// Returns an empty DeviceDataDifference, not null, when either path is null or empty or when
    /// either converted file has no groups. Any exception is written to the console and then
    /// rethrown to the caller.
    /// </summary>
    public Models.DeviceDataDifference? FileCompare(string filePath1, string filePath2)
    {
        DeviceDataDifference result = new DeviceDataDifference();
        if (string.IsNullOrEmpty(filePath1) || string.IsNullOrEmpty(filePath2))
        {
            return result;
        }

        try
        {
            var fileType1 = "";
            var fileType2 = "";
            DeviceData data1 = new DeviceData();
            DeviceData data2 = new DeviceData();

            //checking the file is of sps extension
            if (filePath1.Contains(".sps"))
            {
                data1 = settingFileConvertor.ConvertIniToObject(filePath1);
                // fileType is a static value on the convertor class, so it is read right after
                // each conversion, before the second file's conversion runs.
                fileType1 = SettingFileConvertorService.fileType;
                if (data1 == null || data1.GroupDatas?.Count <= 0)
                {
                    settingFileConvertor.ConvertIniToObject(filePath1);
                }
            }
            if (filePath2.Contains(".sps"))
            {
                data2 = settingFileConvertor.ConvertIniToObject(filePath2);
                fileType2 = SettingFileConvertorService.fileType;
                if (data2 == null || data2.GroupDatas?.Count <= 0)
                {
                    settingFileConvertor.ConvertIniToObject(filePath2);
                }
            }

            // A file whose conversion yields zero groups ends the comparison here with the empty
            // result.
            if (data1?.GroupDatas?.Count() == 0 || data2?.GroupDatas?.Count() == 0)
            {
                return result;
            }

            if (data1.GroupDatas != null && data2.GroupDatas != null)
            {
                if (schemaValidator.ValidateSchemaAsync())
                {
                    // Differences are produced only when the schema check passes; otherwise result
                    // stays the empty object and only DNPDataOrder runs on it.
                    result = compareSchema.Compare(data1, data2);
                    if (result != null)
                    {
                        // Regrouping has to run before ReOrderSections. It appends "Protection
                        // Functions", "ProLogic" and "Group Logic" bundles to each setting group,
                        // and those names carry ranks 6, 8 and 9 in SettingGroupOrderList. The
                        // later sort therefore puts each bundle in its place among the remaining
                        // settings.
                        ReGroupSettingGroupObjects(result);
                    }
                    ReOrderSections(result);
                }
            }
            DNPDataOrder(result);
        }
        catch (Exception ex)
        {
            Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            throw;
        }
        return result;
    }

    /// <summary>
    /// Sorts the first setting of the "DNP Point Map" group and of the "Class Data" group in the
    /// same way. A group that is missing or has no settings is left alone.
    /// </summary>
    private void DNPDataOrder(DeviceDataDifference result)
    {
        var dnpMapData = result.GroupDatas.Where(x => x.Name == "DNP Point Map")?.FirstOrDefault()?.SettingDatas?.FirstOrDefault();
        if (dnpMapData != null)
        {
            // Each entry name must hold a colon followed by an integer, and that integer, not the
            // text, sets the order: "Binary Inputs:2" comes before "Binary Inputs:10". A name
            // without a colon or without a numeric part after it makes the index or int.Parse
            // throw.
            var binaryInput = dnpMapData.ParamDatas.Where(i => i.Name.Contains("Binary Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
            var binaryOutput = dnpMapData.ParamDatas.Where(i => i.Name.Contains("Binary Outputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();
            var analogInput = dnpMapData.ParamDatas.Where(i => i.Name.Contains("Analog Inputs")).OrderBy(item => int.Parse(item.Name.Split(':')[1])).ToList();

            // The list is rebuilt as binary inputs, then binary outputs, then analog inputs. An
            // entry whose name contains none of these labels is not carried into the rebuilt list.
            dnpMapData.ParamDatas = binaryInput;
            dnpMapData.ParamDatas.AddRange(binaryOutput);
            dnpMapData.ParamDatas.AddRange(analogInput);
        }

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
    /// For each group whose name starts with "Setting Group", the three Fill methods move matching
    /// settings out into bundles keyed by that group's name. The Identification group's "Setting
    /// Groups" setting supplies the list used to label group-logic targets. The dictionaries are
    /// filled with Add, so two setting groups with the same name would throw.
    /// </summary>
    private void ReGroupSettingGroupObjects(DeviceDataDifference result)
    {
        //To create new settings which are of type SettingInfoDataDifference for easy grouping under operation type of compared files
        var nestedLists = result.GroupDatas.Where(item => item.Name.StartsWith("Setting Group")).ToList();
        var paramDatas = result.GroupDatas.Where(group => group.Name.StartsWith("Identification"))
                                    .SelectMany(group => group.SettingDatas)
                                    .Where(data => data.Name == "Setting Groups")
                                    .FirstOrDefault();
        var protectionFunctionCollection = new Dictionary<string, SettingInfoDataDifference>();
        var proLogicCollection = new Dictionary<string, SettingInfoDataDifference>();
        var groupLogicCollection = new Dictionary<string, SettingInfoDataDifference>();

        foreach (var nestedList in nestedLists)
        {
            FillProtectionFunctionCollection(nestedList, protectionFunctionCollection);
            FillProLogicCollection(nestedList, proLogicCollection);
            FillGroupLogicCollection(nestedList, groupLogicCollection, paramDatas.ParamDatas);
        }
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
    /// Walks every group in the result and appends the bundle whose key equals the group's name, so
    /// each bundle goes back to the setting group it was taken from. The settings inside each
    /// bundle are then sorted by ProLogicOrderList, from "PL 1" through "PL 24".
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
            // Every bundle built by FillProLogicCollection is named "ProLogic", so this check
            // passes for each of them.
            if (stringListItem.Name.StartsWith("ProLogic"))
            {
                //Order the items with the preferred order
                stringListItem.SettingInfoDatas = stringListItem.SettingInfoDatas.OrderBy(setting =>
                    ProLogicOrderList.TryGetValue(setting.Name, out var protectionOrder) ? protectionOrder : int.MaxValue).ToList();
            }
        }
    }

    /// <summary>
    /// Works like the ProLogic version, but ranks the bundle's settings by GroupLogicOrderList,
    /// from "GL 1" through "GL 16".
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
    /// Works like the ProLogic version, but ranks the bundle's settings by
    /// ProtectionFunctionsOrderList; names not in that table go last.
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
    /// Copies the matching settings into a new "ProLogic" bundle and then removes them from the
    /// group, so each one ends up in the bundle instead of the group. A group with no matches gets
    /// no bundle and is left unchanged.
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
    /// Target labels are added before the bundle is built. Labelling is skipped when the
    /// Identification list is null or empty, and the bundle-and-remove step follows the same
    /// pattern as the ProLogic version.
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
    /// For every group-logic setting, finds its "Setting Group to Activate" parameter, which must
    /// exist or First throws, and appends the targeted group's name in brackets to each side. The
    /// second space-separated token is the 1-based group number: if it is 3, paramDatas[2] is used,
    /// and its Value1 is appended to Value1 and its Value2 to Value2. "None" or a one-word value is
    /// left as is, and a number past paramDatas' count throws.
    /// </summary>
    private void ModifyGroupLogicNamesAsPerSettingGroupNames(List<ParamDataDifference> paramDatas, List<SettingDataDifference> filteredGroupLogic)
    {
        foreach (var stringListItem in filteredGroupLogic)
        {
            var groupToActivate = stringListItem.ParamDatas.Where(x => x.Name == "Setting Group to Activate").First();
            var groupToActivateV1 = groupToActivate.Value1;
            var groupToActivateV2 = groupToActivate.Value2;
            var SettingNameParts1 = groupToActivateV1.Split(' ');
            var SettingNameParts2 = groupToActivateV2.Split(' ');
            if (groupToActivateV1 != "None" && SettingNameParts1.Count() > 1)
            {
                // Parse the number after "Setting Group"
                int settingGroupNumber = int.Parse(SettingNameParts1[1].Trim());

                //Order within the setting group names as per the actual objects
                var newGroupName = paramDatas[settingGroupNumber - 1];
                groupToActivate.Value1 = groupToActivate.Value1 + "[" + newGroupName.Value1 + "]";
            }
            if (groupToActivateV2 != "None" && SettingNameParts2.Count() > 1)
            {
                int settingGroupNumber2 = int.Parse(SettingNameParts2[1].Trim());
                var newGroupName = paramDatas[settingGroupNumber2 - 1];
                groupToActivate.Value2 = groupToActivate.Value2 + "[" + newGroupName.Value2 + "]";
            }
        }
    }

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
    /// Sorts the settings of the group named exactly "Identification" by IdentificationOrderList,
    /// and those of each "Setting Group" by SettingGroupOrderList; other groups keep their order. A
    /// result with one group or none is returned untouched, so even a lone Identification group is
    /// not sorted.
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
    /// Ranks start at 1 because orderNumber is pre-incremented, so "Relay" gets 1 and "Setting
    /// Groups" gets 8.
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
    /// Ranks run from 1 for "21P" to 32 for "Through Fault Monitor". A setting name must match one
    /// of these strings exactly, case included, or it sorts last.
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
    /// Produces "PL 1" to "PL 24" with ranks 1 to 24, so "PL 10" sorts after "PL 9", which a plain
    /// string sort would not do.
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
    /// Produces "GL 1" to "GL 16" with ranks 1 to 16, giving numeric rather than alphabetical
    /// order.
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
