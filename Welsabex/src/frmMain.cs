/*
 * Main window with six buttons: five open a modal form owned by this window, and the sixth closes
 * it. The client number for a new subscription is asked for with InputBox and looked up in
 * globals.data before frmBuyAbonament opens. The font from globals.settings is applied after the
 * designer code has run, so it replaces the designer's font.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dialogs;

namespace Welsabex
{
    /// <summary>
    /// Главен прозорец: от него се отварят останалите прозорци.
    /// </summary>
    public class frmMain : Form
    {
        private IContainer components;
        private Button btnDatabase;
        private Button btnAbonament;
        private Button btnReceipts;
        private Button btnAnalyses;
        private Button btnRegistration;
        private Button btnExit;

        public frmMain()
        {
            this.InitializeComponent();
            // The buttons set no font of their own, so they take on this one.
            this.Font = globals.settings.MainFont;
        }

        private void btnDatabase_Click(object sender, EventArgs e)
        {
            new frmEditDatabase(globals.data.Tables["Клиенти"]).ShowDialog(this);
        }

        private void btnAbonament_Click(object sender, EventArgs e)
        {
            // Null means the box took no entry. Otherwise the value is a boxed int.
            object number = InputBox.Show(typeof(int), "Клиент №");
            if (number == null)
            {
                return;
            }
            // Find searches by the table's primary key. It returns null when no row has that key,
            // which the next check reports to the user.
            DataRow client = globals.data.Tables["Клиенти"].Rows.Find(number);
            if (client == null)
            {
                MsgBox.Show("Няма клиент с номер " + number.ToString() + ".", "Непознат клиент", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The found row itself is passed on, so that form works on the live row of
            // globals.data.
            new frmBuyAbonament(client).ShowDialog(this);
        }

        private void btnReceipts_Click(object sender, EventArgs e)
        {
            new frmBuyReceipt().ShowDialog(this);
        }

        private void btnAnalyses_Click(object sender, EventArgs e)
        {
            new frmAnalyses().ShowDialog(this);
        }

        private void btnRegistration_Click(object sender, EventArgs e)
        {
            new frmRegistration().ShowDialog(this);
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

        private void InitializeComponent()
        {
            this.btnDatabase = new Button();
            this.btnAbonament = new Button();
            this.btnReceipts = new Button();
            this.btnAnalyses = new Button();
            this.btnRegistration = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            // 
            // btnDatabase
            // 
            this.btnDatabase.Location = new Point(10, 11);
            this.btnDatabase.Name = "btnDatabase";
            this.btnDatabase.Size = new Size(146, 48);
            this.btnDatabase.TabIndex = 0;
            this.btnDatabase.Text = "База данни";
            this.btnDatabase.UseVisualStyleBackColor = true;
            this.btnDatabase.Click += new EventHandler(this.btnDatabase_Click);
            // 
            // btnAbonament
            // 
            this.btnAbonament.Location = new Point(169, 11);
            this.btnAbonament.Name = "btnAbonament";
            this.btnAbonament.Size = new Size(146, 48);
            this.btnAbonament.TabIndex = 1;
            this.btnAbonament.Text = "Нов абонамент";
            this.btnAbonament.UseVisualStyleBackColor = true;
            this.btnAbonament.Click += new EventHandler(this.btnAbonament_Click);
            // 
            // btnReceipts
            // 
            this.btnReceipts.Location = new Point(10, 65);
            this.btnReceipts.Name = "btnReceipts";
            this.btnReceipts.Size = new Size(146, 48);
            this.btnReceipts.TabIndex = 2;
            this.btnReceipts.Text = "Рецепти";
            this.btnReceipts.UseVisualStyleBackColor = true;
            this.btnReceipts.Click += new EventHandler(this.btnReceipts_Click);
            // 
            // btnAnalyses
            // 
            this.btnAnalyses.Location = new Point(169, 65);
            this.btnAnalyses.Name = "btnAnalyses";
            this.btnAnalyses.Size = new Size(146, 48);
            this.btnAnalyses.TabIndex = 3;
            this.btnAnalyses.Text = "Анализи и справки";
            this.btnAnalyses.UseVisualStyleBackColor = true;
            this.btnAnalyses.Click += new EventHandler(this.btnAnalyses_Click);
            // 
            // btnRegistration
            // 
            this.btnRegistration.Location = new Point(12, 119);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new Size(146, 48);
            this.btnRegistration.TabIndex = 4;
            this.btnRegistration.Text = "Регистрация";
            this.btnRegistration.UseVisualStyleBackColor = true;
            this.btnRegistration.Click += new EventHandler(this.btnRegistration_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(169, 119);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(146, 48);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "Изход";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(324, 175);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnRegistration);
            this.Controls.Add(this.btnAnalyses);
            this.Controls.Add(this.btnReceipts);
            this.Controls.Add(this.btnAbonament);
            this.Controls.Add(this.btnDatabase);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Welsabex";
            this.ResumeLayout(false);
        }
    }
}
