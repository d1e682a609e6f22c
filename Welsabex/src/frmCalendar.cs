/*
 * Shows a fixed dialog with a one-day month calendar; OK or Enter copies the picked day into the
 * static date field, then sets an OK result that ends a ShowDialog call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welsabex
{
    public class frmCalendar : Form
    {
        private IContainer components;
        private Button btnOK;
        private Panel panel1;
        private MonthCalendar cal;
        /// <summary>
        /// Static, so after OK the caller reads the chosen day here. It keeps the last pick across
        /// instances.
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
            btnOK = new Button();
            panel1 = new Panel();
            cal = new MonthCalendar();
            panel1.SuspendLayout();
            SuspendLayout();

            btnOK.Location = new System.Drawing.Point(185, 180);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;

            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(cal);
            panel1.Location = new System.Drawing.Point(8, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(438, 157);
            panel1.TabIndex = 2;

            cal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            cal.Location = new System.Drawing.Point(0, 0);
            cal.MaxSelectionCount = 1;
            cal.Name = "cal";
            cal.TabIndex = 1;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Gainsboro;
            ClientSize = new System.Drawing.Size(455, 212);
            Controls.Add(panel1);
            Controls.Add(btnOK);
            ForeColor = System.Drawing.Color.Black;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCalendar";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Календар";
            KeyDown += frmCalendar_KeyDown;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        public frmCalendar()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With MaxSelectionCount at 1, SelectionStart is the one picked day; it is stored
            // before DialogResult so the caller finds it set once the dialog returns.
            date = cal.SelectionStart;
            DialogResult = DialogResult.OK;
        }

        private void frmCalendar_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Enter confirm even while the calendar has focus.
            if (e.KeyCode == Keys.Return)
            {
                // Sends Enter through btnOK_Click, so both paths store the date alike.
                btnOK.PerformClick();
            }
        }
    }
}
