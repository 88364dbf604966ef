using SettingsComparator.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SettingsComparator.Helper
{
    /// <summary>
    /// Writes one flat table: a header line "Name,&lt;first header&gt;,&lt;second header&gt;", then
    /// the name and both values of each row. The rows come already filtered.
    /// </summary>
    public class ExportToCsv
    {
        public bool ExportToCsvFromList(IEnumerable<NodeData> models, string fileName, string firstFileHeader, string secondFileHeader)
        {
            if (models is null || (models?.ToList().Count == 0))
            {
                return false;
            }

            try
            {
                StringBuilder csv = new();
                csv.AppendLine(string.Join(",", "Name", Quote(firstFileHeader), Quote(secondFileHeader)));

                foreach (var nodeData in models)
                {
                    csv.AppendLine(string.Join(",", Quote(nodeData.Name), Quote(nodeData.FirstValue), Quote(nodeData.SecondValue)));
                }

                File.WriteAllText(fileName, csv.ToString(), Encoding.UTF8);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A value holding a comma, a quote or a line break is put in quotes, with its quotes
        /// doubled.
        /// </summary>
        private static string Quote(string value)
        {
            value ??= "";
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }

            return value;
        }
    }
}
