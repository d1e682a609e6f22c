/*
 * Takes the serial number of the computer that should receive the license. OK passes that number
 * to globals.oSolar.TransferLicense and shows the returned text in the read-only answer box. An
 * empty serial gives a warning instead. Cancel sets DialogResult. The OK and Cancel pictures use
 * the same hover and press effects as the search window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dialogs;
using Welsabex.Properties;

namespace Welsabex
{
    public class frmTransferLicense : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox txtSerial;
        private Label label3;
        private TextBox txtAnswer;
        private PictureBox pbCancel;
        private PictureBox pbOK;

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
            this.label2 = new Label();
            this.txtSerial = new TextBox();
            this.label3 = new Label();
            this.txtAnswer = new TextBox();
            this.pbCancel = new PictureBox();
            this.pbOK = new PictureBox();
            ((ISupportInitialize)this.pbCancel).BeginInit();
            ((ISupportInitialize)this.pbOK).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(317, 45);
            this.label1.TabIndex = 0;
            this.label1.Text = "Въведете серийния номер на компютъра, на който ще прехвърлите лиценза, и щракнете върху бутона <OK>.";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(46, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Номер :";
            // 
            // txtSerial
            // 
            this.txtSerial.BackColor = Color.White;
            this.txtSerial.BorderStyle = BorderStyle.FixedSingle;
            this.txtSerial.ForeColor = Color.Black;
            this.txtSerial.Location = new Point(82, 62);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new Size(247, 21);
            this.txtSerial.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "Отговор :";
            // 
            // txtAnswer
            // 
            this.txtAnswer.BackColor = Color.WhiteSmoke;
            this.txtAnswer.BorderStyle = BorderStyle.FixedSingle;
            this.txtAnswer.ForeColor = Color.Black;
            this.txtAnswer.Location = new Point(82, 92);
            this.txtAnswer.Multiline = true;
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.ReadOnly = true;
            this.txtAnswer.Size = new Size(247, 60);
            this.txtAnswer.TabIndex = 4;
            // 
            // pbCancel
            // 
            this.pbCancel.Cursor = Cursors.Hand;
            this.pbCancel.Image = Resources.Cancel1;
            this.pbCancel.Location = new Point(173, 164);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new Size(86, 26);
            this.pbCancel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCancel.TabIndex = 6;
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
            this.pbOK.Location = new Point(98, 164);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new Size(65, 27);
            this.pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbOK.TabIndex = 5;
            this.pbOK.TabStop = false;
            this.pbOK.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbOK.Click += new EventHandler(this.Button_Click);
            this.pbOK.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbOK.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbOK.MouseEnter += new EventHandler(this.Button_MouseEnter);
            // 
            // frmTransferLicense
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(341, 198);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOK);
            this.Controls.Add(this.txtAnswer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransferLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Прехвърляне на лиценз";
            ((ISupportInitialize)this.pbCancel).EndInit();
            ((ISupportInitialize)this.pbOK).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmTransferLicense()
        {
            InitializeComponent();
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // The resource name comes from the control name: "pbCancel" gives "Cancel2" on hover,
            // and MouseLeave gives "Cancel1".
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
            pb.Width -= 4;
            pb.Height -= 2;
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // Taking the size back from the image undoes the 4 by 2 shrink that MouseDown made.
            pb.Size = pb.Image.Size;
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Name.Equals("pbOK"))
            {
                // Only null or empty text is rejected; a serial made only of spaces is still sent.
                if (string.IsNullOrEmpty(txtSerial.Text))
                {
                    MsgBox.Show("Моля, въведете серийния номер, към който да бъде прехвърлен лицензът.", "Въведете номер", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The control answers in text: the transfer's result or why it was refused.
                txtAnswer.Text = globals.oSolar.TransferLicense(txtSerial.Text);
            }
            else
            {
                // On a modally shown form, setting DialogResult closes it. OK never sets
                // DialogResult, so the window stays open and the answer can be read.
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
