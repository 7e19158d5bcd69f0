/*
 * Writes every table of a DataSet into a new .xlsx workbook using the Open XML SDK. For each table
 * it builds the sheet data in memory, header row first. It then adds a worksheet part and
 * registers it in the workbook's sheet list. Cells are written only as inline strings or numbers,
 * so no shared string table or styles part is created.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExportToExcel
{
    /// <summary>
    /// Writes a DataSet to an .xlsx file: one worksheet per table, a header row of column names, then the rows
    /// </summary>
    public static class CreateExcelFile
    {
        /// <param name="ds">The data to write.</param>
        /// <param name="excelFilename">The file to create; a relative path is taken from the application's folder.</param>
        public static bool CreateExcelDocument(DataSet ds, string excelFilename)
        {
            if (ds == null || string.IsNullOrWhiteSpace(excelFilename)) return false;
            // A leading ~ marks an application-relative path: "~/exports/a.xlsx" becomes
            // "exports/a.xlsx" under the base directory. An absolute filename replaces the base
            // directory in Path.Combine.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, excelFilename.StartsWith("~") ? excelFilename.TrimStart('~', '/') : excelFilename);
            // Creates any missing folders so SpreadsheetDocument.Create can write the file.
            Directory.CreateDirectory(Path.GetDirectoryName(path));

            using (var document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                var sheets = workbookPart.Workbook.AppendChild(new Sheets());
                uint sheetId = 1;
                foreach (DataTable table in ds.Tables)
                {
                    var sheetData = new SheetData();
                    sheetData.AppendChild(new Row(table.Columns.Cast<DataColumn>().Select(c => TextCell(c.ColumnName))));
                    foreach (DataRow row in table.Rows)
                    {
                        // Values are taken in column order so each row lines up with the header.
                        // For example, columns Id and Name give a header of Id, Name, then cells
                        // such as 7, "x".
                        sheetData.AppendChild(new Row(table.Columns.Cast<DataColumn>().Select(c => ValueCell(row[c]))));
                    }

                    var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet(sheetData);
                    // An unnamed table is named Sheet plus its running ID, so an unnamed second
                    // table becomes "Sheet2". Names longer than 31 characters are cut to 31,
                    // Excel's sheet-name limit.
                    var name = string.IsNullOrWhiteSpace(table.TableName) ? $"Sheet{sheetId}" : table.TableName;
                    sheets.AppendChild(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = sheetId++, Name = name.Length > 31 ? name.Substring(0, 31) : name });
                }
                // Saves the workbook part before the using block disposes the document; true is
                // returned only after this finishes without an exception.
                workbookPart.Workbook.Save();
            }
            return true;
        }

        private static Cell TextCell(string text) =>
            new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(text ?? string.Empty)) };

        private static Cell ValueCell(object value)
        {
            // Null and DBNull both become an empty text cell.
            if (value == null || value == DBNull.Value) return TextCell(string.Empty);
            if (value is int || value is long || value is short || value is decimal || value is double || value is float)
            {
                // Invariant culture keeps the decimal point as a dot, so 1234.5 is written as
                // "1234.5" on any server culture.
                return new Cell { DataType = CellValues.Number, CellValue = new CellValue(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) };
            }
            // Dates are written as text in this fixed format, not as Excel date numbers. Other
            // types not listed above, such as bool or byte, are written with ToString.
            return TextCell(value is DateTime date ? date.ToString("yyyy-MM-dd HH:mm:ss") : value.ToString());
        }
    }
}
