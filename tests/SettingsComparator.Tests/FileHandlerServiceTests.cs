/*
 * Runs pairs of .tls and .xml fixtures from data/tls through FileMatchService.FileCompare and
 * checks the DeviceDataDifference tree of groups, settings and parameter rows that comes back.
 * Compare fixes the current culture before every call, so displayed numbers are stable on any
 * machine. Differences flattens the tree to the flagged rows and Row fetches one row by group,
 * setting and parameter name. The tests then assert on group names, row counts, displayed values,
 * invalid flags, and that both input files are closed after comparing.
 */
using System.Globalization;
using FileHandlerService.Models;
using FileHandlerService.Service;
using Xunit;

namespace SettingsComparator.Tests
{
    /// <summary>
    /// Compares .tls and .xml files through FileHandlerService.Service.FileMatchService.FileCompare,
    /// as the app does. Inputs are under data/tls.
    /// </summary>
    public class FileHandlerServiceTests
    {
        /// <summary>
        /// Pinning the culture to invariant before each comparison means values such as "50.00 ms"
        /// keep a dot whatever culture the test machine uses.
        /// </summary>
        private static DeviceDataDifference Compare(string file1, string file2)
        {
            // Decimals and title-cased captions follow the current culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var dir = Path.Combine(AppContext.BaseDirectory, "data", "tls");
            return new FileMatchService().FileCompare(Path.Combine(dir, file1), Path.Combine(dir, file2));
        }

        /// <summary>
        /// Tuples come out in group, setting, then row order, and the tests compare them
        /// positionally, so any change in the order the service emits rows fails them. Only
        /// setting-level rows are walked.
        /// </summary>
        private static List<(string Group, string Setting, string Param, string Value1, string Value2)> Differences(DeviceDataDifference diff)
        {
            return diff.GroupDatas
                .SelectMany(g => g.SettingDatas.SelectMany(s => s.ParamDatas.Where(p => p.IsDifference)
                    .Select(p => (g.Name, s.Name, p.Name, p.Value1, p.Value2))))
                .ToList();
        }

        /// <summary>
        /// Single at each of the three levels throws when a name is missing or repeated, so each
        /// lookup also asserts that the name is unique.
        /// </summary>
        private static ParamDataDifference Row(DeviceDataDifference diff, string group, string setting, string param)
        {
            return diff.GroupDatas.Single(g => g.Name == group)
                .SettingDatas.Single(s => s.Name == setting)
                .ParamDatas.Single(p => p.Name == param);
        }

        [Fact]
        public void CompareTls_ReportsTheDifferingRows()
        {
            var diff = Compare("a.tls", "b.tls");

            // The group order is asserted exactly, not just the set of names.
            Assert.Equal(new[] { "Identification", "Limits", "SCADA Communication", "Analog Inputs", "Logic Functions" },
                diff.GroupDatas.Select(g => g.Name));
            // Counts every row in all groups, so a parsing change that adds or drops a row fails
            // here even if no difference changes.
            Assert.Equal(27, diff.GroupDatas.SelectMany(g => g.SettingDatas).SelectMany(s => s.ParamDatas).Count());
            // A row present in only one file shows "NA" on the other side, as with the two delay
            // rows of logic function 1.
            Assert.Equal(new[]
            {
                ("Identification", "general", "Serial Number", "TX1001", "TX1002"),
                ("Identification", "general", "File Name", "a.tls", "b.tls"),
                ("Limits", "general", "Communication Alarm Output Contact", "Contact 2", "Contact 3"),
                ("SCADA Communication", "general", "Mode", "DNP LAN TCP", "DNP LAN UDP"),
                ("Analog Inputs", "Channel 1", "High Magnitude Limit", "80 V", "85 V"),
                ("Logic Functions", "1", "Operation 1", "OR", "AND"),
                ("Logic Functions", "1", "Assert Delay", "50.00 ms", "NA"),
                ("Logic Functions", "1", "DeAssert Delay", "NA", "100.0 ms"),
            }, Differences(diff));

            // A row with equal values on both sides still appears, just with IsDifference false.
            var same = Row(diff, "Logic Functions", "1", "Input 1");
            Assert.False(same.IsDifference);
            Assert.Equal("Line1:Va [HiLev]", same.Value1);
            Assert.Equal("Line1:Va [HiLev]", same.Value2);
            // Value2 comes from b.tls, the second file passed to Compare.
            Assert.Equal("0.5 Sec", Row(diff, "Analog Inputs", "Channel 1", "High Magnitude Delay").Value2);
        }

        [Fact]
        public void CompareXml_ReportsTheDifferingRows()
        {
            var diff = Compare("a.xml", "b.xml");

            // An invalid value on one side against a missing one on the other still counts as a
            // difference, shown as "Invalid" and "NA".
            Assert.Equal(new[]
            {
                ("Identification", "general", "Serial Number", "TX1001", "TX1002"),
                ("Analog Inputs", "Channel 1", "Rate of Change Interval", "Invalid", "NA"),
                ("Analog Inputs", "Channel 1", "High Magnitude Limit", "80 V", "85 V"),
            }, Differences(diff));

            var roc = Row(diff, "Analog Inputs", "Channel 1", "Rate of Change Interval");
            Assert.True(roc.IsInvalid1);
            Assert.False(roc.IsInvalid2);
            // Setting Version must exist in both files yet not be flagged.
            Assert.False(Row(diff, "Identification", "general", "Setting Version").IsDifference);
            Assert.Equal("True", Row(diff, "Analog Inputs", "Channel 1", "High Magnitude Enable").Value2);
        }

