/*
 * Builds a complete HTML page in memory and writes it to fileName in one step. GenericHelper
 * groups the rows into categories according to filterBy, and each category becomes a table. Every
 * caption, header and cell is HTML-encoded.
 */
using SettingsComparator.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace SettingsComparator.Helper
{
    /// <summary>
    /// Writes an HTML page with one table per export category, captioned with the category name,
    /// with the columns Name and the two file headers.
    /// </summary>
    public class ExportToHtml
    {
        public bool ExportToHtmlFromList(IEnumerable<NodeData> models, FilterBy filterBy, string fileName, string firstFileHeader, string secondFileHeader)
        {
            // Null or empty input returns false before any file is touched.
            if (models is null || (models?.ToList().Count == 0))
            {
                return false;
            }

            try
            {
                StringBuilder html = new();
                html.AppendLine("<!DOCTYPE html>");
                html.AppendLine("<html>");
                html.AppendLine("<head>");
                html.AppendLine("<meta charset=\"utf-8\" />");
                html.AppendLine("<style>table { border-collapse: collapse; margin-bottom: 20px; } th, td { border: 1px solid #bdbdbd; padding: 3px 5px; } th { background: #eeeeee; } caption { font-weight: bold; text-align: left; }</style>");
                html.AppendLine("</head>");
                html.AppendLine("<body>");

                var categories = GenericHelper.GetCategoriesDataForExport(models.ToList(), filterBy);

                // With no categories, the page is still written and holds only an empty body.
                if (categories is not null && categories.Count > 0)
                {
                    // Categories with null NodeData are skipped; a category with an empty list
                    // still gets a table with just its header row.
                    foreach (var category in categories.Where(category => category.NodeData != null))
                    {
                        html.AppendLine("<table>");
                        // Encoding turns characters such as < and & into entities, so a value
                        // cannot break the table markup.
                        html.AppendLine($"<caption>{WebUtility.HtmlEncode(category.Name)}</caption>");
                        html.AppendLine($"<tr><th>Name</th><th>{WebUtility.HtmlEncode(firstFileHeader)}</th><th>{WebUtility.HtmlEncode(secondFileHeader)}</th></tr>");

                        foreach (var nodeData in category.NodeData)
                        {
                            html.AppendLine($"<tr><td>{WebUtility.HtmlEncode(nodeData.Name)}</td><td>{WebUtility.HtmlEncode(nodeData.FirstValue)}</td><td>{WebUtility.HtmlEncode(nodeData.SecondValue)}</td></tr>");
                        }

                        html.AppendLine("</table>");
                    }
                }

                html.AppendLine("</body>");
                html.AppendLine("</html>");

                File.WriteAllText(fileName, html.ToString(), Encoding.UTF8);

                return true;
            }
            catch (Exception)
            {
                // Any failure, whether in grouping or in writing the file, returns false instead
                // of throwing.
                return false;
            }
        }
    }
}
