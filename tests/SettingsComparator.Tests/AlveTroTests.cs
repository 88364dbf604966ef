using System.Globalization;
using AlveTro.Models;
using AlveTro.Service;
using Xunit;

namespace SettingsComparator.Tests;

/// <summary>
/// Compares hand-written .tps files through AlveTro's FileMatchService, as the app does.
/// </summary>
public class AlveTroTests
{
    private static DeviceDataDifference Compare(string file1, string file2) =>
        new FileMatchService().FileCompare(Data(file1), Data(file2));

    private static string Data(string file) => Path.Combine(AppContext.BaseDirectory, "data", "tps", file);

    /// <summary>
    /// Every row as "group/setting[/sub-setting]/row", with its values and difference flag.
    /// </summary>
    private static List<(string Path, ParamDataDifference Row)> Rows(DeviceDataDifference result)
    {
        var rows = new List<(string, ParamDataDifference)>();
        foreach (var group in result.GroupDatas)
        {
            foreach (var setting in group.SettingDatas)
            {
                rows.AddRange(setting.ParamDatas.Select(p => ($"{group.Name}/{setting.Name}/{p.Name}", p)));
                if (setting is SettingInfoDataDifference info)
                {
                    foreach (var sub in info.SettingInfoDatas)
                    {
                        rows.AddRange(sub.ParamDatas.Select(p => ($"{group.Name}/{setting.Name}/{sub.Name}/{p.Name}", p)));
                    }
                }
            }
        }
        return rows;
    }

    private static List<string> Differences(DeviceDataDifference result) =>
        Rows(result).Where(r => r.Row.IsDifference).Select(r => $"{r.Path}: {r.Row.Value1} | {r.Row.Value2}").ToList();

    private static string Value1(DeviceDataDifference result, string path) =>
        Rows(result).Single(r => r.Path == path).Row.Value1;

    [Fact]
    public void FileCompare_ReportsSettingGroupProLogicAndDisabledOutputDifferences()
    {
        var result = Compare("A.tps", "B.tps");

        Assert.Equal(new[] { "Identification", "System Parameters" }.Concat(Enumerable.Range(1, 8).Select(i => $"Setting Group {i}")),
            result.GroupDatas.Select(g => g.Name));
        Assert.Equal(new[]
        {
            "Identification/Relay/Serial Number: TPR-4500-0001-AA-BB-60-01 | TPR-4500-0002-AA-BB-60-01",
            "Identification/Relay/Nominal CT Sec, Current: 5A | 1A",
            "Identification/Setting Groups/2: Summer | Winter",
            "System Parameters/general/Transformer 3 Phase Capacity: 25.0 MVA | 30.0 MVA",
            "Setting Group 1/ProLogic/PL 1/Pickup Delay: 0.10 s | 0.20 s",
            "Setting Group 1/Group Logic/GL 1/Name: To Summer | To Winter",
            "Setting Group 2/Protection Functions/87/Differential Enabled: Enabled | Disabled",
            "Setting Group 2/Protection Functions/87/Differential IOmin: 0.30 pu | 0.35 pu",
            "Setting Group 2/Output Matrix/87 Trip: Output Contacts Active:1|BFI-TV:Inactive|BFI-LV:Inactive|BFI-HV:Inactive|Recording:Inactive | Disabled",
        }.OrderBy(s => s), Differences(result).OrderBy(s => s));
    }

    [Fact]
    public void FileCompare_FileWithItself_HasNoDifference()
    {
        var result = Compare("A.tps", "A.tps");

        Assert.Equal(10, result.GroupDatas.Count);
        Assert.Empty(Differences(result));
    }

    /// <summary>
    /// GROUPLOGIC13 was missing from GroupLogicList, so GL 13 never reached a setting group.
    /// </summary>
    [Fact]
    public void FileCompare_GroupLogic13_IsCompared()
    {
        var result = Compare("GroupLogic13_1.tps", "GroupLogic13_2.tps");

        Assert.Contains("Setting Group 1/Group Logic/GL 13/Name: To Summer | To Winter", Differences(result));
    }

    /// <summary>
    /// A lone [D59] or [D50G51G] section got no function name and its keys were lost.
    /// </summary>
    [Fact]
    public void FileCompare_LoneD59AndD50G51GSections_AreKept()
    {
        var result = Compare("LoneD59D50G51G.tps", "LoneD59D50G51G.tps");

        Assert.Equal("Enabled", Value1(result, "Setting Group 1/Protection Functions/59/OverVoltage: 59-1 V1"));
        Assert.Contains(Rows(result), r => r.Path.StartsWith("Setting Group 1/Protection Functions/50G/51G/") && r.Row.Value1 == "Enabled");
    }

    /// <summary>
    /// The 27-2 trip followed stage 1's enable (D27_1_ENAB) instead of D27_2_ENAB.
    /// </summary>
    [Fact]
    public void FileCompare_D27Stage2Disabled_DisablesStage2Trip()
    {
        var result = Compare("D27Trip.tps", "D27Trip.tps");

        Assert.Equal("Disabled", Value1(result, "Setting Group 1/Protection Functions/27/Undervoltage 27-2 V1 Enabled"));
        Assert.Equal("Disabled", Value1(result, "Setting Group 1/Output Matrix/27-2 V1 Trip"));
    }

    /// <summary>
    /// A 4500 Class Data list of 218 points or fewer threw at ParamDatas[218] and emptied the
    /// whole file.
    /// </summary>
    [Fact]
    public void FileCompare_Short4500ClassData_KeepsTheFile()
    {
        var result = Compare("ClassData4500.tps", "ClassData4500.tps");

        Assert.Contains(result.GroupDatas, g => g.Name == "Class Data");
    }

