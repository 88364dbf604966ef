using DravaDex.Models;
using DravaDex.Service;
using Xunit;

namespace SettingsComparator.Tests
{
    /// <summary>
    /// Compares hand-written .lps files through DravaDex, as the app does.
    /// </summary>
    public class DravaDexTests
    {
        private static string Data(string name) => Path.Combine(AppContext.BaseDirectory, "data", "lps", name);

        private static DeviceDataDifference Compare(string file1, string file2) =>
            new FileMatchService().FileCompare(Data(file1), Data(file2))!;

        /// <summary>
        /// Every row of the result as "group/setting/.../row | Value1 | Value2", with its IsDifference.
        /// </summary>
        private static List<(string Row, bool IsDifference)> Rows(DeviceDataDifference result)
        {
            var rows = new List<(string, bool)>();
            void Walk(string path, SettingDataDifference setting)
            {
                foreach (var p in setting.ParamDatas)
                {
                    rows.Add(($"{path}/{setting.Name}/{p.Name} | {p.Value1} | {p.Value2}", p.IsDifference));
                }
                if (setting is SettingInfoDataDifference info)
                {
                    foreach (var child in info.SettingInfoDatas)
                    {
                        Walk($"{path}/{setting.Name}", child);
                    }
                }
            }
            foreach (var group in result.GroupDatas)
            {
                foreach (var setting in group.SettingDatas)
                {
                    Walk(group.Name, setting);
                }
            }
            return rows;
        }

        private static List<string> Differences(DeviceDataDifference result) =>
            Rows(result).Where(r => r.IsDifference).Select(r => r.Row).ToList();

        [Fact]
        public void FileCompare_ReportsTheDifferencesOfTwoLpsFiles()
        {
            var result = Compare("a.lps", "b.lps");

            Assert.Equal(10, result.GroupDatas.Count);
            Assert.Equal(new[]
            {
                "Identification/Relay/Setting Name | Feeder A | Feeder B",
                "System Parameters/general/Base MVA  | 100.00 | 120.00",
                "Setting Group 2/Line Parameters/Positive Sequence Impedance (Z1) | 5.00 ohm | 6.00 ohm",
                "Setting Group 3/Output Matrix/46BC Trip | Output Contacts Active:1 | Output Contacts Active:1, 3",
                "Setting Group 8/Protection Functions/68/Power Swing Block/Trip: Out of Step Swing Timer | 0.50 s | 0.75 s",
            }, Differences(result));
            // 68 is OFF in both files, so its output reads "Disabled" whatever the contacts are.
            Assert.Contains(("Setting Group 1/Output Matrix/68 Power Swing Block/Trip | Disabled | Disabled", false), Rows(result));
        }

        /// <summary>
        /// A 4500 file with a 21P zone but no [D21TILT] and no 21N section came back empty.
        /// </summary>
        [Fact]
        public void FileCompare_Reads21PWithout21N()
        {
            var result = Compare("d21p_a.lps", "d21p_b.lps");

            Assert.Equal(new[]
            {
                "Setting Group 8/Protection Functions/21P/Phase Distance: Zone 1 | Enabled | Disabled",
            }, Differences(result));
        }

        /// <summary>
        /// A file with no setting-group section came back empty: with [BRISAREN] (unit conversion),
        /// or as a 4000 version 402 file.
        /// </summary>
        [Theory]
        [InlineData("sysparams", "System Parameters/general/Base MVA  | 100.00 | 120.00")]
        [InlineData("v402", "Identification/Relay/Setting Name | Feeder A | Feeder B")]
        public void FileCompare_ReadsAFileWithoutSettingGroups(string name, string difference)
        {
            var result = Compare($"{name}_a.lps", $"{name}_b.lps");

            Assert.Equal(new[] { difference }, Differences(result));
        }

