/*
 * Runs FileMatchService.FileCompare on pairs of .sps fixture files and checks the difference tree
 * it returns. Compare loads the pair, and Rows flattens groups, settings and nested sub-settings
 * into slash-separated paths. Differences keeps only the rows flagged IsDifference and formats
 * each as "path: value1 | value2". The tests check which rows differ, the invalid flags, the
 * output matrix text, and how numbers are read under a culture that uses a decimal comma.
 */
using System.Globalization;
using QuadeVo.Models;
using QuadeVo.Service;
using Xunit;

namespace SettingsComparator.Tests;

/// <summary>
/// Compares hand-written .sps files through QuadeVo's FileMatchService, as the app does.
/// </summary>
public class QuadeVoTests
{
    /// <summary>
    /// The result is dereferenced without a check, so a null result fails later inside Rows rather
    /// than here.
    /// </summary>
    private static DeviceDataDifference Compare(string file1, string file2)
    {
        // Fixture paths are built from the test output directory, so the data/sps files must be
        // copied there at build time.
        var dir = Path.Combine(AppContext.BaseDirectory, "data", "sps");
        return new FileMatchService().FileCompare(Path.Combine(dir, file1), Path.Combine(dir, file2))!;
    }

    /// <summary>
    /// Every row of the result as "group/setting[/sub-setting]/row", wrapper sections included.
    /// </summary>
    private static List<(string Path, ParamDataDifference Row)> Rows(DeviceDataDifference result)
    {
        var rows = new List<(string, ParamDataDifference)>();
        // Adds the setting's own rows, then recurses into each nested setting with this setting's
        // name appended to the path. For example, group "Setting Group 1", setting "Protection
        // Functions", sub-setting "27" and row "Undervoltage 27 Main Pickup" become "Setting Group
        // 1/Protection Functions/27/Undervoltage 27 Main Pickup".
        void Add(string path, SettingDataDifference setting)
        {
            rows.AddRange(setting.ParamDatas.Select(p => ($"{path}/{setting.Name}/{p.Name}", p)));
            if (setting is SettingInfoDataDifference info)
            {
                info.SettingInfoDatas.ForEach(s => Add($"{path}/{setting.Name}", s));
            }
        }
        result.GroupDatas.ForEach(g => g.SettingDatas.ForEach(s => Add(g.Name, s)));
        return rows;
    }

    /// <summary>
    /// Rows come out in traversal order, so the expected lists below depend on it.
    /// </summary>
    private static List<string> Differences(DeviceDataDifference result) =>
        Rows(result).Where(r => r.Row.IsDifference)
            .Select(r => $"{r.Path}: {r.Row.Value1} | {r.Row.Value2}").ToList();

    [Fact]
    public void FileCompare_ReportsTheDifferencesOfTwoSpsFiles()
    {
        var result = Compare("a.sps", "b.sps");

        const string outputs = "Output Contacts Active:1, 2 |Recording Fault:Inactive |Recording Swing:Inactive";
        // The list is compared whole and in order, so these five rows must be the only
        // differences. The leading and trailing spaces in the "Detector 1 Pickup Delay" name are
        // part of the expected path.
        Assert.Equal(new List<string>
        {
            "Identification/Relay/File Name: a.sps | b.sps",
            "Setting Group 1/Protection Functions/27/Undervoltage 27 Main Pickup: 50.0 V | Invalid",
            "Setting Group 2/Current 1/  Detector 1 Pickup Delay : 0.5 s | 0.75 s",
            "Setting Group 3/Protection Functions/27/Undervoltage 27 Main: Enabled | Disabled",
            $"Setting Group 3/Output Matrix/27 Main: {outputs} | Disabled",
        }, Differences(result));

        // ToDictionary throws if a path repeats, so the Identification rows must have unique
        // names. The check reads only the first file's values.
        var relay = Rows(result).Where(r => r.Path.StartsWith("Identification/Relay/")).ToDictionary(r => r.Path, r => r.Row.Value1);
        Assert.Equal("QV-4001-00-00-00-60-01", relay["Identification/Relay/Serial Number"]);
        Assert.Equal("402", relay["Identification/Relay/Setting Version"]);

        // Here the invalid value comes from the second file: Value2 reads "Invalid", and only
        // IsInvalid2 is set.
        var invalid = Rows(result).Single(r => r.Path == "Setting Group 1/Protection Functions/27/Undervoltage 27 Main Pickup").Row;
        Assert.False(invalid.IsInvalid1);
        Assert.True(invalid.IsInvalid2);
    }

    [Fact]
    public void FileCompare_ReadsGroupLogic13()
    {
        var result = Compare("gl13a.sps", "gl13b.sps");

        // Contains checks only this row, not the full set of differences.
        Assert.Contains("Setting Group 1/Group Logic/GL 13/Enabled: Enabled | Disabled", Differences(result));
    }

    [Fact]
    public void FileCompare_PowerChannelsStoresAnInvalidValueUnderItsOwnName()
    {
        var result = Compare("pca.sps", "pcb.sps");

        var rows = Rows(result).Where(r => r.Path.StartsWith("Power Channels/")).ToList();
        // Exactly one Power Channels row is expected, named after the "-1" channel that holds the
        // invalid value.
        var row = Assert.Single(rows);
        Assert.Equal("Power Channels/general/Power Channel -1 Voltage Channel", row.Path);
        Assert.Equal(("Main Voltage", "Invalid"), (row.Row.Value1, row.Row.Value2));
        Assert.True(row.Row.IsInvalid2);
    }

    [Fact]
    public void FileCompare_ReadsAFileWithoutSummationChannels()
    {
        var result = Compare("nosum_a.sps", "nosum_b.sps");

        // The output-matrix row is expected in the same form as for files that do have summation
        // channels.
        Assert.Contains("Setting Group 3/Output Matrix/27 Main: Output Contacts Active:1, 2 |Recording Fault:Inactive |Recording Swing:Inactive | Disabled", Differences(result));
    }

    [Fact]
    public void FileCompare_OutputMatrixListsEveryTargetLedAndOnlyTheDevicesInputs()
    {
        var result = Compare("om_a.sps", "om_b.sps");

        const string actions = "Output Contacts Active:1, 2 |Recording Fault:Inactive |Recording Swing:Inactive";
        var rows = Rows(result).Where(r => r.Path.StartsWith("Setting Group 1/Output Matrix/")).ToDictionary(r => r.Path, r => r.Row);
        // Each target LED is appended after the action text as its own "|Target LED:n" entry.
        Assert.Equal(actions + "|Target LED:1|Target LED:3", rows["Setting Group 1/Output Matrix/27 Main"].Value1);
        // IO_MODEL=1 gives 9 external inputs, so INPUT10 is not shown.
        Assert.Equal(new[] { "Setting Group 1/Output Matrix/27 Main", "Setting Group 1/Output Matrix/EI 2" }, rows.Keys.Order());
    }

    [Fact]
    public void FileCompare_ReadsProLogicDelaysWithADecimalPointUnderACommaCulture()
    {
        // The culture is saved and restored in finally, so later tests on this thread do not run
        // under de-DE.
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var result = Compare("tp_a.sps", "tp_b.sps");

            // Even under de-DE's decimal comma, the delays are expected to be read and shown with
            // a decimal point.
            Assert.Contains("Setting Group 1/ProLogic/PL 1/Pickup Delay: 1.50 s | 1.25 s", Differences(result));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}