    /// <summary>
    /// The same key in ACTIONS and OUTPUTS gave two rows of one name in the one Output Matrix
    /// object, so a file compared with itself showed differences.
    /// </summary>
    [Fact]
    public void FileCompare_ActionsAndOutputsFileWithItself_HasNoDifference()
    {
        var result = Compare("ActionsOutputs.tps", "ActionsOutputs.tps");

        Assert.Contains(Rows(result), r => r.Path == "Setting Group 1/Output Matrix/87 Trip");
        Assert.Empty(Differences(result));
    }

    /// <summary>
    /// For two 4000 files the "HV Voltage Input Connection" rename tested Name instead of
    /// Caption and never fired.
    /// </summary>
    [Fact]
    public void FileCompare_Two4000Files_DropHVFromVoltageInputConnection()
    {
        var result = Compare("V1_4000_1.tps", "V1_4000_2.tps");

        var rows = Rows(result).Where(r => r.Path.StartsWith("System Parameters/")).Select(r => r.Path).ToList();
        Assert.Contains("System Parameters/general/ Voltage Input Connection: PT Primary", rows);
        Assert.DoesNotContain(rows, p => p.Contains("HV Voltage Input Connection"));
    }

    /// <summary>
    /// A [DIGITALNAMES] key that is not DI1..DI24 is kept as a row but must not rename EI 1.
    /// </summary>
    [Fact]
    public void FileCompare_UnknownDigitalNamesKey_KeepsExternalInput1Name()
    {
        var result = Compare("DigitalNamesUnknownKey.tps", "DigitalNamesUnknownKey.tps");

        Assert.Equal("EI 1 [Breaker 52a]", Value1(result, "Setting Group 1/Group Logic/GL 1/Input A"));
        Assert.Equal("Spare", Value1(result, "Identification/External Inputs/Di25"));
    }

    /// <summary>
    /// A 4000 relay with 8 outputs (IO_MODEL 4) must label all 8 DNP binary outputs as contacts;
    /// the last one was dropped and every virtual input label moved up one point.
    /// </summary>
    [Fact]
    public void FileCompare_Dnp4000BinaryOutputs_LabelEveryOutputContact()
    {
        var result = Compare("DnpOutputs4000.tps", "DnpOutputs4000.tps");

        Assert.Equal("Output Contact 8 (Active)", Value1(result, "DNP Point Map/general/Binary Outputs:8"));
        Assert.Equal("Virtual Input 1 (InActive)", Value1(result, "DNP Point Map/general/Binary Outputs:9"));
    }

    /// <summary>
    /// In a 4000/4500 pair, a 4000 ProLogic input "59N Trip" matches both "59" and "59N" and got
    /// V1 inserted twice.
    /// </summary>
    [Fact]
    public void FileCompare_Mixed4000And4500_Tags59NProLogicInputOnce()
    {
        var result = Compare("ProLogic59N_4000.tps", "A.tps");

        Assert.Equal("59N V1 Trip", Value1(result, "Setting Group 1/ProLogic/PL 1/Input A"));
    }

    /// <summary>
    /// Stage 2's pickup must follow stage 2's own mode (Fixed Level, Hz), not the codes of every
    /// earlier stage.
    /// </summary>
    [Fact]
    public void FileCompare_D81SecondStageFixedLevel_IsShownInHz()
    {
        var result = Compare("D81Stages.tps", "D81Stages.tps");

        Assert.Equal("45.000 Hz", Value1(result, "Setting Group 1/Protection Functions/81/Over/Under-Frequency-2 - V1 Pickup"));
    }

    /// <summary>
    /// ProLogic and Group Logic delays written with a dot are read the same on a comma-decimal
    /// culture; 1.5 was read as 15.
    /// </summary>
    [Fact]
    public void FileCompare_LogicDelaysOnCommaDecimalCulture_AreReadWithDot()
    {
        var culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var result = Compare("LogicDelays.tps", "LogicDelays.tps");

            Assert.Equal("1,50 s", Value1(result, "Setting Group 1/ProLogic/PL 1/Pickup Delay"));
            Assert.Equal("1,50 s", Value1(result, "Setting Group 1/Group Logic/GL 1/Pickup Delay"));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    /// <summary>
    /// System Parameters read decimals in the current culture, so 25.5 became 255 under de-DE, and
    /// a fractional input number passed the float check and then threw, emptying the whole file.
    /// </summary>
    [Fact]
    public void FileCompare_SystemParametersOnCommaDecimalCulture_ReadDotDecimalsAndMarkAFractionalInputInvalid()
    {
        var culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var result = Compare("SystemParameters.tps", "SystemParameters.tps");

            Assert.Equal("25,5 MVA", Value1(result, "System Parameters/general/Transformer 3 Phase Capacity"));
            Assert.Equal("EI 2 [External Input 2]", Value1(result, "System Parameters/general/Current Input 1 External Input Selection"));
            Assert.Equal("Invalid", Value1(result, "System Parameters/general/Current IN 1 External Input Selection"));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    /// <summary>
    /// An Ambient Temp. Alarm output in a file without a Record Length group threw, and the whole
    /// file came back empty.
    /// </summary>
    [Fact]
    public void FileCompare_OutputMatrixWithoutRecordLength_IsStillUpdated()
    {
        var result = Compare("NoRecordLength.tps", "NoRecordLength.tps");

        Assert.Equal("Disabled", Value1(result, "Setting Group 1/Output Matrix/87 Trip"));
        Assert.StartsWith("Output Contacts Active:1", Value1(result, "Setting Group 1/Output Matrix/Ambient Temp. Alarm"));
    }
}