        [Fact]
        public void ChannelGroup_IsAddedOnce()
        {
            // Comparing a file with itself, Channel Group must appear exactly once, with settings
            // "1" and "2" holding one row each.
            var diff = Compare("chgrp.tls", "chgrp.tls");

            var group = Assert.Single(diff.GroupDatas, g => g.Name == "Channel Group");
            Assert.Equal(new[] { ("1", "Line1:Va"), ("2", "Line1:Ia") },
                group.SettingDatas.Select(s => (s.Name, Assert.Single(s.ParamDatas).Value1)));
        }

        /// <summary>
        /// A PMU angle reference (888) was always given channel group 1, so it took the place of
        /// channel group 1 and left its own channel group unmatched.
        /// </summary>
        [Fact]
        public void ChannelGroup_PmuReference_KeepsItsChannelGroupNumber()
        {
            var diff = Compare("chgrp.tls", "chgrp_pmu.tls");

            var group = Assert.Single(diff.GroupDatas, g => g.Name == "Channel Group");
            // Channel group 1 still matches between the files, while channel group 2 pairs
            // Line1:Ia with the PMU reference.
            Assert.Equal(new[] { ("1", "Line1:Va", "Line1:Va"), ("2", "Line1:Ia", "PMU (GPS, 1PPS)") },
                group.SettingDatas.Select(s => (s.Name, Assert.Single(s.ParamDatas).Value1, s.ParamDatas[0].Value2)));
        }

        /// <summary>
        /// A file that fails to parse came back empty, and was then shown with every row of the
        /// other file against "NA" instead of as an error.
        /// </summary>
        [Fact]
        public void Compare_WithAnUnreadableTls_Throws()
        {
            // ThrowsAny accepts any exception type, so only the fact that the comparison fails is
            // pinned.
            Assert.ThrowsAny<Exception>(() => Compare("a.tls", "slot_over_limit.tls"));
        }

        /// <summary>
        /// Runs once per fixture file.
        /// </summary>
        [Theory]
        [InlineData("pmudgtl_ei.tls")]
        [InlineData("pmuvi_ei.tls")]
        public void PmuDigital_IsOneGroup_SoIdenticalFilesShowNoDifference(string file)
        {
            var diff = Compare(file, file);

            Assert.Single(diff.GroupDatas, g => g.Name == "PMU Digital");
            Assert.Empty(Differences(diff));
            // Only the prefix is pinned; the text in parentheses is checked in the mask test
            // below, where it reads "(Not Active)".
            Assert.StartsWith("Brk52:EI:BreakerA (", Row(diff, "PMU Digital", "Channel 1", "Name1").Value1);
            Assert.StartsWith("Brk53:EI:BreakerB (", Row(diff, "PMU Digital", "Channel 1", "Name2").Value1);
        }

        [Fact]
        public void PmuDigital_WithMaskAndUnnamedInput_IsNotEmptied()
        {
            var diff = Compare("pmudgtl_mask.tls", "pmudgtl_mask.tls");

            var name1 = Row(diff, "PMU Digital", "Channel 1", "Name1");
            Assert.Equal("Brk52:EI:BreakerA (Not Active)", name1.Value1);
            Assert.Equal(name1.Value1, name1.Value2);
        }

        [Fact]
        public void InvalidFlag_MarksOnlyTheInvalidKeys()
        {
            var diff = Compare("invalid.tls", "invalid.tls");

            // Parity and Baud Rate sit in the same section, so the invalid flag must be set per
            // key and not per section.
            Assert.True(Row(diff, "SCADA Communication", "general", "Parity").IsInvalid1);
            Assert.False(Row(diff, "SCADA Communication", "general", "Baud Rate").IsInvalid1);
            Assert.True(Row(diff, "Analog Inputs", "Channel 1", "Rate of Change Interval").IsInvalid2);
            Assert.False(Row(diff, "Analog Inputs", "Channel 1", "Angle Offset").IsInvalid2);
        }

        [Fact]
        public void DetectorMask_AboveIntRange_IsReadInEveryKindOfSection()
        {
            // The fixture's detector masks exceed the int range.
            var diff = Compare("mask32.tls", "mask32.tls");

            var enables = diff.GroupDatas.SelectMany(g => g.SettingDatas.SelectMany(s => s.ParamDatas))
                .Where(p => p.Name.EndsWith(" Enable")).ToList();
            // Exactly ten Enable rows must come out across all section kinds, and every one must
            // read True.
            Assert.Equal(10, enables.Count);
            Assert.All(enables, p => Assert.Equal("True", p.Value1));
        }

        [Fact]
        public void ChatterLimits_WithEmptyValues_ReadAsZero()
        {
            var diff = Compare("chatter_empty.tls", "chatter_empty.tls");

            // Limits must hold one setting with four rows, each showing "0 Sec" because its value
            // in the file is empty.
            var limits = Assert.Single(diff.GroupDatas, g => g.Name == "Limits").SettingDatas.Single().ParamDatas;
            Assert.Equal(4, limits.Count);
            Assert.All(limits, p => Assert.Equal("0 Sec", p.Value1));
        }

        [Fact]
        public void ExternalDelay_IsShown()
        {
            var diff = Compare("ext_delay.tls", "ext_delay.tls");

            Assert.Equal("5 ms", Row(diff, "External Inputs", "1", "External Delay").Value1);
        }

        [Fact]
        public void Compare_ReleasesTheTlsFiles()
        {
            // The result is ignored; only the file handles left behind matter here.
            Compare("a.tls", "b.tls");

            var dir = Path.Combine(AppContext.BaseDirectory, "data", "tls");
            // Opening with FileShare.None throws an IOException while any other handle on the file
            // is still open, which fails the test.
            using (new FileStream(Path.Combine(dir, "a.tls"), FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            using (new FileStream(Path.Combine(dir, "b.tls"), FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }
    }
}
