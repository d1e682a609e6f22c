/*
 * Lets the user pick one of the tables in globals.data whose name does not end in TID, and list
 * criteria as rows of column, operator and value in a grid bound to the in-memory table filter.
 * The date limit is chosen with frmCalendar and kept in the static field date. After OK, a caller
 * reads GetFilterDataTable and frmReportSet.date. The picture-box buttons work as in the other
 * dialogs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Welsabex.Properties;

namespace Welsabex
{
    public class frmReportSet : Form
    {
        private IContainer components;
        private Label label1;
        private ComboBox cbTable;
        private DataGridView dgFilter;
        private DataGridViewComboBoxColumn colColumn;
        private DataGridViewComboBoxColumn colOperator;
        private DataGridViewTextBoxColumn colValue;
        private Label label2;
        private Label lblDate;
        private Button btnDate;
        private PictureBox pbCancel;
        private PictureBox pbOK;
        /// <summary>
        /// Three string columns, matched to the grid columns by DataPropertyName because
        /// AutoGenerateColumns is off.
        /// </summary>
        private DataTable filter;
        /// <summary>
        /// Горна граница на датата в справката; по подразбиране днес.
        /// </summary>
        public static DateTime date;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cbTable = new ComboBox();
            this.dgFilter = new DataGridView();
            this.colColumn = new DataGridViewComboBoxColumn();
            this.colOperator = new DataGridViewComboBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            this.label2 = new Label();
            this.lblDate = new Label();
            this.btnDate = new Button();
            this.pbCancel = new PictureBox();
            this.pbOK = new PictureBox();
            ((ISupportInitialize)this.dgFilter).BeginInit();
            ((ISupportInitialize)this.pbCancel).BeginInit();
            ((ISupportInitialize)this.pbOK).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Таблица :";
            // 
            // cbTable
            // 
            this.cbTable.BackColor = Color.White;
            this.cbTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTable.ForeColor = Color.Black;
            this.cbTable.FormattingEnabled = true;
            this.cbTable.Location = new Point(78, 9);
            this.cbTable.Name = "cbTable";
            this.cbTable.Size = new Size(200, 21);
            this.cbTable.Sorted = true;
            this.cbTable.TabIndex = 1;
            this.cbTable.SelectedIndexChanged += new EventHandler(this.cbTable_SelectedIndexChanged);
            // 
            // dgFilter
            // 
            this.dgFilter.AutoGenerateColumns = false;
            this.dgFilter.BackgroundColor = Color.WhiteSmoke;
            this.dgFilter.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFilter.Columns.AddRange(new DataGridViewColumn[] { this.colColumn, this.colOperator, this.colValue });
            this.dgFilter.Location = new Point(8, 38);
            this.dgFilter.Name = "dgFilter";
            this.dgFilter.Size = new Size(430, 170);
            this.dgFilter.TabIndex = 2;
            // 
            // colColumn
            // 
            this.colColumn.DataPropertyName = "Колона";
            this.colColumn.HeaderText = "Колона";
            this.colColumn.Name = "colColumn";
            this.colColumn.Width = 160;
            // 
            // colOperator
            // 
            this.colOperator.DataPropertyName = "Оператор";
            this.colOperator.HeaderText = "Оператор";
            this.colOperator.Items.AddRange(new object[] { "=", "<>", "<", ">", "<=", ">=" });
            this.colOperator.Name = "colOperator";
            this.colOperator.Width = 70;
            // 
            // colValue
            // 
            this.colValue.DataPropertyName = "Стойност";
            this.colValue.HeaderText = "Стойност";
            this.colValue.Name = "colValue";
            this.colValue.Width = 150;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 221);
            this.label2.Name = "label2";
            this.label2.Size = new Size(50, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "До дата :";
            // 
            // lblDate
            // 
            this.lblDate.BackColor = Color.White;
            this.lblDate.BorderStyle = BorderStyle.FixedSingle;
            this.lblDate.Location = new Point(78, 217);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(100, 21);
            this.lblDate.TabIndex = 4;
            this.lblDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnDate
            // 
            this.btnDate.Location = new Point(184, 216);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new Size(28, 23);
            this.btnDate.TabIndex = 5;
            this.btnDate.Text = "...";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new EventHandler(this.btnDate_Click);
            // 
            // pbCancel
            // 
            this.pbCancel.Cursor = Cursors.Hand;
            this.pbCancel.Image = Resources.Cancel1;
            this.pbCancel.Location = new Point(227, 250);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new Size(86, 26);
            this.pbCancel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCancel.TabIndex = 7;
            this.pbCancel.TabStop = false;
            this.pbCancel.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbCancel.Click += new EventHandler(this.Button_Click);
            this.pbCancel.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbCancel.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbCancel.MouseEnter += new EventHandler(this.Button_MouseEnter);
            // 
            // pbOK
            // 
            this.pbOK.Cursor = Cursors.Hand;
            this.pbOK.Image = Resources.OK1;
            this.pbOK.Location = new Point(152, 250);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new Size(65, 27);
            this.pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbOK.TabIndex = 6;
            this.pbOK.TabStop = false;
            this.pbOK.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbOK.Click += new EventHandler(this.Button_Click);
            this.pbOK.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbOK.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbOK.MouseEnter += new EventHandler(this.Button_MouseEnter);
            // 
            // frmReportSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(446, 284);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOK);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgFilter);
            this.Controls.Add(this.cbTable);
            this.Controls.Add(this.label1);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Справка - критерии";
            ((ISupportInitialize)this.dgFilter).EndInit();
            ((ISupportInitialize)this.pbCancel).EndInit();
            ((ISupportInitialize)this.pbOK).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmReportSet()
        {
            InitializeComponent();
            // The filter must exist before SelectedIndex is set below. That raises
            // cbTable_SelectedIndexChanged, which clears filter.Rows.
            filter = new DataTable();
            filter.Columns.AddRange(new DataColumn[] { new DataColumn("Колона"), new DataColumn("Оператор"), new DataColumn("Стойност") });
            dgFilter.DataSource = filter;
            // Because date is static, it is reset each time the form is built, so an earlier
            // report's date does not carry over.
            date = DateTime.Today;
            lblDate.Text = date.ToShortDateString();
            foreach (DataTable t in globals.data.Tables)
            {
                // Виртуални таблици.
                if (!t.TableName.EndsWith("TID"))
                {
                    cbTable.Items.Add(t.TableName);
                }
            }
            if (cbTable.Items.Count > 0)
            {
                // cbTable is Sorted, so the first name in alphabetical order is selected.
                cbTable.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Критериите като таблица с колони Колона, Оператор и Стойност, наречена на избраната таблица.
        /// </summary>
        public DataTable GetFilterDataTable()
        {
            // A value still being typed in a cell is committed here, so it reaches filter before
            // the table is returned.
            dgFilter.EndEdit();
            filter.TableName = cbTable.Text;
            return filter;
        }

        private void cbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old criteria name columns of the old table, so they go with it.
            filter.Rows.Clear();
            // Only the new table's column names are offered, so every criterion names a column of
            // the selected table.
            colColumn.Items.Clear();
            // With DropDownList, Text is the selected table name.
            foreach (DataColumn c in globals.data.Tables[cbTable.Text].Columns)
            {
                colColumn.Items.Add(c.ColumnName);
            }
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            frmCalendar calendar = new frmCalendar();
            if (calendar.ShowDialog(this) == DialogResult.OK)
            {
                // Read only after OK; Cancel keeps the previous date.
                date = frmCalendar.date;
                lblDate.Text = date.ToShortDateString();
            }
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // Resource name from the control name: pbCancel gives "Cancel2" here and "Cancel1" on
            // leave.
            pb.Image = (Image)Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "2");
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = (Image)Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "1");
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            // Shrinks the stretched picture so it looks pressed. MouseUp restores the image's own
            // size before switching back to AutoSize.
            pb.Width -= 4;
            pb.Height -= 2;
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Size = pb.Image.Size;
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Name.Equals("pbOK"))
            {
                // OK closes the form even when no criteria were entered. GetFilterDataTable then
                // returns an empty table.
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
