/*
 * Renders comparison rows as a PDF with QuestPDF. GenericHelper.GetCategoriesDataForExport groups
 * the rows into categories, and each category becomes its own page set holding a three-column
 * table of name, first value and second value. The heading and numbered category list appear only
 * in the header of the first category's page set, which a flag shared across the page lambdas
 * controls. Any failure, whether building categories, laying out or writing the file, makes the
 * method return false instead of throwing.
 */
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using SettingsComparator.Models;
using SettingsComparator.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SettingsComparator.Helper
{
    public class ExportToPdf
    {
        private const int perPageMinRow = 40;
        public bool ExportToPdfFromList(IEnumerable<NodeData> models, FilterBy filterBy, string fileName, string firstFileHeader, string secondFileHeader)
        {
            // Null or empty input returns false and writes nothing.
            if (models is null || (models?.ToList().Count == 0))
            {
                return false;
            }

            try
            {
                var categories = GenericHelper.GetCategoriesDataForExport(models.ToList(), filterBy);
                
                var isFirstPageCreated = false;

                // With no categories, no file is written, yet the method still returns true below.
                if (categories is not null && categories.Count > 0)
                {
                    var nodeCount = 0;
                    // This total row count across categories is used only for the layout threshold
                    // below.
                    categories.ForEach(x => nodeCount += x.NodeData.Count);

                    var document = Document.Create(container =>
                    {
                        // Each category is added as a separate page set, so every category starts
                        // on a new page.
                        foreach (var category in categories.Where(category => category.NodeData != null))
                        {
                            container.Page(page =>
                            {

                                page.Size(PageSizes.A4);
                                page.Margin(2, Unit.Centimetre);
                                page.PageColor("#ffffff");
                                page.DefaultTextStyle(x => x.FontSize(7));

                                page.Header()
                                    .Column(column =>
                                    {
                                        // The flag is set only after each Page call, so this block
                                        // is built for the first category alone; ShowOnce keeps
                                        // its items off that page set's later pages.
                                        if (!isFirstPageCreated)
                                        {
                                            column.Item().ShowOnce().AlignCenter().ShowOnce().Text(Resources.SettingsComparator_Heading).SemiBold().FontSize(15).FontColor("#2196f3");

                                            column.Item().ShowOnce().PaddingLeft(10).Text(Resources.SettingsComparator_Categories + ":").Underline().Bold().FontColor("#000000");

                                            // Categories are numbered from 1 in the order
                                            // GetCategoriesDataForExport returned them, so two
                                            // categories print as "1." and "2." followed by their
                                            // names.
                                            for (int i = 1; i <= categories.Count; i++)
                                            {
                                                column.Item().ShowOnce().Row(row =>
                                                {
                                                    row.Spacing(5);
                                                    row.AutoItem().PaddingLeft(20).Text($"{i}.");
                                                    row.RelativeItem(1).Text(categories[i -1].Name);
                                                });
                                            }
                                        }
                                    });

                                page.Content()
                                    .Padding(5)
                                    .MinimalBox()
                                    .Table(table =>
                                    {
                                        table.ColumnsDefinition(columns =>
                                        {
                                            // The name column has a fixed width of 250 points, and
                                            // the two value columns split the remaining width
                                            // equally.
                                            columns.ConstantColumn(250);
                                            columns.RelativeColumn();
                                            columns.RelativeColumn();
                                        });

                                        // QuestPDF repeats table header rows on each page the
                                        // table spans, so the category name and column titles
                                        // reappear after page breaks.
                                        table.Header(header =>
                                        {
                                            header.Cell().ColumnSpan(3).Element(CategoryCellStyle).Text(category.Name);
                                            header.Cell().Element(CategoryCellStyle).Text("Name");
                                            header.Cell().Element(CategoryCellStyle).Text(firstFileHeader);
                                            header.Cell().Element(CategoryCellStyle).Text(secondFileHeader);
                                        });

                                        foreach (var nodeData in category.NodeData)
                                        {
                                            table.Cell()
                                                .Element(ValueCellStyle)
                                                .ExtendHorizontal()
                                                .AlignLeft()
                                                .Text(nodeData.Name);

                                            table.Cell()
                                                 .Element(ValueCellStyle)
                                                 .Text(nodeData.FirstValue);

                                            table.Cell()
                                                 .Element(ValueCellStyle)
                                                 .Text(nodeData.SecondValue);
                                        }
                                    });

                                page.Footer()
                                    .AlignCenter()
                                    .Text(text =>
                                    {
                                        // Prints the page-label resource, the current page number,
                                        // the "of" resource and the total page count, all counted
                                        // across the whole document.
                                        text.DefaultTextStyle(x => x.FontSize(10));
                                        text.Span(Resources.SettingsComparator_Page);
                                        text.CurrentPageNumber();
                                        text.Span(Resources.SettingsComparator_Of);
                                        text.TotalPages();
                                    });
                            });

                            isFirstPageCreated = true;
                        }
                    });

                    // This is a global QuestPDF setting, so it stays in effect for later
                    // documents. With integer division, 2000 rows give 2000 / 40 + 500 = 550, and
                    // 30 rows give 500.
                    QuestPDF.Settings.DocumentLayoutExceptionThreshold = nodeCount / perPageMinRow + 500;
                    document.GeneratePdf(fileName);
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception from category building, layout or saving becomes false, so callers
                // get no detail about the cause.
                return false;
            }
        }

        internal static IContainer CellStyle(IContainer container, string backgroundColor)
        {
            // Shared cell look: grey border, the given background, padding and centered content.
            // EnsureSpace(100) moves the cell to the next page when less than 100 points remain,
            // and ShowEntire keeps its content from splitting across pages.
            return container.Border(1).BorderColor("#bdbdbd").Background(backgroundColor).PaddingVertical(3).PaddingHorizontal(5).AlignCenter().AlignMiddle().EnsureSpace(100).ShowEntire();
        }

        internal static IContainer CategoryCellStyle(IContainer container)
        {
            return CellStyle(container, "#eeeeee");
        }

        internal static IContainer ValueCellStyle(IContainer container)
        {
            return CellStyle(container, "#ffffff");
        }
    }
}
