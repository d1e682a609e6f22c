/*
 * Lets the user build a sale from recipes and book it against stock. Choosing a recipe in the
 * combo sets r and lists its products in dgInfo. Add multiplies each product's per-unit quantity
 * by the entered count and merges the result into the static sale table bound to dgData, but only
 * after EnoughQuantities has checked stock for every product. OK adds each listed quantity to that
 * product's "Разход", appends one row per product to "Продажби", saves both tables and closes;
 * Cancel closes without booking anything. Two picture boxes act as image buttons with hover and
 * pressed looks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Welsabex
{
    public class frmBuyReceipt : Form
    {
        /// <summary>
        /// The recipe shown in dgInfo and added by btnAdd_Click; it stays null until a combo item
        /// is selected.
        /// </summary>
        private Receipt r;
        private IContainer components;
        private GroupBox groupBox1;
        private Button btnAdd;
        public DataGridView dgInfo;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private TextBox txtQuantity;
        private ComboBox cbReceipts;
        private Label label2;
        private Label label1;
        public DataGridView dgData;
        /// <summary>
        /// Both tables are static, so every instance of this dialog shares one sale list.
        /// FormClosing clears it so the next dialog starts empty.
        /// </summary>
        private static DataTable products = globals.data.Tables["Продукти"];
        /// <summary>
        /// The sale list, one row per product name. Rows.Find(p.Name) on it requires its primary
        /// key to be the product column. On OK its first three columns are copied into "Продажби",
        /// and UpdateStatus sums its "Общо" column.
        /// </summary>
        private static DataTable table = globals.data.Tables["Рецепта TID"];
        private PictureBox pbCancel;
        private PictureBox pbOK;
        private Label lblCount;
        private Label lblTotal;

        /// <summary>
        /// Recipes go into the combo in list order, and cbReceipts_SelectedIndexChanged relies on
        /// that order.
        /// </summary>
        public frmBuyReceipt()
        {
            this.InitializeComponent();

            // Setting the source raises DataSourceChanged, so dgData_DataSourceChanged styles the
            // generated columns at this point.
            this.dgData.AutoGenerateColumns = true;
            this.dgData.DataSource = table;

            foreach (Receipt receipt in globals.book.receipts)
            {
                this.cbReceipts.Items.Add(receipt.Name);
            }

            if (this.cbReceipts.Items.Count > 0)
            {
                // This raises SelectedIndexChanged, which sets r and fills dgInfo. With no
                // recipes, r stays null.
                this.cbReceipts.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shared by both picture-box buttons; the hover image is looked up by name in the
        /// resources.
        /// </summary>
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            var pb = (PictureBox)sender;
            // The name minus its "pb" prefix picks the image, e.g. "pbOK" gives "OK2" on hover and
            // "OK1" on leave.
            pb.Image = (Image)Properties.Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "2");
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            var pb = (PictureBox)sender;
            pb.Image = (Image)Properties.Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "1");
        }

        /// <summary>
        /// Pressing switches to StretchImage so the whole image is squeezed into the smaller box.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            var pb = (PictureBox)sender;
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            // The control shrinks slightly to look pressed. MouseUp restores the size from the
            // image.
            pb.Width -= 4;
            pb.Height -= 2;
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            var pb = (PictureBox)sender;
            // The size is restored from the image before AutoSize is turned back on, which undoes
            // the shrink from MouseDown.
            pb.Size = pb.Image.Size;
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        /// <summary>
        /// Both image buttons share this handler and are told apart by control name; any name other
        /// than "pbOK" cancels.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            var pb = (PictureBox)sender;
            if (pb.Name.Equals("pbOK"))
            {
                // Find needs a primary key on the product column of "Продукти". Each sale row adds
                // its quantity to that product's "Разход".
                foreach (DataRow dr in table.Rows)
                {
                    DataRow pr = products.Rows.Find(dr["Продукт"]);

                    pr["Разход"] = Convert.ToSingle(pr["Разход"]) + Convert.ToSingle(dr["Количество"]);
                    pr["Дата"] = DateTime.Now;

                    // Each new row holds a null first value, the sale row's first three columns,
                    // and then the current time.
                    globals.data.Tables["Продажби"].Rows.Add(
                        null, dr[0], dr[1], dr[2], DateTime.Now);
                }

                // Both saves run before DialogResult is set. Setting it closes the form, and
                // FormClosing clears the sale list.
                DataBase.SaveDataTable(products);
                DataBase.SaveDataTable(globals.data.Tables["Продажби"]);

                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Styles the generated columns by their lowercased header text. For example, a header
        /// containing "Цена" lowercases to "цена" and is shown as currency with two decimals. The
        /// "продукт" column takes the spare width, and every other column fits its content.
        /// </summary>
        private void dgData_DataSourceChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn col in this.dgData.Columns)
            {
                string name = col.HeaderText.ToLower();

                if (name.Contains("цена") || name.Contains("цени") || name.Contains("баланс") || name.Contains("общо"))
                {
                    col.DefaultCellStyle.Format = "C2";
                }

                if (col.ValueType == typeof(string))
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                if (name.Equals("продукт"))
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
        }

        private void DecimalTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys, '.' and ',' get through. Pasted text is not filtered, so
            // the parse below still needs its catch.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
            {
                e.Handled = true;
                return;
            }
        }

        private void cbReceipts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbReceipts.SelectedIndex != -1)
            {
                // The combo was filled in the same order as globals.book.receipts, so the index
                // maps straight to a recipe.
                this.r = globals.book.receipts[this.cbReceipts.SelectedIndex];

                // Clearing first leaves only the newly chosen recipe's products, numbered from 1.
                this.dgInfo.Rows.Clear();
                int count = 1;
                foreach (Product p in r.products)
                {
                    this.dgInfo.Rows.Add(count++, p.Name, p.Quantity);
                }
            }
            else
            {
                this.r = null;
            }
        }

        /// <summary>
        /// Cancelling every selection leaves the ingredients grid with no highlighted row.
        /// </summary>
        private void dgInfo_SelectionChanged(object sender, EventArgs e)
        {
            this.dgInfo.ClearSelection();
        }

        /// <summary>
        /// Adds kol units of the chosen recipe. Each product contributes kol times its per-unit
        /// quantity: a count of 3 with 0.5 per unit adds 1.5. The count is parsed before r is
        /// checked, so an invalid count shows the error even when no recipe exists.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            float kol;

            try
            {
                // Either separator is mapped to globals.DecPoint before parsing.
                kol = Convert.ToSingle(txtQuantity.Text.Replace(globals.FalseDecPoint, globals.DecPoint));
            }
            catch (Exception)
            {
                Dialogs.MsgBox.Show("Моля, въведете валидно количество.", "Невалидно количество", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // With no recipes none is chosen, and there is nothing to add.
            if (r == null)
                return;

            // Every product is checked before any row changes, so a recipe is added whole or not
            // at all.
            if (EnoughQuantities(r, kol))
            {
                foreach (Product p in r.products)
                {
                    DataRow dr = table.Rows.Find(p.Name);

                    if (dr != null)
                    {
                        // A product shared by several recipes keeps a single row, and its quantity
                        // accumulates.
                        dr["Количество"] = Convert.ToSingle(dr["Количество"]) + kol * p.Quantity;
                    }
                    else
                    {
                        table.Rows.Add(p.Name, kol * p.Quantity);
                    }
                }

                UpdateStatus();
            }
            else
            {
                Dialogs.MsgBox.Show("Няма достъчна наличност от продуктите за тази рецепта.", "Недостатъчна наличност", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Recomputes both footer labels from the sale table. Each label keeps its fixed-length
        /// prefix and has its number replaced.
        /// </summary>
        private void UpdateStatus()
        {
            double total = 0;
            foreach (DataRow dr in table.Rows)
            {
                total += Convert.ToDouble(dr["Общо"].ToString());
            }

            // 6 keeps the "Общо: " prefix.
            lblTotal.Text = lblTotal.Text.Substring(0, 6) + Functions.GetCurrencyString(total);
            // 10 keeps the "Артикули: " prefix.
            lblCount.Text = lblCount.Text.Substring(0, 10) + table.Rows.Count.ToString();
        }

        /// <summary>
        /// Because table is static, rows left here would carry over into the next dialog.
        /// </summary>
        private void frmBuyReceipt_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.dgData.CancelEdit();
            // The grid is detached before Clear, so it does not react to the rows being removed.
            this.dgData.DataSource = null;
            table.Clear();
        }

        /// <summary>
        /// The grid has already removed the row from the bound table, so the totals are recomputed
        /// from the rows that remain.
        /// </summary>
        private void dgData_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Returns true only when every product of r exists in "Продукти" and its "Кр салдо" covers
        /// the amount already listed plus kol times its per-unit quantity. A recipe with no
        /// products passes. The first product that fails ends the check.
        /// </summary>
        private bool EnoughQuantities(Receipt r, float kol)
        {
            foreach (Product p in r.products)
            {
                DataRow dr = products.Rows.Find(p.Name);
                DataRow tdr = table.Rows.Find(p.Name);

                // Quantity already in the sale list counts against stock. For example, stock 10
                // with 6 listed, and 2 per unit times 3 units: 6 + 6 = 12 > 10, so the add is
                // refused.
                float sum = (tdr == null) ? 0 : Convert.ToSingle(tdr["Количество"]);

                if (dr == null || p.Quantity * kol + sum > Convert.ToSingle(dr["Кр салдо"]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler above. pbOK and pbCancel share the same five
        /// mouse and click handlers, dgInfo is filled by hand through its three fixed columns, and
        /// dgData gets its columns from the bound table.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle7 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.btnAdd = new Button();
            this.dgInfo = new DataGridView();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.txtQuantity = new TextBox();
            this.cbReceipts = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dgData = new DataGridView();
            this.pbCancel = new PictureBox();
            this.pbOK = new PictureBox();
            this.lblCount = new Label();
            this.lblTotal = new Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).BeginInit();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.dgInfo);
            this.groupBox1.Controls.Add(this.txtQuantity);
            this.groupBox1.Controls.Add(this.cbReceipts);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(7, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(398, 184);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Рецепта";
            this.btnAdd.Location = new Point(315, 24);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Добави";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.dgInfo.AllowUserToAddRows = false;
            this.dgInfo.AllowUserToDeleteRows = false;
            this.dgInfo.AllowUserToResizeRows = false;
            this.dgInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.dgInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgInfo.BackgroundColor = Color.White;
            this.dgInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgInfo.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column8, this.Column1, this.Column2
            });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellStyle.BackColor = Color.AliceBlue;
            cellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgInfo.DefaultCellStyle = cellStyle;
            this.dgInfo.Location = new Point(10, 51);
            this.dgInfo.Name = "dgInfo";
            this.dgInfo.ReadOnly = true;
            cellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle2.BackColor = Color.Gainsboro;
            cellStyle2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            cellStyle2.ForeColor = SystemColors.WindowText;
            cellStyle2.SelectionBackColor = SystemColors.Highlight;
            cellStyle2.SelectionForeColor = SystemColors.HighlightText;
            cellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgInfo.RowHeadersDefaultCellStyle = cellStyle2;
            this.dgInfo.RowHeadersVisible = false;
            this.dgInfo.Size = new Size(379, 123);
            this.dgInfo.TabIndex = 4;
            this.dgInfo.TabStop = false;
            this.dgInfo.Tag = "OffsetY=-100";
            this.dgInfo.SelectionChanged += new EventHandler(this.dgInfo_SelectionChanged);
            this.Column8.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Column8.HeaderText = "№";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 44;
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Продукт";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            cellStyle3.Format = "N2";
            cellStyle3.NullValue = null;
            this.Column2.DefaultCellStyle = cellStyle3;
            this.Column2.HeaderText = "Количество";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 101;
            this.txtQuantity.BackColor = Color.White;
            this.txtQuantity.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.txtQuantity.ForeColor = Color.Black;
            this.txtQuantity.Location = new Point(218, 25);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new Size(73, 20);
            this.txtQuantity.TabIndex = 3;
            this.txtQuantity.KeyPress += new KeyPressEventHandler(this.DecimalTextBox_KeyPress);
            this.cbReceipts.BackColor = Color.White;
            this.cbReceipts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReceipts.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.cbReceipts.ForeColor = Color.Black;
            this.cbReceipts.FormattingEnabled = true;
            this.cbReceipts.Location = new Point(41, 24);
            this.cbReceipts.Name = "cbReceipts";
            this.cbReceipts.Size = new Size(122, 21);
            this.cbReceipts.TabIndex = 2;
            this.cbReceipts.SelectedIndexChanged += new EventHandler(this.cbReceipts_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(186, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(32, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Кол:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Име:";
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToResizeRows = false;
            cellStyle4.BackColor = Color.AliceBlue;
            this.dgData.AlternatingRowsDefaultCellStyle = cellStyle4;
            this.dgData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            cellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle5.BackColor = Color.Gainsboro;
            cellStyle5.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            cellStyle5.ForeColor = SystemColors.WindowText;
            cellStyle5.SelectionBackColor = SystemColors.Highlight;
            cellStyle5.SelectionForeColor = SystemColors.HighlightText;
            cellStyle5.WrapMode = DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = cellStyle5;
            this.dgData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellStyle6.BackColor = SystemColors.Window;
            cellStyle6.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            cellStyle6.ForeColor = Color.Black;
            cellStyle6.SelectionBackColor = SystemColors.Highlight;
            cellStyle6.SelectionForeColor = SystemColors.HighlightText;
            cellStyle6.WrapMode = DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = cellStyle6;
            this.dgData.Location = new Point(7, 196);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            cellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle7.BackColor = Color.Gainsboro;
            cellStyle7.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            cellStyle7.ForeColor = SystemColors.WindowText;
            cellStyle7.SelectionBackColor = SystemColors.Highlight;
            cellStyle7.SelectionForeColor = SystemColors.HighlightText;
            cellStyle7.WrapMode = DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = cellStyle7;
            this.dgData.Size = new Size(398, 153);
            this.dgData.TabIndex = 1;
            this.dgData.TabStop = false;
            this.dgData.Tag = "OffsetY=-100";
            this.dgData.UserDeletedRow += new DataGridViewRowEventHandler(this.dgData_UserDeletedRow);
            this.dgData.DataSourceChanged += new EventHandler(this.dgData_DataSourceChanged);
            this.pbCancel.Anchor = AnchorStyles.Bottom;
            this.pbCancel.Cursor = Cursors.Hand;
            this.pbCancel.Image = global::Welsabex.Properties.Resources.Cancel1;
            this.pbCancel.Location = new Point(200, 382);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new Size(86, 26);
            this.pbCancel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCancel.TabIndex = 33;
            this.pbCancel.TabStop = false;
            this.pbCancel.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbCancel.Click += new EventHandler(this.Button_Click);
            this.pbCancel.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbCancel.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbCancel.MouseEnter += new EventHandler(this.Button_MouseEnter);
            this.pbOK.Anchor = AnchorStyles.Bottom;
            this.pbOK.Cursor = Cursors.Hand;
            this.pbOK.Image = global::Welsabex.Properties.Resources.OK1;
            this.pbOK.Location = new Point(127, 382);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new Size(65, 27);
            this.pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbOK.TabIndex = 32;
            this.pbOK.TabStop = false;
            this.pbOK.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbOK.Click += new EventHandler(this.Button_Click);
            this.pbOK.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbOK.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbOK.MouseEnter += new EventHandler(this.Button_MouseEnter);
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(8, 352);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(73, 15);
            this.lblCount.TabIndex = 34;
            this.lblCount.Text = "Артикули: 0";
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.lblTotal.ForeColor = Color.MediumBlue;
            this.lblTotal.Location = new Point(225, 352);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(180, 17);
            this.lblTotal.TabIndex = 35;
            this.lblTotal.Text = "Общо: 0";
            this.lblTotal.TextAlign = ContentAlignment.MiddleRight;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(413, 412);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOK);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBuyReceipt";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Рецепти - продажба";
            this.FormClosing += new FormClosingEventHandler(this.frmBuyReceipt_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
