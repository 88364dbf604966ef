/*
 * Tests the comparison-row helpers against one fixed set of five rows, one for each category. The
 * filter test and the data-set test both use Rows(), so they expect the same rows to land in
 * matching categories. Names reduces results to row names, so each assertion checks order as well
 * as membership. A separate test checks the number-aware string comparison that decides whether
 * two values count as identical.
 */
using SettingsComparator.Helper;
using SettingsComparator.Models;
using Xunit;

namespace SettingsComparator.Tests;

public class GenericHelperTests
{
    // One row per category: identical (numbers that format alike), changed, added, removed and
    // invalid.
    internal static List<NodeData> Rows() => new()
    {
        new NodeData { Name = "G:S:Same", FirstValue = "1.50 A", SecondValue = "1.5 A" },
        new NodeData { Name = "G:S:Changed", FirstValue = "10", SecondValue = "20", IsDifferent = true },
        new NodeData { Name = "G:S:Added", FirstValue = "NA", SecondValue = "5", IsDifferent = true },
        new NodeData { Name = "G:S:Removed", FirstValue = "5", SecondValue = "NA", IsDifferent = true },
        new NodeData { Name = "G:S:Invalid", FirstValue = "x", SecondValue = "y", IsDifferent = true, IsInvalid2 = true },
    };

    /// <summary>
    /// Keeps the input order, so Assert.Equal on the arrays fails if a filter reorders rows.
    /// </summary>
    private static string[] Names(IEnumerable<NodeData> rows) => rows.Select(row => row.Name).ToArray();

    [Fact]
    public void GetFIlteredData_SortsRowsIntoEachCategory()
    {
        var rows = Rows();

        // NoFilter is expected to return every row in its original order.
        Assert.Equal(Names(rows), Names(rows.GetFIlteredData(FilterBy.NoFilter)));
        // Only the row without IsDifferent is expected here, even though its text differs ("1.50
        // A" vs "1.5 A").
        Assert.Equal(new[] { "G:S:Same" }, Names(rows.GetFIlteredData(FilterBy.Identical)));
        // All four flagged rows are expected, the invalid one included, in input order.
        Assert.Equal(new[] { "G:S:Changed", "G:S:Added", "G:S:Removed", "G:S:Invalid" }, Names(rows.GetFIlteredData(FilterBy.NonIdentical)));
        // Changed is expected to exclude the "NA" rows and the IsInvalid2 row, although all of
        // them carry IsDifferent.
        Assert.Equal(new[] { "G:S:Changed" }, Names(rows.GetFIlteredData(FilterBy.Changed)));
        Assert.Equal(new[] { "G:S:Added" }, Names(rows.GetFIlteredData(FilterBy.Added)));
        Assert.Equal(new[] { "G:S:Removed" }, Names(rows.GetFIlteredData(FilterBy.Removed)));
        Assert.Equal(new[] { "G:S:Invalid" }, Names(rows.GetFIlteredData(FilterBy.Invalid)));
    }

    [Fact]
    public void ProcessAndCheckStringsIsSame_ComparesLeadingNumbersByValue()
    {
        // "1.50" and "1.5" are equal by value and the unit text matches, so the pair counts as the
        // same.
        Assert.True(GenericHelper.ProcessAndCheckStringsIsSame("1.50 MB", "1.5 MB"));
        // The numbers are equal but the units differ, so the pair is not the same.
        Assert.False(GenericHelper.ProcessAndCheckStringsIsSame("1.5 MB", "1.5 KB"));
        // A number against plain text is never treated as the same.
        Assert.False(GenericHelper.ProcessAndCheckStringsIsSame("1.5", "ON"));
        Assert.True(GenericHelper.ProcessAndCheckStringsIsSame("ON", "ON"));
        Assert.False(GenericHelper.ProcessAndCheckStringsIsSame("ON", "OFF"));
    }

    [Fact]
    public void PrepareDataSet_BuildsOneTablePerCategoryWithTheFileHeaders()
    {
        // The two header strings are expected to become the value column names of every table.
        var dataSet = Rows().PrepareDataSet(FilterBy.NoFilter, "File1-a", "File2-b");

        // All six category tables are expected in this fixed order, even under NoFilter.
        Assert.Equal(new[] { "Identical", "NonIdentical", "Changed", "Added", "Removed", "Invalid" },
            dataSet.Tables.Cast<System.Data.DataTable>().Select(table => table.TableName).ToArray());
        var changed = dataSet.Tables["Changed"]!;
        Assert.Equal(new[] { "Name", "File1-a", "File2-b" },
            changed.Columns.Cast<System.Data.DataColumn>().Select(column => column.ColumnName).ToArray());
        // The single row holds the name and both raw values as strings, with no number formatting.
        Assert.Equal(new object[] { "G:S:Changed", "10", "20" }, Assert.Single(changed.Rows.Cast<System.Data.DataRow>()).ItemArray);
        // The NonIdentical table holds the same four rows that the NonIdentical filter returns.
        Assert.Equal(4, dataSet.Tables["NonIdentical"]!.Rows.Count);
    }
}
