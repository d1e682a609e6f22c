// Stands in for the outside form-printing library (namespace Printing, class FormPrinting), which is
// not to be had: it prints a form's visible labels, text boxes, combo boxes, check boxes and grids.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Printing
{
    public class FormPrinting
    {
        public bool LabelInBold;
        public int extraWidth;

        private readonly Form form;
        private List<List<Control>> rows;
        private int rowIndex, gridRow;

        public FormPrinting(Form form)
        {
            this.form = form;
        }

        public void Print()
        {
            rows = Rows();
            if (PrinterSettings.InstalledPrinters.Count > 0)
                PrintOnPrinter();
            else
                Preview();
        }

        private void PrintOnPrinter()
        {
            using (PrintDocument doc = new PrintDocument())
            {
                doc.DocumentName = form.Text;
                doc.BeginPrint += delegate { rowIndex = 0; gridRow = -1; };
                doc.PrintPage += (s, e) => e.HasMorePages = PrintPage(e.Graphics, e.MarginBounds);
                doc.Print();
            }
        }

        // Without a printer a PrintDocument has no paper (Mono throws on its page size, and so does
        // PrintPreviewDialog), so the pages are laid out on A4 with a pixel for a printer's 1/100 inch,
        // and each is drawn in a modal preview window when it comes into view.
        private void Preview()
        {
            Rectangle margins = new Rectangle(100, 100, 627, 969);
            List<int[]> starts = new List<int[]>();
            rowIndex = 0;
            gridRow = -1;
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                do starts.Add(new int[] { rowIndex, gridRow });
                while (PrintPage(g, margins));
            }
            using (Form preview = new Form())
            {
                preview.Text = "Преглед за печат - " + form.Text;
                preview.BackColor = Color.Gainsboro;
                preview.StartPosition = FormStartPosition.Manual;
                preview.Bounds = Screen.FromControl(form).WorkingArea;
                preview.AutoScroll = true;
                Button print = new Button { Text = "Печат", Location = new Point(10, 10) };
                print.Click += delegate
                {
                    if (PrinterSettings.InstalledPrinters.Count > 0) PrintOnPrinter();
                    else MessageBox.Show("Няма инсталиран принтер.", "Печат");
                };
                preview.Controls.Add(print);
                int top = 45;
                foreach (int[] start in starts)
                {
                    PictureBox page = new PictureBox();
                    page.BackColor = Color.White;
                    page.Bounds = new Rectangle(10, top, 827, 1169);
                    page.Paint += (s, e) => { rowIndex = start[0]; gridRow = start[1]; PrintPage(e.Graphics, margins); };
                    preview.Controls.Add(page);
                    top = page.Bottom + 10;
                }
                preview.ShowDialog(form);
            }
        }

        // The form's visible content as lines: controls whose tops meet share a line, left to right.
        private List<List<Control>> Rows()
        {
            List<Control> items = new List<Control>();
            Collect(form, items);
            List<List<Control>> result = new List<List<Control>>();
            foreach (Control c in items.OrderBy(c => At(c).Y))
            {
                List<Control> last = result.Count > 0 ? result[result.Count - 1] : null;
                if (last != null && !(c is DataGridView) && !(last[0] is DataGridView)
                    && At(c).Y < At(last[0]).Y + Math.Min(last[0].Height, c.Height) / 2)
                    last.Add(c);
                else
                    result.Add(new List<Control> { c });
            }
            foreach (List<Control> line in result)
                line.Sort((a, b) => At(a).X.CompareTo(At(b).X));
            return result;
        }

        private static void Collect(Control parent, List<Control> items)
        {
            foreach (Control c in parent.Controls)
            {
                if (!c.Visible)
                    continue;
                if (c is Label || c is TextBoxBase || c is ComboBox || c is CheckBox || c is DataGridView)
                    items.Add(c);
                else
                    Collect(c, items);
            }
        }

        private Point At(Control c) { return form.PointToClient(c.PointToScreen(Point.Empty)); }

        private string Text(Control c)
        {
            CheckBox cb = c as CheckBox;
            return cb == null ? c.Text : (cb.Checked ? "[X] " : "[  ] ") + cb.Text;
        }

        // Draws one page from rowIndex/gridRow on; true when more pages follow.
        private bool PrintPage(Graphics g, Rectangle m)
        {
            float y = m.Top;
            if (rowIndex == 0 && gridRow < 0)
            {
                using (Font title = new Font(form.Font.FontFamily, form.Font.Size + 4, FontStyle.Bold))
                {
                    g.DrawString(form.Text, title, Brushes.Black, m.Left, y);
                    y += title.GetHeight(g) * 1.5f;
                }
            }
            float scale = Math.Min(1f, (float)m.Width / Math.Max(1, form.ClientSize.Width));
            for (; rowIndex < rows.Count; rowIndex++)
            {
                List<Control> line = rows[rowIndex];
                if (line[0] is DataGridView)
                {
                    if (!PrintGrid((DataGridView)line[0], g, m, ref y))
                        return true;
                    continue;
                }
                float height = 0;
                List<Action> draw = new List<Action>();
                for (int i = 0; i < line.Count; i++)
                {
                    Control c = line[i];
                    float x = m.Left + At(c).X * scale;
                    float right = i + 1 < line.Count ? m.Left + At(line[i + 1]).X * scale : m.Right;
                    Font font = c is Label && LabelInBold ? new Font(c.Font, FontStyle.Bold) : c.Font;
                    RectangleF r = new RectangleF(x, 0, Math.Max(right - x, 20), 0);
                    r.Height = g.MeasureString(Text(c), font, (int)r.Width).Height;
                    height = Math.Max(height, r.Height);
                    draw.Add(() => { r.Y = y; g.DrawString(Text(c), font, Brushes.Black, r); });
                }
                if (y + height > m.Bottom && y > m.Top)
                    return true;
                draw.ForEach(d => d());
                y += height + 4;
            }
            return false;
        }

        // Prints the grid from gridRow on; false when the page is full before its last row.
        private bool PrintGrid(DataGridView grid, Graphics g, Rectangle m, ref float y)
        {
            List<DataGridViewColumn> cols = grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            float total = cols.Sum(c => c.Width + extraWidth);
            float scale = Math.Min(1f, m.Width / Math.Max(1f, total));
            Font font = grid.DefaultCellStyle.Font ?? grid.Font;
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                string[] header = cols.Select(c => c.HeaderText).ToArray();
                float headerHeight = RowHeight(g, header, cols, bold, scale);
                bool first = true;
                // The header heads the grid on each page, drawn with the first row under it (one past the
                // last row when the grid has none left); a page that is full before that row ends here.
                for (gridRow = Math.Max(gridRow, 0); gridRow <= grid.Rows.Count; gridRow++)
                {
                    DataGridViewRow row = gridRow < grid.Rows.Count ? grid.Rows[gridRow] : null;
                    if (row == null ? !first : row.IsNewRow || !row.Visible)
                        continue;
                    string[] cells = row == null ? null : cols.Select(c => CellText(row.Cells[c.Index].FormattedValue)).ToArray();
                    float height = row == null ? 0 : RowHeight(g, cells, cols, font, scale);
                    if (y + height + (first ? headerHeight : 0) > m.Bottom && (y > m.Top || !first))
                        return false;
                    if (first)
                        DrawRow(g, header, cols, bold, scale, m.Left, y, headerHeight, null, Brushes.Gainsboro);
                    y += first ? headerHeight : 0;
                    first = false;
                    if (row != null)
                        DrawRow(g, cells, cols, font, scale, m.Left, y, height, row, null);
                    y += height;
                }
            }
            gridRow = -1;
            y += 8;
            return true;
        }

        private static string CellText(object value)
        {
            if (value is bool) return (bool)value ? "X" : "";
            if (value is CheckState) return (CheckState)value == CheckState.Checked ? "X" : "";
            return value is Image ? "" : Convert.ToString(value);
        }

        private float RowHeight(Graphics g, string[] texts, List<DataGridViewColumn> cols, Font font, float scale)
        {
            float h = font.GetHeight(g);
            for (int i = 0; i < cols.Count; i++)
                h = Math.Max(h, g.MeasureString(texts[i], font, (int)Math.Max(1, (cols[i].Width + extraWidth) * scale - 4)).Height);
            return h + 4;
        }

        private void DrawRow(Graphics g, string[] texts, List<DataGridViewColumn> cols, Font font, float scale,
            float x, float y, float height, DataGridViewRow row, Brush back)
        {
            for (int i = 0; i < cols.Count; i++)
            {
                float w = (cols[i].Width + extraWidth) * scale;
                if (back != null)
                    g.FillRectangle(back, x, y, w, height);
                g.DrawRectangle(Pens.Gray, x, y, w, height);
                using (StringFormat sf = new StringFormat())
                {
                    string align = row == null ? "" : row.Cells[cols[i].Index].InheritedStyle.Alignment.ToString();
                    sf.Alignment = align.EndsWith("Right") ? StringAlignment.Far
                        : align.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Near;
                    g.DrawString(texts[i], font, Brushes.Black, new RectangleF(x + 2, y + 2, w - 4, height - 2), sf);
                }
                x += w;
            }
        }
    }
}
