// Stand-in for QuestPDF, which no registry serves: only the members ExportToPdf.cs calls,
// rendering through MigraDocCore.
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using MigraDocument = MigraDocCore.DocumentObjectModel.Document;

namespace QuestPDF.Fluent
{
    /// <summary>
    /// Lays a recorded document out to MigraDocCore: one section per page section, header items
    /// shown once at the top of the section's first page, other header items in the page header,
    /// the content in the body and the footer in the page footer.
    /// </summary>
    internal static class MigraDocLayout
    {
        internal const string FontName = "DejaVu Sans";

        private const float DefaultFontSize = 12;

        internal static PdfDocumentRenderer Render(Document document)
        {
            var pdf = new MigraDocument();
            pdf.Styles[StyleNames.Normal].Font.Name = FontName;

            foreach (var page in document.Pages)
            {
                var section = pdf.AddSection();
                var setup = section.PageSetup;
                setup.PageWidth = Unit.FromPoint(page.PageSize.Width);
                setup.PageHeight = Unit.FromPoint(page.PageSize.Height);
                setup.TopMargin = setup.BottomMargin = setup.LeftMargin = setup.RightMargin = Unit.FromPoint(page.MarginPoints);

                var width = page.PageSize.Width - 2 * page.MarginPoints;
                var fontSize = page.TextStyle.Size ?? DefaultFontSize;

                var header = page.HeaderSlot;
                if (header.Content is ColumnDescriptor column)
                {
                    foreach (var item in column.Items)
                    {
                        var target = item.IsShownOnce || header.IsShownOnce ? section.Elements : section.Headers.Primary.Elements;
                        Render(item, target, width - header.Left - header.Right, fontSize, header.Left, header.Right);
                    }
                }
                else
                {
                    Render(header, header.IsShownOnce ? section.Elements : section.Headers.Primary.Elements, width, fontSize, 0, 0);
                }

                Render(page.ContentSlot, section.Elements, width, fontSize, 0, 0);
                Render(page.FooterSlot, section.Footers.Primary.Elements, width, fontSize, 0, 0);
            }

            var renderer = new PdfDocumentRenderer(true) { Document = pdf };
            renderer.RenderDocument();
            return renderer;
        }

        /// <summary>
        /// Renders a slot whose outer slots left <paramref name="width"/> points between the
        /// indents <paramref name="left"/> and <paramref name="right"/>.
        /// </summary>
        private static void Render(Container slot, DocumentElements target, float width, float fontSize, float left, float right)
        {
            switch (slot.Content)
            {
                case ColumnDescriptor column:
                    foreach (var item in column.Items)
                    {
                        Render(item, target, width - slot.Left - slot.Right, fontSize, left + slot.Left, right + slot.Right);
                    }
                    break;

                case RowDescriptor row:
                    // The row's items stand side by side in one line, each item's left padding
                    // and the row spacing put before it.
                    var line = AddParagraph(target, slot, fontSize, left, right);
                    foreach (var item in row.Items)
                    {
                        var before = (item == row.Items[0] ? 0 : row.SpacingPoints) + item.Left;
                        if (item == row.Items[0])
                        {
                            line.Format.LeftIndent = Unit.FromPoint(left + slot.Left + before);
                        }
                        else if (before > 0)
                        {
                            // QuestPDF leaves exactly this many points between row items. Here the
                            // gap is a space character set at that font size, which is only a
                            // fraction of that width, so items sit closer together than QuestPDF
                            // would place them.
                            line.AddFormattedText(" ").Font.Size = before;
                        }

                        // Only text items of a row are drawn here. An item holding a column, table
                        // or composed text is skipped, although QuestPDF lays out any content in a
                        // row item. An item's right, top and bottom padding are also ignored.
                        if (item.Content is TextSpanDescriptor itemText)
                        {
                            AddSpan(line, itemText, fontSize);
                        }
                    }
                    break;

                case TableDescriptor table:
                    AddTable(target, slot, table, width - slot.Left - slot.Right, fontSize, left + slot.Left);
                    break;

                case TextSpanDescriptor text:
                    AddSpan(AddParagraph(target, slot, fontSize, left, right), text, fontSize);
                    break;

                case TextDescriptor text:
                    var paragraph = AddParagraph(target, slot, text.TextStyle.Size ?? fontSize, left, right);
                    foreach (var part in text.Parts)
                    {
                        if (part == TextDescriptor.CurrentPageNumberPart)
                        {
                            paragraph.AddPageField();
                        }
                        else if (part == TextDescriptor.TotalPagesPart)
                        {
                            paragraph.AddNumPagesField();
                        }
                        else
                        {
                            paragraph.AddText(part);
                        }
                    }
                    break;
            }
        }

