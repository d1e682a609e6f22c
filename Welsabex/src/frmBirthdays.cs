/*
 * Lists clients and employees whose next birthday falls within 30 days of today, with a drop-down
 * choosing which group to show. CalcBirthdays runs once in the constructor and uses the grid as a
 * staging area. It fills the grid with employees and snapshots those rows, then clears it, fills
 * it with clients and snapshots again, and finally joins the two snapshots. The combo box index
 * picks one of the three cached row arrays, and the ready flag keeps the handler from reading the
 * cache before it exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Welsabex
{
    public class frmBirthdays : Form
    {
        private IContainer components;
        private Label label1;
        private ComboBox cbTypes;
        private Label label2;
        private DataGridView dgData;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column5;
        /// <summary>
        /// Set only at the end of CalcBirthdays; until then the selection handler does nothing but
        /// clear the grid.
        /// </summary>
        private bool ready;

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
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            label1 = new Label();
            cbTypes = new ComboBox();
            label2 = new Label();
            dgData = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)dgData).BeginInit();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(4, 22);
            label1.Name = "label1";
            label1.Size = new Size(97, 15);
            label1.TabIndex = 0;
            label1.Text = "Покажи всички ";

            cbTypes.BackColor = Color.White;
            cbTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTypes.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cbTypes.FormattingEnabled = true;
            cbTypes.Items.AddRange(new object[] { "клиенти", "служители", "клиенти и служители" });
            cbTypes.Location = new Point(98, 21);
            cbTypes.Name = "cbTypes";
            cbTypes.Size = new Size(140, 21);
            cbTypes.TabIndex = 1;
            cbTypes.SelectedIndexChanged += cbTypes_SelectedIndexChanged;

            label2.AutoSize = true;
            label2.Location = new Point(239, 22);
            label2.Name = "label2";
            label2.Size = new Size(299, 15);
            label2.TabIndex = 2;
            label2.Text = ", които имат рожден ден през следващите 30 дни.";

            dgData.AllowUserToAddRows = false;
            dgData.AllowUserToDeleteRows = false;
            dgData.AllowUserToResizeColumns = false;
            dgData.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.AliceBlue;
            dgData.AlternatingRowsDefaultCellStyle = alternatingStyle;
            dgData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgData.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column3, Column5 });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dgData.DefaultCellStyle = cellStyle;
            dgData.Location = new Point(7, 58);
            dgData.Name = "dgData";
            dgData.ReadOnly = true;
            dgData.RowHeadersVisible = false;
            dgData.Size = new Size(529, 237);
            dgData.TabIndex = 47;
            dgData.TabStop = false;

            Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column1.HeaderText = "Име";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;

            Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Column2.HeaderText = "Статус";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 72;

            Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Column3.HeaderText = "Роден на";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 85;

            Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Column5.HeaderText = "Оставащи дни";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Width = 115;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Gainsboro;
            ClientSize = new Size(544, 307);
            Controls.Add(dgData);
            Controls.Add(label2);
            Controls.Add(cbTypes);
            Controls.Add(label1);
            Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBirthdays";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Рождени дни";
            ((ISupportInitialize)dgData).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public frmBirthdays()
        {
            InitializeComponent();
            // This fires cbTypes_SelectedIndexChanged while ready is still false, so the handler
            // only clears the empty grid. CalcBirthdays then leaves the client rows in the grid,
            // which matches index 0.
            cbTypes.SelectedIndex = 0;
            CalcBirthdays();
            // Column 3 holds int day counts, so the soonest birthday comes first.
            dgData.Sort(dgData.Columns[3], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Indexed like the cbTypes items: 0 is clients, 1 is employees, 2 is clients followed by
        /// employees.
        /// </summary>
        private DataGridViewRow[][] rows = new DataGridViewRow[3][];

        void CalcBirthdays()
        {
            DataTable employees = globals.data.Tables["Служители"];
            DataTable clients = globals.data.Tables["Клиенти"];
            int days;
            DateTime birthday, occurence;
            DateTime now = DateTime.Today;

            foreach (DataRow employee in employees.Rows)
            {
                // A birth date that can't be converted, such as DBNull, throws, and that person is
                // skipped silently.
                try
                {
                    birthday = Convert.ToDateTime(employee["Рожд дата"]);
                    // Moves the birthday into the current year, or into next year if it has
                    // already passed. For example, with today 10 March, someone born 5 March gets
                    // 360 days and is left out, while someone born 20 March gets 10 days and is
                    // listed.
                    occurence = birthday.Date.AddYears(now.Year - birthday.Year);
                    if (occurence < now)
                    {
                        occurence = occurence.AddYears(1);
                    }

                    days = (occurence - now).Days;
                    if ((days >= 0) && (days <= 30))
                    {
                        dgData.Rows.Add(new object[]{employee["Име"] + " " + employee["Фамилия"], "служител", birthday.ToShortDateString(), days});
                    }
                }
                catch (Exception)
                {
                }
            }
            rows[1] = new DataGridViewRow[dgData.Rows.Count];
            dgData.Rows.CopyTo(rows[1], 0);
            dgData.Rows.Clear();
            foreach (DataRow client in clients.Rows)
            {                
                try
                {
                    birthday = Convert.ToDateTime(client["Рожд дата"]);
                    occurence = birthday.Date.AddYears(now.Year - birthday.Year);
                    if (occurence < now)
                    {
                        occurence = occurence.AddYears(1);
                    }
                    days = (occurence - now).Days;
                    if ((days >= 0) && (days <= 30))
                    {
                        dgData.Rows.Add(new object[] {
                                client["Име"] + " " + client["Фамилия"],
                                "клиент",
                                birthday.ToShortDateString(),
                                days
                            });
                    }
                }
                catch (Exception)
                {
                }
            }
            rows[0] = new DataGridViewRow[dgData.Rows.Count];
            dgData.Rows.CopyTo(rows[0], 0);
            rows[2] = new DataGridViewRow[rows[0].Length + rows[1].Length];
            rows[0].CopyTo(rows[2], 0);
            rows[1].CopyTo(rows[2], rows[0].Length);
            ready = true;
        }

        private void cbTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgData.Rows.Clear();
            if (ready)
            {
                dgData.Rows.AddRange(rows[cbTypes.SelectedIndex]);
            }
        }
    }
}
