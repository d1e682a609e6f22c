/*
 * Shows a Charting.Chart with three series of five daily values each, and lets two drop-down lists
 * restyle it. The lists are filled with every value of the ChartStyles and LegendStyles enums, and
 * selecting one writes it straight to the chart's ChartStyle or LegendStyle property. The
 * constructor needs the controls that InitializeComponent creates, so that call must come first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Charting;

namespace ChartExample
{
    /// <summary>
    /// Shows a chart of three series (a loss that goes below zero and a day with no data), and lets
    /// the user switch the chart and legend styles. Hovering a point or bar shows its tooltip.
    /// </summary>
    public class frmExample : Form
    {
        private Chart chart;
        private Label lblStyle;
        private ComboBox cbStyle;
        private Label lblLegend;
        private ComboBox cbLegend;

        public frmExample()
        {
            InitializeComponent();

            Series income = new Series("Приходи", Color.Blue);
            income.AddRange(new double[] { 120, 95, 137, 80, 110 });
            Series costs = new Series("Разходи", Color.Red);
            costs.AddRange(new double[] { 70, 60, double.NaN, 90, 65 });
            Series profit = new Series("Печалба", Color.Green);
            profit.AddRange(new double[] { 50, 35, 20, -10, 45 });
            // The chart gets its data before the style lists are filled, so any style picked from
            // the lists applies to a chart that already has series.
            chart.SetSeries(income, costs, profit);

            cbStyle.DataSource = Enum.GetValues(typeof(ChartStyles));
            cbLegend.DataSource = Enum.GetValues(typeof(LegendStyles));
        }

        private void cbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is a boxed ChartStyles value because the list's DataSource is
            // Enum.GetValues of that type, so the unboxing cast matches.
            chart.ChartStyle = (ChartStyles)cbStyle.SelectedItem;
        }

        private void cbLegend_SelectedIndexChanged(object sender, EventArgs e)
        {
            chart.LegendStyle = (LegendStyles)cbLegend.SelectedItem;
        }

        private void InitializeComponent()
        {
            this.chart = new Charting.Chart();
            this.lblStyle = new System.Windows.Forms.Label();
            this.cbStyle = new System.Windows.Forms.ComboBox();
            this.lblLegend = new System.Windows.Forms.Label();
            this.cbLegend = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chart.Location = new System.Drawing.Point(8, 40);
            this.chart.Name = "chart";
            this.chart.Size = new System.Drawing.Size(560, 340);
            this.chart.TabIndex = 4;
            this.chart.XAxisName = "ден";
            this.chart.XAxisStart = 1;
            this.chart.YAxisName = "лв.";
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSize = true;
            this.lblStyle.Location = new System.Drawing.Point(8, 12);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Text = "Вид:";
            this.lblStyle.TabIndex = 0;
            // 
            // cbStyle
            // 
            this.cbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStyle.Location = new System.Drawing.Point(56, 8);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Size = new System.Drawing.Size(120, 21);
            this.cbStyle.TabIndex = 1;
            this.cbStyle.SelectedIndexChanged += new System.EventHandler(this.cbStyle_SelectedIndexChanged);
            // 
            // lblLegend
            // 
            this.lblLegend.AutoSize = true;
            this.lblLegend.Location = new System.Drawing.Point(200, 12);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Text = "Легенда:";
            this.lblLegend.TabIndex = 2;
            // 
            // cbLegend
            // 
            this.cbLegend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLegend.Location = new System.Drawing.Point(264, 8);
            this.cbLegend.Name = "cbLegend";
            this.cbLegend.Size = new System.Drawing.Size(120, 21);
            this.cbLegend.TabIndex = 3;
            this.cbLegend.SelectedIndexChanged += new System.EventHandler(this.cbLegend_SelectedIndexChanged);
            // 
            // frmExample
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(576, 388);
            this.Controls.Add(this.chart);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.cbStyle);
            this.Controls.Add(this.lblLegend);
            this.Controls.Add(this.cbLegend);
            this.Name = "frmExample";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Графика";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
