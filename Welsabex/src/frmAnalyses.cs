/*
 * A fixed-size menu dialog that opens the client, birthday, balance and report windows modally,
 * each from its own button. The constructor applies the shared font and locks admin-tagged
 * controls for non-admin users. Both report buttons build a filter DataTable and pass it, with a
 * table taken from globals.data, to frmReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Welsabex
{
    public class frmAnalyses : Form
    {
        /// <summary>
        /// Owns ilIcons, which InitializeComponent creates with this container, so Dispose releases
        /// the image list through it.
        /// </summary>
        private IContainer components;
        private Button btnExit;
        private Button btnBirthdays;
        private Button btnClients;
        private Button btnBalance;
        private ImageList ilIcons;
        private Button btnReports;
        private Button btnDayReport;

        public frmAnalyses()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the shared font replaces whatever font the
            // designer code left on the form.
            this.Font = globals.settings.MainFont;
            // Users without the admin flag get every control tagged "admin" disabled. Only
            // btnReports has that tag, so a new admin-only button needs the same Tag and must sit
            // directly on the form.
            if (globals.user["Админ права"].Equals(false))
            {
                foreach (Control control in this.Controls)
                {
                    if ((control.Tag != null) && control.Tag.ToString().Equals("admin"))
                    {
                        control.Enabled = false;
                    }
                }
            }
        }

        private void btnClients_Click(object sender, EventArgs e)
        {
            new frmClients().ShowDialog();
        }

        private void btnBirthdays_Click(object sender, EventArgs e)
        {
            new frmBirthdays().ShowDialog();
        }

        private void btnBalance_Click(object sender, EventArgs e)
        {
            new frmBalanceSet().ShowDialog();
        }

        private void btnReports_Click(object sender, EventArgs e)
        {
            frmReportSet set = new frmReportSet();
            // Only an OK result builds a report; cancelling the settings dialog does nothing.
            if (set.ShowDialog(this) == DialogResult.OK)
            {
                // The filter table's TableName picks which data table the report reads.
                DataTable filter = set.GetFilterDataTable();
                // A TableName not found in globals.data makes the string indexer return null, and
                // that null is passed on to frmReport as is.
                frmReport report = new frmReport(globals.data.Tables[filter.TableName], filter);
                report.ShowDialog(this);
            }
        }

        private void btnDayReport_Click(object sender, EventArgs e)
        {
            DataTable filter = new DataTable();
            // The columns are created without a type, so they default to string and the date below
            // is stored as text.
            filter.Columns.AddRange(new DataColumn[] { new DataColumn("Колона"), new DataColumn("Оператор"), new DataColumn("Стойност") });
            // One row in column/operator/value form limits the sales report to today's date.
            filter.Rows.Add(new object[] { "Дата", "=", DateTime.Today });
            // Unlike btnReports, this report is shown with no owner window.
            new frmReport(globals.data.Tables["Продажби"], filter).ShowDialog();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each button's ImageKey must match a key set on ilIcons by index here. The "admin" Tag
        /// set on btnReports is what the constructor checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new
                System.ComponentModel.ComponentResourceManager(typeof(frmAnalyses));
            this.ilIcons = new ImageList(this.components);
            this.btnExit = new Button();
            this.btnBirthdays = new Button();
            this.btnClients = new Button();
            this.btnBalance = new Button();
            this.btnReports = new Button();
            this.btnDayReport = new Button();
            this.SuspendLayout();
            this.ilIcons.ImageStream = ((ImageListStreamer) 
                resources.GetObject("ilIcons.ImageStream"));
            this.ilIcons.TransparentColor = Color.Transparent;
            this.ilIcons.Images.SetKeyName(0, "Clients");
            this.ilIcons.Images.SetKeyName(1, "Balance");
            this.ilIcons.Images.SetKeyName(2, "DayReport");
            this.ilIcons.Images.SetKeyName(3, "Reports");
            this.ilIcons.Images.SetKeyName(4, "Birthdays");
            this.ilIcons.Images.SetKeyName(5, "Exit");
            this.btnExit.ImageKey = "Exit";
            this.btnExit.ImageList = this.ilIcons;
            this.btnExit.Location = new Point(169, 119);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(146, 48);
            this.btnExit.TabIndex = 18;
            this.btnExit.Text = "  Изход";
            this.btnExit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnBirthdays.ImageKey = "Birthdays";
            this.btnBirthdays.ImageList = this.ilIcons;
            this.btnBirthdays.Location = new Point(12, 119);
            this.btnBirthdays.Name = "btnBirthdays";
            this.btnBirthdays.Size = new Size(146, 48);
            this.btnBirthdays.TabIndex = 17;
            this.btnBirthdays.Text = "  Рождени дни";
            this.btnBirthdays.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnBirthdays.UseVisualStyleBackColor = true;
            this.btnBirthdays.Click += new EventHandler(this.btnBirthdays_Click);
            this.btnClients.ImageKey = "Clients";
            this.btnClients.ImageList = this.ilIcons;
            this.btnClients.Location = new Point(10, 11);
            this.btnClients.Name = "btnClients";
            this.btnClients.Size = new Size(146, 48);
            this.btnClients.TabIndex = 15;
            this.btnClients.Text = "  Клиенти в клуба";
            this.btnClients.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnClients.UseVisualStyleBackColor = true;
            this.btnClients.Click += new EventHandler(this.btnClients_Click);
            this.btnBalance.ImageKey = "Balance";
            this.btnBalance.ImageList = this.ilIcons;
            this.btnBalance.Location = new Point(169, 11);
            this.btnBalance.Name = "btnBalance";
            this.btnBalance.Size = new Size(146, 48);
            this.btnBalance.TabIndex = 13;
            this.btnBalance.Text = "   Баланс";
            this.btnBalance.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnBalance.UseVisualStyleBackColor = true;
            this.btnBalance.Click += new EventHandler(this.btnBalance_Click);
            this.btnReports.ImageKey = "Reports";
            this.btnReports.ImageList = this.ilIcons;
            this.btnReports.Location = new Point(169, 65);
            this.btnReports.Name = "btnReports";
            this.btnReports.Size = new Size(146, 48);
            this.btnReports.TabIndex = 19;
            this.btnReports.Tag = "admin";
            this.btnReports.Text = "   Справки";
            this.btnReports.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnReports.UseVisualStyleBackColor = true;
            this.btnReports.Click += new EventHandler(this.btnReports_Click);
            this.btnDayReport.ImageKey = "DayReport";
            this.btnDayReport.ImageList = this.ilIcons;
            this.btnDayReport.Location = new Point(10, 65);
            this.btnDayReport.Name = "btnDayReport";
            this.btnDayReport.Size = new Size(146, 48);
            this.btnDayReport.TabIndex = 20;
            this.btnDayReport.Text = "  Дневен отчет";
            this.btnDayReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDayReport.UseVisualStyleBackColor = true;
            this.btnDayReport.Click += new EventHandler(this.btnDayReport_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(324, 175);
            this.Controls.Add(this.btnDayReport);
            this.Controls.Add(this.btnReports);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnBirthdays);
            this.Controls.Add(this.btnClients);
            this.Controls.Add(this.btnBalance);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnalyses";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Анализи и справки";
            this.ResumeLayout(false);
        }
    }
}
