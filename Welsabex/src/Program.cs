/*
 * Holds two read-only report windows and the program's entry point, all sharing state through
 * globals. frmReport turns the criteria rows of FilterTable into one DataView RowFilter expression
 * over a table, binds it to its grid, and totals quantity × price for sales and deliveries. From
 * there the user can hide columns through frmColumns, save the visible rows as XML, or print the
 * form. frmClients lists every member and guest card with a visit that has started but not ended.
 * Program loads settings, tables, the recipe book and the licensing state, then asks for an
 * employee number before it opens frmMain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Dialogs;
using System.Globalization;
using Printing;

namespace Welsabex
{
    /// <summary>
    /// Shows one table, filtered, in a read-only grid. The pbOK, pbSave and pbPrint picture boxes
    /// act as buttons, and a right click on a column header chooses which columns are visible.
    /// </summary>
    public class frmReport : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pbSave;
        private PictureBox pbOK;
        private PictureBox pbPrint;
        private DataGridView dgData;
        private SaveFileDialog dlgSave;
        private Label lblSum;
        /// <summary>
        /// table is the source that the report views. FilterTable holds the criteria rows, with the
        /// columns Колона, Оператор and Стойност, and SetTableByDataFilter reads them once from the
        /// constructor.
        /// </summary>
        private DataTable table, FilterTable;
        /// <summary>
        /// Holds one visibility flag per table column. It is passed to frmColumns, which reads and
        /// may change it while its dialog is open.
        /// </summary>
        private System.Collections.BitArray columns;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the designer layout: a read-only grid that sizes itself to its cells, three
        /// picture boxes that share the same five mouse handlers, and lblSum, hidden until the
        /// constructor fills it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport));
            this.dgData = new System.Windows.Forms.DataGridView();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.pbSave = new System.Windows.Forms.PictureBox();
            this.pbOK = new System.Windows.Forms.PictureBox();
            this.pbPrint = new System.Windows.Forms.PictureBox();
            this.lblSum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgData.Location = new System.Drawing.Point(12, 12);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.Size = new System.Drawing.Size(690, 438);
            this.dgData.TabIndex = 17;
            this.dgData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgData_ColumnHeaderMouseClick);
            this.dgData.DataSourceChanged += new System.EventHandler(this.dgData_DataSourceChanged);
            // 
            // dlgSave
            // 
            this.dlgSave.Filter = "XML файл (*.xml)|*.xml";
            this.dlgSave.Title = "Запиши като";
            // 
            // pbSave
            // 
            this.pbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSave.Image = global::Welsabex.Properties.Resources.Save1;
            this.pbSave.Location = new System.Drawing.Point(399, 462);
            this.pbSave.Name = "pbSave";
            this.pbSave.Size = new System.Drawing.Size(86, 26);
            this.pbSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbSave.TabIndex = 20;
            this.pbSave.TabStop = false;
            this.pbSave.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.pbSave.Click += new System.EventHandler(this.Button_Click);
            this.pbSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.pbSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.pbSave.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // pbOK
            // 
            this.pbOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbOK.Image = global::Welsabex.Properties.Resources.OK1;
            this.pbOK.Location = new System.Drawing.Point(324, 462);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new System.Drawing.Size(65, 27);
            this.pbOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbOK.TabIndex = 19;
            this.pbOK.TabStop = false;
            this.pbOK.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.pbOK.Click += new System.EventHandler(this.Button_Click);
            this.pbOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.pbOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.pbOK.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // pbPrint
            // 
            this.pbPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPrint.Image = global::Welsabex.Properties.Resources.Print1;
            this.pbPrint.Location = new System.Drawing.Point(229, 462);
            this.pbPrint.Name = "pbPrint";
            this.pbPrint.Size = new System.Drawing.Size(86, 26);
            this.pbPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPrint.TabIndex = 18;
            this.pbPrint.TabStop = false;
            this.pbPrint.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.pbPrint.Click += new System.EventHandler(this.Button_Click);
            this.pbPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.pbPrint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.pbPrint.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // lblSum
            // 
            this.lblSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSum.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblSum.Location = new System.Drawing.Point(530, 472);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(172, 17);
            this.lblSum.TabIndex = 21;
            this.lblSum.Text = "Сума: ";
            this.lblSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSum.Visible = false;
            // 
            // frmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(714, 497);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.pbSave);
            this.Controls.Add(this.pbOK);
            this.Controls.Add(this.pbPrint);
            this.Controls.Add(this.dgData);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmReport";
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion


        //Constructor
        public frmReport(DataTable table, DataTable FilterTable)
        {
            // Must run first, because every line below uses dgData, lblSum or the form title that
            // it creates.
            InitializeComponent();

            this.table = table;
            // Columns are generated from the bound view in the table's column order. The
            // header-click handler relies on this when it matches grid column i to table column i.
            dgData.AutoGenerateColumns = true;
            // There is one bit per table column, in table order, and all start as true, so every
            // column is visible at first.
            columns = new System.Collections.BitArray(table.Columns.Count, true);
            // FilterTable must be set before SetTableByDataFilter reads it a few lines below.
            this.FilterTable = FilterTable;

            //Text
            this.Text = "Справка - " + table.TableName.ToLower();
            //Set the data to the datagridview by the filter criteria
            SetTableByDataFilter();

            //SUM
            if (table.TableName.Equals("Продажби") || table.TableName.Equals("Доставки"))
            {
                // Only the sales and deliveries tables get a total; for every other table lblSum
                // stays hidden.
                double sum = 0;
                // Only the rows that pass the filter are summed. Both "Кол" and "Цена" columns
                // must exist. For example, 3 × 2.50 + 1 × 4.00 = 11.50.
                foreach (DataGridViewRow r in dgData.Rows)
                    sum += Convert.ToDouble(r.Cells["Кол"].Value) * Convert.ToDouble(r.Cells["Цена"].Value);
                // The amount is added after the "Сума: " text, rounded to 2 decimals, followed by
                // the current culture's currency symbol.
                lblSum.Text += Math.Round(sum, 2).ToString() + " " + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
                lblSum.Visible = true;
            } 
        }

        //----------------------------------------EVENTS---------------------------------------------
        #region Events

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            // The sender is always one of the three picture boxes wired in InitializeComponent.
            PictureBox pb = (PictureBox)sender;
            // The image name comes from the control name without "pb": "pbSave" gives "Save2" on
            // hover, and MouseLeave gives "Save1". Resource names must follow this pattern.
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
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            // Shrinking by 4×2 px with a stretched image gives a pressed look. MouseUp restores
            // the size to the image size.
            pb.Width -= 4; pb.Height -= 2;
        }

        /// <summary>
        /// Setting the size back to the image's own size undoes the 4×2 shrink from MouseDown, and
        /// AutoSize then keeps the box fitted to the image.
        /// </summary>
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Size = pb.Image.Size;
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        /// <summary>
        /// One handler serves all three boxes and tells them apart by control name. pbOK closes the
        /// form, pbSave exports, and any other box, which here is pbPrint, prints.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Name.Equals("pbOK"))
            {
                // Setting DialogResult closes the form when it is shown modally.
                DialogResult = DialogResult.OK;
                return;
            }
            if (pb.Name.Equals("pbSave"))
            {
                // A filter that failed left the grid with no rows to save.
                if (dgData.DataSource != null && dlgSave.ShowDialog() == DialogResult.OK)
                {
                    // Commits any cell edit still open before the view is copied.
                    dgData.EndEdit();
                    // ToTable copies only the rows and columns the view exposes, under the
                    // original table name. AcceptChanges then clears row states on this copy only.
                    DataTable tempTab = ((DataView)dgData.DataSource).ToTable(table.TableName);
                    tempTab.AcceptChanges();
                    // Writes to the path chosen in dlgSave, whose filter offers only .xml files.
                    tempTab.WriteXml(dlgSave.FileName);
                }
            }
            else
            {
                // Prints this form itself. Unlike frmClients, extraWidth is not set here.
                FormPrinting pr = new FormPrinting(this);                
                pr.LabelInBold = false;
                pr.Print();
            }
        }

        /// <summary>
        /// Runs when SetTableByDataFilter binds the view and walks the columns the grid made from
        /// it, so the formats are applied again on each new binding.
        /// </summary>
        private void dgData_DataSourceChanged(object sender, EventArgs e)
        {
            string columnName;
            foreach (DataGridViewColumn c in dgData.Columns)
            {
                // Lower-casing lets a capitalised header such as "Цена" match the lower-case words
                // below.
                columnName = c.HeaderText.ToLower();
                // Columns whose header contains a price, balance or sum word are shown as currency
                // with 2 decimals.
                if (columnName.Contains("цена") || columnName.Contains("цени") || columnName.Contains("баланс") || columnName.Contains("сума"))
                    c.DefaultCellStyle.Format = "C2";
                // Text columns are aligned left, while the default style aligns right.
                if (c.ValueType == typeof(string))
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            }
        }

        /// <summary>
        /// Choose the columns with a context menu for showing
        /// </summary>
        private void dgData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button opens the column chooser; a left click keeps the grid's normal
            // header behaviour.
            if (e.Button == MouseButtons.Right)
            {
                // The count comes from the table, so it matches the one-bit-per-column layout of
                // columns.
                int length = table.Columns.Count;
                frmColumns f = new frmColumns(table, columns);
                f.ShowDialog(this);
                // The bits are read after the dialog closes, so any change frmColumns makes to the
                // shared BitArray shows here. Grid column i must match table column i.
                for (int i = 0; i < length; ++i)
                    dgData.Columns[i].Visible = columns[i];
            }
        }

        #endregion

        //---------------------------------------PRIVATE METHODS-------------------------------------
        #region Private methods

        /// <summary>
        /// Applies the criteria to the datagridview data
        /// </summary>
        private void SetTableByDataFilter()
        {
            // The view shows every row until RowFilter is set, and it is bound to the grid only if
            // the whole expression is accepted.
            DataView BindTable = new DataView(table);
            try
            {
                string value = string.Empty, str;
                // value grows one condition at a time, and str holds a single condition before it
                // is joined. For example, the rows (Кол, >, 5) and (Дата, <=, D) give "[Кол] > '5'
                // " and then " AND [Дата] < 'D+1 day'".
                bool dateFiltered = false;
                // Filter rows with an empty operator or value are skipped. Every other row adds
                // one condition, and all conditions are joined with AND.
                foreach (DataRow r in FilterTable.Rows)
                    if (!string.IsNullOrEmpty(r["Оператор"].ToString()) && !string.IsNullOrEmpty(r["Стойност"].ToString()))
                        if (table.Columns[r["Колона"].ToString()].DataType == typeof(DateTime))
                        {
                            // Date criteria are turned into ranges over whole days, because a
                            // stored date can carry a time of day.
                            if (r["Оператор"].Equals("="))
                            {
                                str = "[" + r["Колона"].ToString() + "] >= '" + r["Стойност"].ToString() + "' ";
                                // The first condition stands alone and every later one is prefixed
                                // with AND. The same pattern repeats in each branch below.
                                if (value == string.Empty)
                                    value = str;
                                else
                                    value += " AND " + str;

                                // An "=" on a date column matches the whole day: the row above
                                // sets ">= D" and this adds "< D + 1 day". For example, D at 00:00
                                // keeps times up to, but not including, the next midnight.
                                value += " AND [" + r["Колона"].ToString() + "] < '" + Convert.ToDateTime(r["Стойност"]).AddDays(1).ToString() + "'";
                                // Only an "=" date condition stops the default date limit below
                                // from being added.
                                dateFiltered = true;
                            }
                            else if (r["Оператор"].Equals(">="))
                            {
                                // ">=" starts at the value, so the day before stays out whatever
                                // its time.
                                str = "[" + r["Колона"].ToString() + "] >= '" + Convert.ToDateTime(r["Стойност"]).ToString() + "' ";
                                if (value == string.Empty)
                                    value = str;
                                else
                                    value += " AND " + str;
                            }
                            else if (r["Оператор"].Equals("<="))
                            {
                                // "<=" is written as "< value + 1 day", so the whole last day is
                                // included.
                                str = "[" + r["Колона"].ToString() + "] < '" + Convert.ToDateTime(r["Стойност"]).AddDays(1).ToString() + "' ";
                                if (value == string.Empty)
                                    value = str;
                                else
                                    value += " AND " + str;
                            }
                            else if (r["Оператор"].Equals("<>"))
                            {
                                str = "([" + r["Колона"].ToString() + "] < '" + r["Стойност"].ToString() + "' ";
                                if (value == string.Empty)
                                    value = str;
                                else
                                    value += " AND " + str;

                                // "<>" on a date leaves out the whole day D as "< D OR >= D + 1
                                // day". The bracket opened in the row above is closed here, so the
                                // OR is not mixed with the conditions joined by AND around it.
                                value += " OR [" + r["Колона"].ToString() + "] >= '" + Convert.ToDateTime(r["Стойност"]).AddDays(1).ToString() + "') ";
                            }
                            else if (value == string.Empty)
                                value = "[" + r["Колона"].ToString() + "] " + r["Оператор"].ToString() + " '" + r["Стойност"].ToString() + "' ";
                            else
                                value += " AND [" + r["Колона"].ToString() + "] " + r["Оператор"].ToString() + " '" + r["Стойност"].ToString() + "'";
                        }
                        // An apostrophe in the value is doubled, as the filter's quoted text needs.
                        else if (value == string.Empty)
                            value = "[" + r["Колона"].ToString() + "] " + r["Оператор"].ToString() + " '" + r["Стойност"].ToString().Replace("'", "''") + "' ";
                        else
                            value += " AND [" + r["Колона"].ToString() + "] " + r["Оператор"].ToString() + " '" + r["Стойност"].ToString().Replace("'", "''") + "'";

                // Tables with a "Дата" column get an upper limit of frmReportSet.date plus one
                // day, unless an "=" date condition was already given.
                if (table.Columns.Contains("Дата"))
                    if (!dateFiltered)
                    {
                        //DATE FILTER
                        str = "[Дата] < '" + frmReportSet.date.AddDays(1).ToString() + "' ";
                        // If frmReportSet.date is 10 March at 00:00, rows up to but not including
                        // 11 March at 00:00 pass. This limit is added together with any ">=" or
                        // "<=" date condition.
                        if (value == string.Empty)
                            value = str;
                        else
                            value += " AND " + str;
                    }

                // RowFilter throws on an expression it cannot parse. The catch below then shows
                // the message, and the grid is left without a data source, so the sum in the
                // constructor adds up zero rows.
                BindTable.RowFilter = value;
                // Binding raises DataSourceChanged, which formats the newly generated columns.
                dgData.DataSource = BindTable;
            }
            catch (Exception ex)
            {
                // Errors from an unknown column name, a date that cannot be converted or an
                // expression that cannot be parsed all end here. The form still opens, with an
                // empty grid.
                MsgBox.Show(ex.Message, "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion
    }
}

namespace Welsabex
{
    /// <summary>
    /// Lists everyone now in the club, members from Клиенти and guest cards, in an unbound
    /// three-column grid with a total count. pbPrint prints it and pbOK closes it.
    /// </summary>
    public class frmClients : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pbPrint;
        private PictureBox pbOK;
        private DataGridView dgData;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Label lblTotal;

        //Constructor
        public frmClients()
        {
            // Must precede the lines below, which append to the title and label text that it sets.
            InitializeComponent();

            // The designer title ends in " - ", so the current date and short time complete it.
            this.Text += Functions.GetDateTimeString(DateTime.Now);

            // A person is inside when a visit start is set and the visit end is empty.
            foreach (DataRow r in globals.data.Tables["Клиенти"].Rows)
                if (r["Посл посещение от"] != DBNull.Value && r["Посл посещение до"] == DBNull.Value)
                    dgData.Rows.Add(new object[] { r[0].ToString(), r["Име"].ToString() + " " + r["Фамилия"].ToString(), Functions.GetDateTimeString(r["Посл посещение от"]) });

            // Guest cards use column 0 as the number and column 1 as the name.
            foreach (DataRow r in globals.data.Tables["Карти за гости"].Rows)
                if (r["Посл посещение от"] != DBNull.Value && r["Посл посещение до"] == DBNull.Value)
                    dgData.Rows.Add(new object[] { r[0].ToString(), r[1].ToString(), Functions.GetDateTimeString(r["Посл посещение от"]) });

            // This sorts by the cells' formatted date strings, in text order.
            dgData.Sort(dgData.Columns[2], System.ComponentModel.ListSortDirection.Ascending);
            // The count covers members and guests together.
            lblTotal.Text += dgData.Rows.Count.ToString();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Unlike frmReport, the grid has its own three columns
        /// (number, name, entry time), and the constructor adds rows directly instead of binding a
        /// data source.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.pbPrint = new System.Windows.Forms.PictureBox();
            this.pbOK = new System.Windows.Forms.PictureBox();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPrint
            // 
            this.pbPrint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.pbPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPrint.Image = Properties.Resources.Print1;
            this.pbPrint.Location = new System.Drawing.Point(240, 358);
            this.pbPrint.Name = "pbPrint";
            this.pbPrint.Size = new System.Drawing.Size(86, 26);
            this.pbPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPrint.TabIndex = 45;
            this.pbPrint.TabStop = false;
            this.pbPrint.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.pbPrint.Click += new System.EventHandler(this.Button_Click);
            this.pbPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.pbPrint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.pbPrint.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // pbOK
            // 
            this.pbOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.pbOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbOK.Image = Properties.Resources.OK1;
            this.pbOK.Location = new System.Drawing.Point(169, 358);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new System.Drawing.Size(65, 27);
            this.pbOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbOK.TabIndex = 43;
            this.pbOK.TabStop = false;
            this.pbOK.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.pbOK.Click += new System.EventHandler(this.Button_Click);
            this.pbOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.pbOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.pbOK.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeColumns = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgData.Columns.AddRange(new DataGridViewColumn[] {
            this.Column4,
            this.Column1,
            this.Column2});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.Location = new System.Drawing.Point(6, 12);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            this.dgData.Size = new System.Drawing.Size(483, 340);
            this.dgData.TabIndex = 46;
            this.dgData.TabStop = false;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Column4.HeaderText = "Клиент №";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 82;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Име";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Column2.HeaderText = "Влязъл в";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 79;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotal.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTotal.Location = new System.Drawing.Point(3, 363);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(55, 16);
            this.lblTotal.TabIndex = 47;
            this.lblTotal.Text = "Общо: ";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmClients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(494, 388);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.pbPrint);
            this.Controls.Add(this.pbOK);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClients";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Клиенти в клуба - ";
            ((System.ComponentModel.ISupportInitialize)(this.pbPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        //----------------------------------------EVENTS---------------------------------------------
        #region Events

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            // These are the same image-swap and press handlers as in frmReport. They need
            // resources named after the control without its "pb" prefix, with the suffix 1 or 2.
            var pb = (PictureBox)sender;
            pb.Image = (Image)Properties.Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "2");
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            var pb = (PictureBox)sender;
            pb.Image = (Image)Properties.Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "1");
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            var pb = (PictureBox)sender;
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            pb.Width -= 4; pb.Height -= 2;
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            var pb = (PictureBox)sender;
            pb.Size = pb.Image.Size;
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            var pb = (PictureBox)sender;
            if (pb.Name.Equals("pbOK"))
            {
                // Closes the form directly instead of setting DialogResult as frmReport does.
                this.Close();
                return;
            }            
            // Any box other than pbOK is pbPrint. extraWidth is set to 0 here, while frmReport
            // leaves it unset.
            FormPrinting pr = new FormPrinting(this);            
            pr.LabelInBold = false;
            pr.extraWidth = 0;
            pr.Print();
        }

        #endregion
    }
}

namespace Welsabex
{
    static class Program
    {
        /// <summary>
        /// Начало на програмата: зарежда настройките, данните и регистрацията, иска номера на
        /// служителя и отваря главния прозорец.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Init must finish before LogIn, because LogIn looks the number up in globals.data,
            // which Init loads.
            Init();
            // Cancelling the login ends the program without opening frmMain.
            if (LogIn())
            {
                Application.Run(new frmMain());
            }
        }

        internal static void Init()
        {
            globals.settings = Settings.Load(globals.SettingsFile);
            globals.data = DataBase.Load();
            // The recipe book is kept as Recipes.xml in the same folder as the table files.
            globals.book = ReceiptBook.Load(System.IO.Path.Combine(DataBase.Folder, "Recipes.xml"));
            // The licensing control is created by its ProgId, as in the Solar example, so it is
            // found through COM registration.
            globals.oSolar = (Solar.Solarcontrol)Microsoft.VisualBasic.Interaction.CreateObject("Solar.Solarcontrol", "");
            // ProductSerial is later passed back to the control's RegisterApplication together
            // with the key the user enters.
            globals.ProductSerial = globals.oSolar.GenerateSerial(globals.oSolar.ApplicationName, globals.oSolar.ApplicationKey);
            // Пробният период и удължението му не са закупени типове.
            switch (globals.oSolar.CheckAppRegistration())
            {
                // Only these three types count as registered; any other value falls to Trial.
                case Solar.REGISTERATIONTYPE.Personal:
                case Solar.REGISTERATIONTYPE.Professional:
                case Solar.REGISTERATIONTYPE.Enterprise:
                    globals.RegType = RegistrationType.Registered;
                    break;
                default:
                    globals.RegType = RegistrationType.Trial;
                    break;
            }
        }

        /// <summary>
        /// Иска номера на служителя, докато не бъде въведен познат номер. Без отговор - false.
        /// </summary>
        internal static bool LogIn()
        {
            // Repeats until a known number is entered or the box is closed. A wrong number shows a
            // message and asks again.
            while (true)
            {
                object number = InputBox.Show(typeof(int), "Служител №");
                if (number == null)
                {
                    return false;
                }
                // Rows.Find searches by the primary key of Служители, so the boxed number must
                // match the type of that key.
                DataRow user = globals.data.Tables["Служители"].Rows.Find(number);
                if (user != null)
                {
                    // The row found is cast to the typed row class and kept in globals.user.
                    globals.user = (СлужителиRow)user;
                    return true;
                }
                MsgBox.Show("Няма служител с номер " + number.ToString() + ".", "Непознат служител", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
