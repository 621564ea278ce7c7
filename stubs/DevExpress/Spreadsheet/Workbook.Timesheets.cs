// Stand-in for the spreadsheet workbook's writing side (DevExpress.Spreadsheet: a new workbook's
// first sheet, Worksheet.Import of a table, Workbook.SaveDocument), saving Excel Open XML files
// through ClosedXML. A stand-in: cell values only, no formatting.
using System;
using System.Data;
using System.Linq;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public partial class Workbook
    {
        /// <summary>A new workbook has one empty sheet.</summary>
        public Workbook() { Worksheets.Add(new Worksheet("Sheet1")); }

        /// <summary>Writes every sheet's cell values to an Excel workbook file.</summary>
        public void SaveDocument(string fileName, DocumentFormat format)
        {
            using (var book = new XLWorkbook())
            {
                foreach (Worksheet sheet in Worksheets)
                {
                    IXLWorksheet ws = book.Worksheets.Add(sheet.Name);
                    for (int r = 0; r < sheet.Rows.Count; r++)
                        for (int c = 0; c < sheet.Rows[r].Length; c++)
                            if (sheet.Rows[r][c] != null) ws.Cell(r + 1, c + 1).Value = sheet.Rows[r][c];
                }
                book.SaveAs(fileName);
            }
        }
    }

    public partial class Worksheet
    {
        /// <summary>Puts a table's rows (and its column names first, when asked) from the given zero-based cell.</summary>
        public void Import(DataTable table, bool addHeader, int firstRowIndex, int firstColumnIndex)
        {
            var rows = table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v is DBNull ? null : v).ToArray()).ToList();
            if (addHeader) rows.Insert(0, table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray());
            for (int i = 0; i < rows.Count; i++)
            {
                int r = firstRowIndex + i;
                while (Rows.Count <= r) Rows.Add(new object[0]);
                object[] row = Rows[r];
                if (row.Length < firstColumnIndex + rows[i].Length) Array.Resize(ref row, firstColumnIndex + rows[i].Length);
                Array.Copy(rows[i], 0, row, firstColumnIndex, rows[i].Length);
                Rows[r] = row;
            }
        }
    }
}