        private static Paragraph AddParagraph(DocumentElements target, Container slot, float fontSize, float left, float right)
        {
            var paragraph = target.AddParagraph();
            paragraph.Format.Font.Size = fontSize;
            paragraph.Format.LeftIndent = Unit.FromPoint(left + slot.Left);
            paragraph.Format.RightIndent = Unit.FromPoint(right + slot.Right);
            paragraph.Format.SpaceBefore = Unit.FromPoint(slot.Top);
            paragraph.Format.SpaceAfter = Unit.FromPoint(slot.Bottom);
            paragraph.Format.Alignment = slot.IsCentered ? ParagraphAlignment.Center : ParagraphAlignment.Left;
            return paragraph;
        }

        private static void AddSpan(Paragraph paragraph, TextSpanDescriptor span, float fontSize)
        {
            var text = paragraph.AddFormattedText(span.Text ?? string.Empty);
            text.Font.Size = span.Size ?? fontSize;
            text.Bold = span.IsBold;
            text.Underline = span.IsUnderlined ? Underline.Single : Underline.None;
            if (span.Color is not null)
            {
                text.Color = ParseColor(span.Color);
            }
        }

        /// <summary>
        /// Constant columns keep their width; relative columns share the rest equally. Header
        /// rows are heading rows, which MigraDocCore repeats on every page the table spans.
        /// </summary>
        private static void AddTable(DocumentElements target, Container slot, TableDescriptor descriptor, float width, float fontSize, float left)
        {
            var table = target.AddTable();
            table.Rows.LeftIndent = Unit.FromPoint(left);
            table.LeftPadding = table.RightPadding = table.TopPadding = table.BottomPadding = Unit.Zero;

            var widths = descriptor.Columns.Widths;
            var fixedWidth = widths.Sum(w => w ?? 0);
            var relativeCount = widths.Count(w => w is null);
            foreach (var columnWidth in widths)
            {
                table.AddColumn(Unit.FromPoint(columnWidth ?? (width - fixedWidth) / relativeCount));
            }

            AddCells(table, descriptor.HeaderCells.Cells, true, fontSize);
            AddCells(table, descriptor.BodyCells.Cells, false, fontSize);
        }

        private static void AddCells(Table table, List<Container> cells, bool isHeading, float fontSize)
        {
            Row? row = null;
            var columnIndex = 0;
            foreach (var cell in cells)
            {
                if (row is null || columnIndex + cell.Span > table.Columns.Count)
                {
                    row = table.AddRow();
                    row.HeadingFormat = isHeading;
                    columnIndex = 0;
                }

                var target = row.Cells[columnIndex];
                target.MergeRight = (int)cell.Span - 1;
                target.VerticalAlignment = cell.IsMiddle ? VerticalAlignment.Center : VerticalAlignment.Top;
                if (cell.BackgroundColor is not null)
                {
                    target.Shading.Color = ParseColor(cell.BackgroundColor);
                }

                if (cell.BorderWidth > 0)
                {
                    target.Borders.Width = Unit.FromPoint(cell.BorderWidth);
                    target.Borders.Color = ParseColor(cell.BorderColorValue ?? "#000000");
                }

                Render(cell, target.Elements, 0, fontSize, 0, 0);
                columnIndex += (int)cell.Span;
            }
        }

        /// <summary>
        /// Reads "#rrggbb" as an opaque colour.
        /// </summary>
        private static Color ParseColor(string color)
        {
            // An eight-digit "#aarrggbb" value also parses, but the byte casts keep only the low
            // three bytes. Its alpha is therefore dropped and the colour is drawn opaque, whereas
            // QuestPDF would apply the transparency.
            var rgb = Convert.ToUInt32(color.TrimStart('#'), 16);
            return new Color((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
        }
    }
}
