/*
 * Charts a daily net balance of sales minus deliveries for each month in a list, one coloured
 * series per month. The constructor calls CalcSeries in list order. CalcSeries filters the sales
 * and delivery tables in globals.data to one month and nets quantity times price into a per-day
 * array for the chart. Two picture boxes act as buttons: one closes the dialog and the other saves
 * the chart image. Shared mouse handlers swap resource images by control name to show hover and
 * pressed states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

namespace Welsabex
{
    public class frmBalance : Form
    {
        private IContainer components;
        private Charting.Chart chart;
        private Panel panel;
        private PictureBox pbOK;
        private PictureBox pbSave;
        /// <summary>
        /// Its filter entries must stay in the same order as the switch in Button_Click.
        /// </summary>
        private SaveFileDialog dlgSave;

        /// <summary>
        /// CalcSeries picks a colour by the month's position, so more than five months throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static readonly Color[] colors = new Color[] { Color.Blue, Color.Red, Color.Green, Color.DarkGoldenrod, Color.Indigo };
        /// <summary>
        /// Read once when the type loads, so a later change to the current culture does not change
        /// the series names.
        /// </summary>
        private static readonly string[] MonthNames = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The starting images OK1 and Save1 follow the name-plus-digit pattern that the mouse
        /// handlers rebuild from each control's Name.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBalance));
            this.chart = new Charting.Chart();
            this.panel = new Panel();
            this.pbOK = new PictureBox();
            this.pbSave = new PictureBox();
            this.dlgSave = new SaveFileDialog();
            this.panel.SuspendLayout();
            ((ISupportInitialize)this.pbOK).BeginInit();
            ((ISupportInitialize)this.pbSave).BeginInit();
            this.SuspendLayout();
            this.chart.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.chart.BackColor = Color.WhiteSmoke;
            this.chart.BorderStyle = BorderStyle.FixedSingle;
            this.chart.DecimalPlaces = 2;
            this.chart.ForeColor = Color.Black;
            this.chart.LegendFixedToBottom = true;
            this.chart.LegendStyle = Charting.LegendStyles.Vertical;
            this.chart.Location = new Point(8, 8);
            this.chart.Margin = new Padding(3, 4, 3, 4);
            this.chart.Name = "chart";
            this.chart.Size = new Size(617, 380);
            this.chart.TabIndex = 0;
            this.chart.XAxisName = "ден";
            this.chart.XAxisStart = 1;
            this.chart.YAxisName = "";
            this.chart.YMarksDistance = 20f;
            this.panel.Anchor = AnchorStyles.Bottom;
            this.panel.Controls.Add(this.pbOK);
            this.panel.Controls.Add(this.pbSave);
            this.panel.Location = new Point(222, 391);
            this.panel.Name = "panel";
            this.panel.Size = new Size(188, 32);
            this.panel.TabIndex = 23;
            this.pbOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pbOK.Cursor = Cursors.Hand;
            this.pbOK.Image = Properties.Resources.OK1;
            this.pbOK.Location = new Point(14, 3);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new Size(65, 27);
            this.pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbOK.TabIndex = 23;
            this.pbOK.TabStop = false;
            this.pbOK.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbOK.Click += new EventHandler(this.Button_Click);
            this.pbOK.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbOK.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbOK.MouseEnter += new EventHandler(this.Button_MouseEnter);
            this.pbSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbSave.Cursor = Cursors.Hand;
            this.pbSave.Image = Properties.Resources.Save1;
            this.pbSave.Location = new Point(89, 3);
            this.pbSave.Name = "pbSave";
            this.pbSave.Size = new Size(86, 26);
            this.pbSave.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbSave.TabIndex = 24;
            this.pbSave.TabStop = false;
            this.pbSave.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbSave.Click += new EventHandler(this.Button_Click);
            this.pbSave.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbSave.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbSave.MouseEnter += new EventHandler(this.Button_MouseEnter);
            this.dlgSave.Filter = "BMP файл (*.bmp)|*.bmp|GIF файл (*.gif)|*.gif|JPEG файл (*.jpg)|*.jpg|PNG файл (*.png)|*.png|TIFF файл (*.tiff)|*.tiff|Метафайл (*.wmf)|*.wmf|Подобрен метафайл (*.emf)|*.emf";
            this.dlgSave.Title = "Запиши като";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(632, 427);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.chart);
            this.ForeColor = Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBalance";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Баланс";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((ISupportInitialize)this.pbOK).EndInit();
            ((ISupportInitialize)this.pbSave).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// An empty list gives an empty series array, which is still passed to SetSeries.
        /// </summary>
        public frmBalance(List<DateTime> months)
        {
            this.InitializeComponent();
            // The Y axis is labelled with the current culture's currency symbol, because the
            // plotted values are amounts of money.
            chart.YAxisName = NumberFormatInfo.CurrentInfo.CurrencySymbol;

            int pos = 0;
            Charting.Series[] series = new Charting.Series[months.Count];

            foreach (DateTime from in months)
            {
                // The index is read before pos++ runs, so series[0] gets position 0 and the list
                // order sets the colours.
                series[pos] = CalcSeries(from, pos++);
            }

            // The chart receives all series in one call, after every month has been calculated.
            chart.SetSeries(series);
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            // These handlers are attached only to pbOK and pbSave, so the sender is always one of
            // those two picture boxes.
            PictureBox pb = (PictureBox)sender;
            // The resource name is the control name without "pb" plus a state suffix: pbOK shows
            // "OK2" on hover and "OK1" otherwise.
            pb.Image = (Image)Properties.Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "2");
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = (Image)Properties.Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "1");
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // Leaving AutoSize first lets the width and height change stick, and the image scales
            // into the smaller box.
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            // Shrinking the stretched image by 4×2 pixels gives a pressed look. MouseUp restores
            // the image's own size.
            pb.Width -= 4;
            pb.Height -= 2;
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // This resets the box to its current image's size and returns to AutoSize. For
            // example, OK1 at 65×27 is pressed to 61×25 and restored to 65×27.
            pb.Size = pb.Image.Size;
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // The dispatch goes by control Name, so renaming a box breaks this check as well as
            // the image lookup.
            if (pb.Name.Equals("pbOK"))
            {
                // Setting DialogResult on a form shown with ShowDialog closes it.
                DialogResult = DialogResult.OK;
            }
            else if (pb.Name.Equals("pbSave"))
            {
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    // FilterIndex is 1-based and follows the order of dlgSave.Filter, so a new
                    // filter entry needs its own case.
                    switch (dlgSave.FilterIndex)
                    {
                        // The format comes from the chosen filter entry, not from the extension
                        // typed in the file name.
                        case 1: chart.Image.Save(dlgSave.FileName, ImageFormat.Bmp); break;
                        case 2: chart.Image.Save(dlgSave.FileName, ImageFormat.Gif); break;
                        case 3: chart.Image.Save(dlgSave.FileName, ImageFormat.Jpeg); break;
                        case 4: chart.Image.Save(dlgSave.FileName, ImageFormat.Png); break;
                        case 5: chart.Image.Save(dlgSave.FileName, ImageFormat.Tiff); break;
                        case 6: chart.Image.Save(dlgSave.FileName, ImageFormat.Wmf); break;
                        case 7: chart.Image.Save(dlgSave.FileName, ImageFormat.Emf); break;
                    }
                }
            }
        }

        private Charting.Series CalcSeries(DateTime from, int pos)
        {
            // The range is half-open and ends one month later. The array below is sized for from's
            // month, so from should be the first day, or rows from the next month land in the same
            // day slots.
            DateTime to = from.AddMonths(1);

            // The dates are written into the filter text in the current culture's short date
            // format.
            string filter = "Дата >= '" + from.ToShortDateString() + "' AND Дата < '" + to.ToShortDateString() + "'";
            // CurrentRows leaves out deleted rows, so removed sales or deliveries do not count.
            DataView salesView = new DataView(globals.data.Tables["Продажби"], filter, "Дата", DataViewRowState.CurrentRows);
            DataView deliveriesView = new DataView(globals.data.Tables["Доставки"], filter, "Дата", DataViewRowState.CurrentRows);

            // ToTable copies the filtered rows into standalone tables, which the loops below read.
            DataTable sales = salesView.ToTable();
            DataTable deliveries = deliveriesView.ToTable();

            // One slot per day of the month, for example 30 for April. Days with no rows stay at
            // 0.
            double[] bal = new double[DateTime.DaysInMonth(from.Year, from.Month)];

            foreach (DataRow dr in sales.Rows)
            {
                DateTime dt = Convert.ToDateTime(dr["Дата"]);
                int dayPos = dt.Day - 1;
                // Each slot holds that day's net, not a running total: a sale of 3 at 12.50 adds
                // 37.5, and deliveries subtract the same way.
                bal[dayPos] += Convert.ToSingle(dr["Кол"]) * Convert.ToSingle(dr["Цена"]);
            }

            foreach (DataRow dr in deliveries.Rows)
            {
                DateTime dt = Convert.ToDateTime(dr["Дата"]);
                int dayPos = dt.Day - 1;
                // A delivery of 10 at 2.00 subtracts 20, so a day with that delivery and the 37.5
                // sale plots 17.5.
                bal[dayPos] -= Convert.ToSingle(dr["Кол"]) * Convert.ToSingle(dr["Цена"]);
            }

            // The series is named with the localized month name followed by the year, and it is
            // coloured by its position in the list.
            Charting.Series item = new Charting.Series(MonthNames[from.Month - 1] + " " + from.Year.ToString(), colors[pos]);
            item.AddRange(bal);
            return item;
        }
    }
}
