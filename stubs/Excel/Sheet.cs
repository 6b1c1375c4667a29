// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel): Excel is a host program
// that can't be had here. This is the in-memory sheet behind a workbook: the cells that calls have
// set, by row and column (1-based), and the column widths in characters.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Office.Interop.Excel
{
    internal sealed class Cell
    {
        public object Value;
        public bool Bold;
        public double Size = 11;
        public int ColorIndex = (int)XlColorIndex.xlColorIndexAutomatic;
        public bool Wrap;
        public int LeftBorder, TopBorder, RightBorder, BottomBorder; // line width in pixels, 0 for none
    }

    internal sealed class Sheet
    {
        public const double StandardWidth = 8.43;
        static readonly Cell Blank = new Cell();

        readonly Application app;
        public readonly string Name;
        public readonly Dictionary<(int Row, int Col), Cell> Cells = new Dictionary<(int, int), Cell>();
        public readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();

        public Sheet(Application app, string name)
        {
            this.app = app;
            Name = name;
        }

        public Cell Get(int row, int col)
        {
            if (!Cells.TryGetValue((row, col), out Cell cell))
                Cells[(row, col)] = cell = new Cell();
            return cell;
        }

        /// <summary>The cell if it was set, else a blank one (not to be changed).</summary>
        public Cell Peek(int row, int col) => Cells.TryGetValue((row, col), out Cell cell) ? cell : Blank;

        public double ColumnWidth(int col) => ColumnWidths.TryGetValue(col, out double w) ? w : StandardWidth;

        public void Changed() => app.SheetChanged(this);

        /// <summary>"B12" to row 12, column 2.</summary>
        public static void ParseAddress(string address, out int row, out int col)
        {
            int i = 0;
            col = 0;
            while (i < address.Length && char.IsLetter(address[i]))
                col = col * 26 + char.ToUpperInvariant(address[i++]) - 'A' + 1;
            row = int.Parse(address.Substring(i), CultureInfo.InvariantCulture);
        }

        /// <summary>1 to "A", 27 to "AA".</summary>
        public static string ColumnName(int col)
        {
            string name = "";
            for (; col > 0; col = (col - 1) / 26)
                name = (char)('A' + (col - 1) % 26) + name;
            return name;
        }

        /// <summary>What a cell holds for a value: numbers as double, DBNull as empty.</summary>
        public static object CellValue(object value)
        {
            if (value is DBNull)
                return null;
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Decimal:
                    return Convert.ToDouble(value);
                default:
                    return value;
            }
        }

        /// <summary>The text a cell shows.</summary>
        public static string Text(object value) => Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
    }
}
