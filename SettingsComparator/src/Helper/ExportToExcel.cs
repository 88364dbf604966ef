using ClosedXML.Excel;
using System;
using System.Data;

namespace SettingsComparator.Helper
{
    /// <summary>
    /// Writes an .xlsx workbook with one worksheet per table of the data set, named after the
    /// table.
    /// </summary>
    public class ExportToExcel
    {
        public static bool CreateExcelDocument(DataSet ds, string fileName)
        {
            if (ds is null || ds.Tables.Count == 0)
            {
                return false;
            }

            try
            {
                using XLWorkbook workbook = new();
                foreach (DataTable dataTable in ds.Tables)
                {
                    workbook.Worksheets.Add(dataTable);
                }

                workbook.SaveAs(fileName);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
