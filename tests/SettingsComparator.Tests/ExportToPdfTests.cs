/*
 * Renders two rows to PDF through ExportToPdf and reads each page's text back with PdfPig to check
 * the page count, the title page, one table per category and the page footers. Text is compared
 * with all whitespace removed, so the assertions hold however the extracted words are spaced. An
 * empty list must return false and leave no file.
 */
using SettingsComparator.Helper;
using SettingsComparator.Models;
using SettingsComparator.Properties;
using UglyToad.PdfPig;
using Xunit;

namespace SettingsComparator.Tests;

/// <summary>
/// ExportToPdf through the QuestPDF stand-in; the PDF's text is read back with PdfPig.
/// </summary>
public class ExportToPdfTests : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("app-pdf").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    /// <summary>
    /// Removes every whitespace character, so "Name File1" becomes "NameFile1".
    /// </summary>
    private static string Squeeze(string text) => string.Concat(text.Where(c => !char.IsWhiteSpace(c)));

    [Fact]
    public void ExportToPdf_WritesOneSectionPerCategoryWithTitleRowsAndPageFooter()
    {
        // Alpha has equal values and Beta differs, so under NoFilter Alpha lands only in Identical
        // and Beta in both NonIdentical and Changed, giving three categories.
        var rows = new List<NodeData>
        {
            new NodeData { Name = "Protection:Alpha:Pickup", FirstValue = "10", SecondValue = "10" },
            new NodeData { Name = "Protection:Beta:Delay", FirstValue = "5", SecondValue = "7" },
        };
        var path = Path.Combine(_folder, "out.pdf");

        Assert.True(new ExportToPdf().ExportToPdfFromList(rows, FilterBy.NoFilter, path, "File1-a.tls", "File2-b.tls"));

        // NoFilter gives Identical (Alpha), NonIdentical and Changed (Beta), each on a new page;
        // the title and category list stand on the first page only. Whitespace is dropped.
        using var pdf = PdfDocument.Open(path);
        var pages = pdf.GetPages().Select(page => Squeeze(page.Text)).ToList();
        Assert.Equal(3, pages.Count);
        Assert.Contains(Squeeze(Resources.SettingsComparator_Heading), pages[0]);
        Assert.Contains(Squeeze(Resources.SettingsComparator_Categories) + ":1.Identical2.NonIdentical3.Changed", pages[0]);
        Assert.DoesNotContain(Squeeze(Resources.SettingsComparator_Heading), pages[1] + pages[2]);
        // Each section reads as the category caption, then the header row of Name and the two file
        // titles, then that category's rows with both values.
        Assert.Contains("IdenticalNameFile1-a.tlsFile2-b.tlsProtection:Alpha:Pickup1010", pages[0]);
        Assert.Contains("NonIdenticalNameFile1-a.tlsFile2-b.tlsProtection:Beta:Delay57", pages[1]);
        Assert.Contains("ChangedNameFile1-a.tlsFile2-b.tlsProtection:Beta:Delay57", pages[2]);
        Assert.DoesNotContain("Alpha", pages[1] + pages[2]);
        for (var i = 0; i < pages.Count; i++)
        {
            // Each footer counts against the total of 3, built from the same resource strings and
            // squeezed the same way as the page text.
            Assert.Contains(Squeeze($"{Resources.SettingsComparator_Page}{i + 1}{Resources.SettingsComparator_Of}3"), pages[i]);
        }
    }

    [Fact]
    public void ExportToPdf_EmptyList_ReturnsFalseAndWritesNoFile()
    {
        Assert.False(new ExportToPdf().ExportToPdfFromList(new List<NodeData>(), FilterBy.NoFilter, Path.Combine(_folder, "none.pdf"), "a", "b"));
        // The folder is fresh for this test, so an empty folder shows the failed export wrote
        // nothing.
        Assert.Empty(Directory.GetFiles(_folder));
    }
}
