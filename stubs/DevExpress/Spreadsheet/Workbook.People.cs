// Stand-in for the spreadsheet workbook's sheets and cells (DevExpress.Spreadsheet: Workbook.LoadDocument
// from a file, Worksheets, Worksheet.Cells[row, column], Cell.Value.TextValue/NumericValue). A stand-in:
// the cell values of an Excel workbook (.xls or .xlsx, whichever the file is) read through ExcelDataReader
// (ClosedXML's DocumentFormat.OpenXml namespace would hide the code's own DocumentFormat enums).
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace DevExpress.Spreadsheet
{
    public partial class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();

        /// <summary>Reads every sheet's cell values; the file's own format decides how it is read.</summary>
        public void LoadDocument(string fileName, DocumentFormat format)
        {
            Worksheets.Clear();
            text.Clear();
            using (var stream = File.OpenRead(fileName))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
                do
                {
                    var sheet = new Worksheet(reader.Name);
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = reader.GetValue(i);
                        sheet.Rows.Add(row);
                        text.AppendLine(string.Join("\t", row));
                    }
                    Worksheets.Add(sheet);
                } while (reader.NextResult());
        }
    }

    public partial class Worksheet
    {
        internal Worksheet(string name) { Name = name; Cells = new CellRange(this); }
        public string Name { get; }
        internal List<object[]> Rows { get; } = new List<object[]>();
        public CellRange Cells { get; }
    }

    /// <summary>The cells of a sheet by zero-based row and column; a cell past the data is empty.</summary>
    public class CellRange
    {
        readonly Worksheet sheet;
        internal CellRange(Worksheet sheet) { this.sheet = sheet; }
        public Cell this[int row, int column]
        {
            get { return new Cell(row < sheet.Rows.Count && column < sheet.Rows[row].Length ? sheet.Rows[row][column] : null); }
        }
    }

    public class Cell
    {
        internal Cell(object value) { Value = new CellValue(value); }
        public CellValue Value { get; }
    }

    /// <summary>A text cell has TextValue; a number (or date) cell has NumericValue and no TextValue.</summary>
    public class CellValue
    {
        readonly object value;
        internal CellValue(object value) { this.value = value; }
        public string TextValue { get { return value as string; } }
        public double NumericValue { get { return value is DateTime d ? d.ToOADate() : value is IConvertible c && !(value is string) ? c.ToDouble(null) : 0; } }
        public bool IsEmpty { get { return value == null; } }
    }
}
