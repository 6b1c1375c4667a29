// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel): Excel is a host program
// that can't be had here. This is the plain window that shows a sheet as Excel would show the unsaved
// workbook: columns A, B, C…, numbered rows, the values, bold and sized fonts, font colours of the
// standard palette's first eight indexes, column widths, cell borders, wrapped text in rows as high
// as it needs, and unwrapped text running on over empty cells to its right (numbers align right).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    internal sealed class SheetWindow : Form
    {
        static readonly Color[] Palette =
            { Color.Black, Color.White, Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Magenta, Color.Cyan };
        const TextFormatFlags TextFlags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;

        readonly DataGridView grid;
        readonly Dictionary<(double, bool), System.Drawing.Font> fonts = new Dictionary<(double, bool), System.Drawing.Font>();
        readonly double digitWidth; // pixels per character of column width, as Excel counts them
        Sheet sheet;
        bool fillPending;

        public SheetWindow()
        {
            Name = Text = "Excel";
            Size = new Size(900, 600);
            grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, RowHeadersWidth = 50, BackgroundColor = SystemColors.Window,
            };
            grid.DefaultCellStyle.Font = CellFont(11, false);
            grid.DefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
            grid.DefaultCellStyle.SelectionForeColor = Color.Black;
            grid.RowTemplate.Height = grid.DefaultCellStyle.Font.Height + 6;
            digitWidth = TextRenderer.MeasureText("0000000000", grid.DefaultCellStyle.Font, Size.Empty, TextFormatFlags.NoPadding).Width / 10.0;
            grid.CellPainting += PaintCell;
            Controls.Add(grid);
        }

        /// <summary>Shows the sheet (none: an empty window): the used cells and a margin of blank ones.</summary>
        public void Fill(Sheet sheet)
        {
            this.sheet = sheet;
            Text = sheet == null ? "Excel" : sheet.Name + " - Excel";
            int rows = 0, cols = 0;
            if (sheet != null)
            {
                foreach (var key in sheet.Cells.Keys)
                {
                    rows = System.Math.Max(rows, key.Row);
                    cols = System.Math.Max(cols, key.Col);
                }
                foreach (int col in sheet.ColumnWidths.Keys)
                    cols = System.Math.Max(cols, col);
                rows = System.Math.Max(rows + 5, 30);
                cols = System.Math.Max(cols + 2, 10);
            }
            grid.SuspendLayout();
            grid.RowCount = 0;
            grid.ColumnCount = cols;
            for (int c = 0; c < cols; c++)
            {
                DataGridViewColumn column = grid.Columns[c];
                column.HeaderText = Sheet.ColumnName(c + 1);
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = (int)(sheet.ColumnWidth(c + 1) * digitWidth + 5);
            }
            if (cols > 0)
                grid.RowCount = rows;
            for (int r = 0; r < grid.RowCount; r++)
                grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
            if (sheet != null)
                foreach (var entry in sheet.Cells)
                {
                    Cell cell = entry.Value;
                    DataGridViewRow row = grid.Rows[entry.Key.Row - 1];
                    DataGridViewCell gridCell = row.Cells[entry.Key.Col - 1];
                    string text = Sheet.Text(cell.Value);
                    System.Drawing.Font font = CellFont(cell.Size, cell.Bold);
                    gridCell.Value = text;
                    gridCell.Style.Font = font;
                    gridCell.Style.ForeColor = cell.ColorIndex >= 1 && cell.ColorIndex <= Palette.Length ? Palette[cell.ColorIndex - 1] : Color.Black;
                    gridCell.Style.WrapMode = cell.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
                    if (cell.Value is double)
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The row grows to the cell's font, and to all lines of wrapped text.
                    int height = cell.Wrap
                        ? TextRenderer.MeasureText(text, font, new Size(grid.Columns[entry.Key.Col - 1].Width - 4, 0), TextFlags | TextFormatFlags.WordBreak).Height
                        : font.Height;
                    row.Height = System.Math.Max(row.Height, height + 6);
                }
            grid.ResumeLayout();
        }

        /// <summary>Fills the window again once the calls in progress are done (when the message loop
        /// next runs), so a long run of changes costs one refill.</summary>
        public void FillLater(Sheet sheet)
        {
            this.sheet = sheet;
            if (fillPending || !IsHandleCreated)
                return;
            fillPending = true;
            BeginInvoke((MethodInvoker)(() =>
            {
                fillPending = false;
                if (!IsDisposed)
                    Fill(this.sheet);
            }));
        }

        System.Drawing.Font CellFont(double size, bool bold)
        {
            if (!fonts.TryGetValue((size, bold), out System.Drawing.Font font))
                fonts[(size, bold)] = font = new System.Drawing.Font(FontFamily.GenericSansSerif, (float)size, bold ? FontStyle.Bold : FontStyle.Regular);
            return font;
        }

        /// <summary>Paints a cell's background and grid lines, then the text shown in it (its own, or
        /// unwrapped left-aligned text running on from a cell to its left over empty ones), then its
        /// borders.</summary>
        void PaintCell(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (sheet == null || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            Rectangle b = e.CellBounds;
            DataGridViewRow row = grid.Rows[e.RowIndex];
            int col = e.ColumnIndex, x = b.Left;
            while (col > 0 && string.IsNullOrEmpty(row.Cells[col].Value as string))
                x -= grid.Columns[--col].Width;
            string text = row.Cells[col].Value as string;
            DataGridViewCellStyle style = row.Cells[col].InheritedStyle;
            bool wrap = style.WrapMode == DataGridViewTriState.True;
            bool right = style.Alignment == DataGridViewContentAlignment.MiddleRight;
            if (!string.IsNullOrEmpty(text) && (col == e.ColumnIndex || !(wrap || right)))
            {
                System.Drawing.Region clip = e.Graphics.Clip;
                e.Graphics.SetClip(b, System.Drawing.Drawing2D.CombineMode.Intersect);
                Rectangle area = wrap || right ? Rectangle.Inflate(b, -2, 0) : new Rectangle(x + 2, b.Top, 10000, b.Height);
                TextRenderer.DrawText(e.Graphics, text, style.Font, area, style.ForeColor,
                    TextFlags | (wrap ? TextFormatFlags.WordBreak : 0) | (right ? TextFormatFlags.Right : 0));
                e.Graphics.Clip = clip;
            }
            if (sheet.Cells.TryGetValue((e.RowIndex + 1, e.ColumnIndex + 1), out Cell cell))
            {
                Line(e.Graphics, cell.LeftBorder, b.Left, b.Top, b.Left, b.Bottom - 1);
                Line(e.Graphics, cell.TopBorder, b.Left, b.Top, b.Right - 1, b.Top);
                Line(e.Graphics, cell.RightBorder, b.Right - 1, b.Top, b.Right - 1, b.Bottom - 1);
                Line(e.Graphics, cell.BottomBorder, b.Left, b.Bottom - 1, b.Right - 1, b.Bottom - 1);
            }
            e.Handled = true;
        }

        static void Line(Graphics g, int width, int x1, int y1, int x2, int y2)
        {
            if (width == 0)
                return;
            using (var pen = new Pen(Color.Black, width))
                g.DrawLine(pen, x1, y1, x2, y2);
        }
    }
}