        /// <summary>
        /// a.lps and b.lps without one section (or key): the file came back empty, or FileCompare
        /// threw when neither file had [SETGRPNAMES].
        /// </summary>
        [Theory]
        [InlineData("[BRISAREN]")]
        [InlineData("[LINE]")]
        [InlineData("[SCHEME]")]
        [InlineData("[PROT_SCHEME]")]
        [InlineData("[SETGRPNAMES]")]
        [InlineData("DISTANCE_UNITS=")]
        public void FileCompare_ReadsSettingGroupsWithoutASection(string left)
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            try
            {
                string Without(string file)
                {
                    var path = Path.Combine(dir, file);
                    var skip = false;
                    File.WriteAllLines(path, File.ReadAllLines(Data(file)).Where(line =>
                    {
                        if (line.StartsWith("[")) skip = line == left;
                        return !skip && !line.StartsWith(left);
                    }));
                    return path;
                }
                var result = new FileMatchService().FileCompare(Without("a.lps"), Without("b.lps"))!;

                Assert.Contains("Setting Group 8/Protection Functions/68/Power Swing Block/Trip: Out of Step Swing Timer | 0.50 s | 0.75 s", Differences(result));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// S3: a [D50G51G] section was dropped, because its name was set from one list and
        /// routed by another.
        /// </summary>
        [Fact]
        public void FileCompare_ReadsTheD50G51GSection()
        {
            var result = Compare("d50g51g_a.lps", "d50g51g_b.lps");

            var difference = Assert.Single(Differences(result));
            Assert.StartsWith("Setting Group 1/Protection Functions/50G/51G/", difference);
            Assert.EndsWith(" | Enabled | Disabled", difference);
        }

        /// <summary>
        /// S4: with IO_MODEL=4 (8 external inputs) the ProLogic input code 52 ("EI 9") indexed
        /// past the list and emptied the whole file.
        /// </summary>
        [Fact]
        public void FileCompare_DecodesAProLogicInputJustPastTheList()
        {
            var result = Compare("prologic_a.lps", "prologic_b.lps");

            Assert.Equal(new[]
            {
                "Setting Group 1/ProLogic/PL 1/Input A | EI 8 [External Input 8] | EI 9 []",
            }, Differences(result));
        }

        /// <summary>
        /// S5: a 4500 class map with fewer than 219 points threw on the fixed index 218 and
        /// emptied the whole file.
        /// </summary>
        [Fact]
        public void FileCompare_ReadsAShort4500ClassMap()
        {
            var result = Compare("class_a.lps", "class_b.lps");

            Assert.Equal(new[]
            {
                "Class Data/general/Analog Inputs:2 | NA | V1a Angle|Class 1:Active|Deadband:0.5|Scale:0.1",
            }, Differences(result));
        }

        /// <summary>
        /// Input numbers outside the input lists emptied the whole file: on a 4500 a close pulse of
        /// 0 indexed EI -1 (SOTF), and without IO_MODEL a breaker initiate in the PL band indexed
        /// PL -1 of the empty list (79).
        /// </summary>
        [Fact]
        public void FileCompare_ReadsInputNumbersOutsideTheInputLists()
        {
            Assert.Contains("Setting Group 1/Protection Functions/SOTF/Close Command Pulse | 0 | EI 2 [External Input 2]",
                Differences(Compare("sotf_a.lps", "sotf_b.lps")));
            Assert.Contains(("Setting Group 1/Protection Functions/79/79 Main Aphase Bfi | Disabled | Disabled", false),
                Rows(Compare("d79.lps", "d79.lps")));
        }

        /// <summary>
        /// A value without ';' split to no items, so [PROLOGIC1] NAME=Trip Lockout threw and emptied
        /// the whole file.
        /// </summary>
        [Fact]
        public void FileCompare_ReadsASingleValueWithoutSeparator()
        {
            var result = Compare("prologic_name.lps", "prologic_a.lps");

            Assert.Contains("Setting Group 1/ProLogic/PL 1/Name | Trip Lockout | NA", Differences(result));
        }

        /// <summary>
        /// The 60 blocking currents were rounded to one decimal, so 0.05 and 0.1 (and 0.15 and 0.2)
        /// both showed the same value and the difference was hidden.
        /// </summary>
        [Fact]
        public void FileCompare_Shows60BlockingCurrentsToTwoDecimals()
        {
            var result = Compare("d60_a.lps", "d60_b.lps");

            Assert.Equal(new[]
            {
                "Setting Group 1/Protection Functions/60/Loss of Potential Alarm I1 Blocking | 0.05 A | 0.10 A",
                "Setting Group 2/Protection Functions/60/Loss of Potential Alarm 3I0 Blocking | 0.15 A | 0.20 A",
            }, Differences(result));
        }

        /// <summary>
        /// On a machine whose culture uses a decimal comma, the 21N and 46-50 values written with a
        /// decimal point were read with the point as a group separator (0.5 became 5).
        /// </summary>
        [Fact]
        public void FileCompare_ReadsDecimalPointsOnACommaCultureMachine()
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var result = Compare("culture_a.lps", "culture_b.lps");

                Assert.Equal(new[]
                {
                    "Setting Group 1/Protection Functions/21N/Ground Distance: Zone 1 Forward Reach | 3,50 ohm | 3,25 ohm",
                    "Setting Group 1/Protection Functions/21N/Ground Distance: Zone 1 Left Reach (R1) | 1,50 ohm | 1,75 ohm",
                    "Setting Group 1/Protection Functions/46-50/46-51/67/Negative Sequence Overcurrent: 46-50 Pickup | 0,50 A | 0,75 A",
                    "Setting Group 1/Protection Functions/46-50/46-51/67/Negative Sequence Overcurrent: 46-50 Pickup Delay | 0,25 s | 0,30 s",
                }, Differences(result));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
