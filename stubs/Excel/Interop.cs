// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel): Excel is a host program
// that can't be had here. These are only the types and members the program calls. The application
// keeps its workbooks; each workbook has one sheet (Sheet.cs) holding, per cell, what the calls set:
// value, font bold/size/colour index, wrap, borders, and the column widths. Setting a property of a
// range of several cells sets it on each cell. When Visible is true the active sheet is shown in a
// plain window (SheetWindow.cs), which follows later changes when the message loop next runs.
//
// Reading back (for tests, no window needed): the caller's own API, on the active workbook's sheet.
//   app.get_Range("C6", Missing.Value).Value2       the cell's value (numbers are held as double,
//                                                   DBNull as null, as a cell holds them)
//   .Font.Bold (bool), .Font.Size (double, 11 when not set), .Font.ColorIndex (int, -4105 when not
//   set), .WrapText (bool), .ColumnWidth (double, in characters, 8.43 when not set)
// A range of several cells reads back its top-left cell (its first column for ColumnWidth).
// Borders are not read back; the window draws them. A test that looks at the window itself (an open
// Form of type SheetWindow holding one DataGridView) calls Application.DoEvents() first.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        bool visible;
        SheetWindow window;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        /// <summary>Shows the active sheet in a window (an empty window before any workbook is
        /// added), or hides it.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (visible)
                {
                    if (window == null || window.IsDisposed)
                    {
                        window = new SheetWindow();
                        window.FormClosed += (s, e) => { visible = false; window = null; };
                    }
                    window.Fill(Workbooks.Active?.Sheet);
                    window.Show();
                }
                else
                    window?.Hide();
            }
        }

        /// <summary>A cell, or the rectangle from Cell1 to Cell2, of the active workbook's sheet.
        /// Cells are given as "A1" addresses; Cell2 may be Missing.Value.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Sheet sheet = Workbooks.Active?.Sheet
                ?? throw new COMException("No workbook is open.");
            Sheet.ParseAddress((string)Cell1, out int r1, out int c1);
            int r2 = r1, c2 = c1;
            if (Cell2 != null && !(Cell2 is Missing))
                Sheet.ParseAddress((string)Cell2, out r2, out c2);
            return new Range(sheet, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2), RangeKind.Cells);
        }

        /// <summary>Called by a sheet after each change, so the window follows the active sheet.</summary>
        internal void SheetChanged(Sheet sheet)
        {
            if (visible && window != null && sheet == Workbooks.Active?.Sheet)
                window.FillLater(sheet);
        }
    }

    public class Workbooks
    {
        readonly Application app;
        int count;

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        internal Workbook Active { get; private set; }

        /// <summary>Adds a blank workbook ("Book1", "Book2", …) and makes it the active one.
        /// Template is not used.</summary>
        public Workbook Add(object Template)
        {
            Active = new Workbook(new Sheet(app, "Book" + ++count));
            app.SheetChanged(Active.Sheet);
            return Active;
        }
    }

    public class Workbook
    {
        internal Workbook(Sheet sheet)
        {
            Sheet = sheet;
        }

        internal Sheet Sheet { get; }
    }

    internal enum RangeKind { Cells, Rows, Columns }

    public class Range
    {
        readonly Sheet sheet;
        readonly int top, left, bottom, right;
        readonly RangeKind kind;

        internal Range(Sheet sheet, int top, int left, int bottom, int right, RangeKind kind)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
            this.kind = kind;
            Font = new Font(this);
        }

        public object Value2
        {
            get { return sheet.Peek(top, left).Value; }
            set { Set(c => c.Value = Sheet.CellValue(value)); }
        }

        public Font Font { get; }

        public object WrapText
        {
            get { return sheet.Peek(top, left).Wrap; }
            set { Set(c => c.Wrap = Convert.ToBoolean(value)); }
        }

        public object ColumnWidth
        {
            get { return sheet.ColumnWidth(left); }
            set
            {
                for (int col = left; col <= right; col++)
                    sheet.ColumnWidths[col] = Convert.ToDouble(value);
                sheet.Changed();
            }
        }

        public Range Rows => new Range(sheet, top, left, bottom, right, RangeKind.Rows);
        public Range Columns => new Range(sheet, top, left, bottom, right, RangeKind.Columns);

        /// <summary>Columns: each column of the range gets the width of its longest text within the
        /// range (a wrapped cell counts at most the column's width); a column with no text in the
        /// range keeps its width. Rows: row heights always fit their text, as Excel's do by
        /// default, so nothing changes.</summary>
        public object AutoFit()
        {
            if (kind != RangeKind.Columns)
                return null;
            for (int col = left; col <= right; col++)
            {
                double width = 0;
                for (int row = top; row <= bottom; row++)
                {
                    Cell cell = sheet.Peek(row, col);
                    string text = Sheet.Text(cell.Value);
                    if (text.Length == 0)
                        continue;
                    double w = text.Length * cell.Size / 11 * (cell.Bold ? 1.1 : 1) + 0.71;
                    width = Math.Max(width, cell.Wrap ? Math.Min(w, sheet.ColumnWidth(col)) : w);
                }
                if (width > 0)
                    sheet.ColumnWidths[col] = Math.Round(width, 2);
            }
            sheet.Changed();
            return null;
        }

        /// <summary>Draws a border on the outer edges of the range (xlThin: 1 pixel, xlMedium: 2).</summary>
        public void BorderAround(XlLineStyle LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            int width = Weight == XlBorderWeight.xlThin ? 1 : 2;
            for (int row = top; row <= bottom; row++)
            {
                sheet.Get(row, left).LeftBorder = width;
                sheet.Get(row, right).RightBorder = width;
            }
            for (int col = left; col <= right; col++)
            {
                sheet.Get(top, col).TopBorder = width;
                sheet.Get(bottom, col).BottomBorder = width;
            }
            sheet.Changed();
        }

        internal Cell First => sheet.Peek(top, left);

        internal void Set(Action<Cell> change)
        {
            for (int row = top; row <= bottom; row++)
                for (int col = left; col <= right; col++)
                    change(sheet.Get(row, col));
            sheet.Changed();
        }
    }

    public class Font
    {
        readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public object Bold
        {
            get { return range.First.Bold; }
            set { range.Set(c => c.Bold = Convert.ToBoolean(value)); }
        }

        public object Size
        {
            get { return range.First.Size; }
            set { range.Set(c => c.Size = Convert.ToDouble(value)); }
        }

        public object ColorIndex
        {
            get { return range.First.ColorIndex; }
            set { range.Set(c => c.ColorIndex = Convert.ToInt32(value)); }
        }
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
    }

    public enum XlBorderWeight
    {
        xlThin = 2,
        xlMedium = -4138,
    }

    public enum XlColorIndex
    {
        xlColorIndexAutomatic = -4105,
    }
}
