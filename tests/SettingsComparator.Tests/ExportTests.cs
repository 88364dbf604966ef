/*
 * Checks the CSV, HTML, Excel and XML exporters against the shared row set from
 * GenericHelperTests, each writing into a temporary folder that Dispose deletes with its contents.
 * Each test builds rows, calls one exporter, expects true, then reads the file back with a plain
 * read, ClosedXML or XmlDocument and checks headers, row text and category order. The last test
 * gives every exporter an empty list and expects false and an empty folder.
 */
using ClosedXML.Excel;
using SettingsComparator.Helper;
using SettingsComparator.Models;
using System.Xml;
using Xunit;

namespace SettingsComparator.Tests;

public class ExportTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own folder and file names
    /// can repeat across tests.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("app-export").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    private string PathOf(string name) => Path.Combine(_folder, name);

    [Fact]
    public void ExportToCsv_WritesHeaderAndOneLinePerRow()
    {
        // The filter keeps only the Changed row; the appended row has a comma in one value and
        // quotes in the other to drive CSV quoting.
        var rows = GenericHelperTests.Rows().GetFIlteredData(FilterBy.Changed).Append(
            new NodeData { Name = "G:S:Text", FirstValue = "a,b", SecondValue = "say \"hi\"" });

        Assert.True(new ExportToCsv().ExportToCsvFromList(rows, PathOf("out.csv"), "File1-a", "File2-b"));

        // The header comes from the two column titles; a field with a comma is wrapped in quotes,
        // and each inner quote is doubled inside the wrapping quotes.
        Assert.Equal(new[] { "Name,File1-a,File2-b", "G:S:Changed,10,20", "G:S:Text,\"a,b\",\"say \"\"hi\"\"\"" },
            File.ReadAllLines(PathOf("out.csv")));
    }

    [Fact]
    public void ExportToHtml_WritesOneTablePerCategory()
    {
        var rows = GenericHelperTests.Rows();
        // Index 1 is the G:S:Changed row, as the last assertion shows; the angle brackets check
        // that cell text is HTML-escaped.
        rows[1].SecondValue = "<20>";

        Assert.True(new ExportToHtml().ExportToHtmlFromList(rows, FilterBy.NoFilter, PathOf("out.html"), "File1-a", "File2-b"));

        var html = File.ReadAllText(PathOf("out.html"));
        // Splitting on the tag yields one more piece than there are tables, so six tables means
        // one per category under NoFilter.
        Assert.Equal(6, html.Split("<table>").Length - 1);
        Assert.Contains("<caption>Changed</caption>", html);
        Assert.Contains("<th>Name</th><th>File1-a</th><th>File2-b</th>", html);
        Assert.Contains("<td>G:S:Changed</td><td>10</td><td>&lt;20&gt;</td>", html);
        Assert.True(html.IndexOf("<caption>Identical</caption>") < html.IndexOf("<caption>Invalid</caption>"));
    }

    [Fact]
    public void ExportToExcel_WritesOneSheetPerTable()
    {
        var dataSet = GenericHelperTests.Rows().PrepareDataSet(FilterBy.NoFilter, "File1-a", "File2-b");

        Assert.True(ExportToExcel.CreateExcelDocument(dataSet, PathOf("out.xlsx")));

        using var workbook = new XLWorkbook(PathOf("out.xlsx"));
        Assert.Equal(new[] { "Identical", "NonIdentical", "Changed", "Added", "Removed", "Invalid" },
            workbook.Worksheets.Select(sheet => sheet.Name).ToArray());
        var changed = workbook.Worksheet("Changed");
        // Row 1 holds the column titles and row 2 the first data row of the Changed sheet.
        Assert.Equal(new[] { "Name", "File1-a", "File2-b" }, Enumerable.Range(1, 3).Select(c => changed.Cell(1, c).GetString()).ToArray());
        Assert.Equal(new[] { "G:S:Changed", "10", "20" }, Enumerable.Range(1, 3).Select(c => changed.Cell(2, c).GetString()).ToArray());
    }

    [Fact]
    public void ExportToXml_WritesParamsWithTheHeadersAsAttributeNames()
    {
        var rows = GenericHelperTests.Rows().GetFIlteredData(FilterBy.Changed);

        Assert.True(new ExportToXml().ExportToXmlFromList(rows, FilterBy.Changed, PathOf("out.xml"), "File1-my file.tls", "File2-b"));

        var xml = new XmlDocument();
        xml.Load(PathOf("out.xml"));
        var category = (XmlElement)xml.DocumentElement!.SelectSingleNode("Category")!;
        Assert.Equal("SettingsComparator", xml.DocumentElement.Name);
        Assert.Equal("Changed", category.GetAttribute("Name"));
        var param = (XmlElement)Assert.Single(category.SelectNodes("Param")!.Cast<XmlNode>());
        Assert.Equal("G:S:Changed", param.GetAttribute("Name"));
        // The file titles become attribute names with the hyphen and space removed and the dot
        // kept: "File1-my file.tls" turns into "File1myfile.tls".
        Assert.Equal("10", param.GetAttribute("File1myfile.tls"));
        Assert.Equal("20", param.GetAttribute("File2b"));
    }

    [Fact]
    public void Exporters_ReturnFalseOnNoRows()
    {
        var none = new List<NodeData>();

        Assert.False(new ExportToCsv().ExportToCsvFromList(none, PathOf("none.csv"), "a", "b"));
        Assert.False(new ExportToHtml().ExportToHtmlFromList(none, FilterBy.NoFilter, PathOf("none.html"), "a", "b"));
        Assert.False(ExportToExcel.CreateExcelDocument(none.PrepareDataSet(FilterBy.NoFilter), PathOf("none.xlsx")));
        Assert.False(new ExportToXml().ExportToXmlFromList(none, FilterBy.NoFilter, PathOf("none.xml"), "a", "b"));
        // Since the folder is fresh for this test, any file here would have come from an exporter
        // that returned false.
        Assert.Empty(Directory.GetFiles(_folder));
    }
}
