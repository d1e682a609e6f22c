/*
 * Registration dialog that shows the product serial and takes a name and an unlock key. When
 * globals.RegType is already Registered, the constructor prefills the name, hides OK and shows a
 * centred Transfer button instead. On OK the name must be filled in. The expected code comes from
 * globals.oSolar.GetUnlockCode, is cached in the static field and is compared with the typed key.
 * A match calls Functions.RegisterApplication, then stores the name in globals.settings and saves
 * it to the settings file. The help button opens a topic in the help file when that file exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dialogs;
using Welsabex.Properties;

namespace Welsabex
{
	public class frmRegistration : Form
	{
		/// <summary>
		/// Unlock code cached for the whole process and shared by every instance of this dialog. It
		/// is computed on the first OK click that passes the name check.
		/// </summary>
		private static string key = string.Empty;

		private IContainer components;
		private PictureBox pbLogo;
		private Label label1;
		private TableLayoutPanel tableLayoutPanel2;
		private Label lblNumber;
		private Label label2;
		private Label label3;
		private Label label6;
		private Panel panel2;
		private TextBox txtName;
		private Label label5;
		private PictureBox pbCancel;
		private PictureBox pbOK;
		private Panel panel1;
		private TextBox txtKey;
		private Label label7;
		private PictureBox pbTransfer;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// pbTransfer starts hidden next to OK and Cancel, and lblNumber holds placeholder text;
		/// the constructor changes both.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.panel1 = new Panel();
			this.txtKey = new TextBox();
			this.label7 = new Label();
			this.panel2 = new Panel();
			this.txtName = new TextBox();
			this.label5 = new Label();
			this.lblNumber = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label6 = new Label();
			this.pbTransfer = new PictureBox();
			this.pbCancel = new PictureBox();
			this.pbOK = new PictureBox();
			this.pbLogo = new PictureBox();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.pbTransfer).BeginInit();
			((ISupportInitialize)this.pbCancel).BeginInit();
			((ISupportInitialize)this.pbOK).BeginInit();
			((ISupportInitialize)this.pbLogo).BeginInit();
			base.SuspendLayout();
			this.label1.Location = new Point(12, 86);
			this.label1.Name = "label1";
			this.label1.Size = new Size(317, 87);
			this.label1.TabIndex = 2;
			this.label1.Text = "Когато закупите софтуера, трябва да ни съобщите серийния номер показан по-долу и ние ще ви осигурим ключ, с  който да регистрирате софтуера. След като въведете този ключ, щракнете върху бутона <OK>. ";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			this.tableLayoutPanel2.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 82f));
			this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblNumber, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.label6, 0, 2);
			this.tableLayoutPanel2.Location = new Point(15, 186);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			this.tableLayoutPanel2.Size = new Size(314, 78);
			this.tableLayoutPanel2.TabIndex = 3;
			this.panel1.Controls.Add(this.txtKey);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Location = new Point(59, 55);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(233, 20);
			this.panel1.TabIndex = 9;
			this.txtKey.AcceptsReturn = true;
			this.txtKey.Anchor = AnchorStyles.Left;
			this.txtKey.BackColor = Color.White;
			this.txtKey.BorderStyle = BorderStyle.FixedSingle;
			this.txtKey.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.txtKey.ForeColor = Color.Black;
			this.txtKey.Location = new Point(10, 0);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new Size(217, 20);
			this.txtKey.TabIndex = 1;
			this.label7.AllowDrop = true;
			this.label7.Anchor = AnchorStyles.Left;
			this.label7.AutoSize = true;
			this.label7.Location = new Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new Size(10, 15);
			this.label7.TabIndex = 9;
			this.label7.Text = ":";
			this.panel2.Controls.Add(this.txtName);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Location = new Point(59, 29);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(233, 20);
			this.panel2.TabIndex = 8;
			this.txtName.AcceptsReturn = true;
			this.txtName.Anchor = AnchorStyles.Left;
			this.txtName.BackColor = Color.White;
			this.txtName.BorderStyle = BorderStyle.FixedSingle;
			this.txtName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.txtName.ForeColor = Color.Black;
			this.txtName.Location = new Point(10, 0);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(217, 20);
			this.txtName.TabIndex = 0;
			this.label5.AllowDrop = true;
			this.label5.Anchor = AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(0, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(10, 15);
			this.label5.TabIndex = 9;
			this.label5.Text = ":";
			this.lblNumber.Anchor = AnchorStyles.Left;
			this.lblNumber.AutoSize = true;
			this.lblNumber.Location = new Point(59, 5);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new Size(55, 15);
			this.lblNumber.TabIndex = 3;
			this.lblNumber.Text = ": 123456";
			this.label2.Anchor = AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(3, 5);
			this.label2.Name = "label2";
			this.label2.Size = new Size(46, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "Номер";
			this.label3.Anchor = AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(3, 31);
			this.label3.Name = "label3";
			this.label3.Size = new Size(32, 15);
			this.label3.TabIndex = 1;
			this.label3.Text = "Име";
			this.label6.Anchor = AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new Point(3, 57);
			this.label6.Name = "label6";
			this.label6.Size = new Size(37, 15);
			this.label6.TabIndex = 2;
			this.label6.Text = "Ключ";
			this.pbTransfer.Anchor = AnchorStyles.Bottom;
			this.pbTransfer.Cursor = Cursors.Hand;
			this.pbTransfer.Image = Resources.Transfer1;
			this.pbTransfer.Location = new Point(57, 274);
			this.pbTransfer.Name = "pbTransfer";
			this.pbTransfer.Size = new Size(100, 26);
			this.pbTransfer.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbTransfer.TabIndex = 22;
			this.pbTransfer.TabStop = false;
			this.pbTransfer.Visible = false;
			this.pbTransfer.MouseLeave += new EventHandler(Button_MouseLeave);
			this.pbTransfer.Click += new EventHandler(Button_Click);
			this.pbTransfer.MouseDown += new MouseEventHandler(Button_MouseDown);
			this.pbTransfer.MouseUp += new MouseEventHandler(Button_MouseUp);
			this.pbTransfer.MouseEnter += new EventHandler(Button_MouseEnter);
			this.pbCancel.Anchor = AnchorStyles.Bottom;
			this.pbCancel.Cursor = Cursors.Hand;
			this.pbCancel.Image = Resources.Cancel1;
			this.pbCancel.Location = new Point(163, 274);
			this.pbCancel.Name = "pbCancel";
			this.pbCancel.Size = new Size(86, 26);
			this.pbCancel.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbCancel.TabIndex = 21;
			this.pbCancel.TabStop = false;
			this.pbCancel.MouseLeave += new EventHandler(Button_MouseLeave);
			this.pbCancel.Click += new EventHandler(Button_Click);
			this.pbCancel.MouseDown += new MouseEventHandler(Button_MouseDown);
			this.pbCancel.MouseUp += new MouseEventHandler(Button_MouseUp);
			this.pbCancel.MouseEnter += new EventHandler(Button_MouseEnter);
			this.pbOK.Anchor = AnchorStyles.Bottom;
			this.pbOK.Cursor = Cursors.Hand;
			this.pbOK.Image = Resources.OK1;
			this.pbOK.Location = new Point(92, 274);
			this.pbOK.Name = "pbOK";
			this.pbOK.Size = new Size(65, 27);
			this.pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbOK.TabIndex = 20;
			this.pbOK.TabStop = false;
			this.pbOK.MouseLeave += new EventHandler(Button_MouseLeave);
			this.pbOK.Click += new EventHandler(Button_Click);
			this.pbOK.MouseDown += new MouseEventHandler(Button_MouseDown);
			this.pbOK.MouseUp += new MouseEventHandler(Button_MouseUp);
			this.pbOK.MouseEnter += new EventHandler(Button_MouseEnter);
			this.pbLogo.Anchor = AnchorStyles.Top;
			this.pbLogo.BorderStyle = BorderStyle.FixedSingle;
			this.pbLogo.Image = Resources.welsabex;
			this.pbLogo.Location = new Point(49, 12);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new Size(242, 62);
			this.pbLogo.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbLogo.TabIndex = 1;
			this.pbLogo.TabStop = false;
			base.AutoScaleDimensions = new SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Gainsboro;
			base.ClientSize = new Size(341, 307);
			base.Controls.Add(this.pbCancel);
			base.Controls.Add(this.pbOK);
			base.Controls.Add(this.tableLayoutPanel2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.pbLogo);
			base.Controls.Add(this.pbTransfer);
			this.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.ForeColor = Color.Black;
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.HelpButton = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmRegistration";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Фиторг - регистрация";
			base.HelpButtonClicked += new CancelEventHandler(this.frmRegistration_HelpButtonClicked);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)this.pbTransfer).EndInit();
			((ISupportInitialize)this.pbCancel).EndInit();
			((ISupportInitialize)this.pbOK).EndInit();
			((ISupportInitialize)this.pbLogo).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public frmRegistration()
		{
			this.InitializeComponent();
			// Overwrites the designer's placeholder number with the real serial.
			this.lblNumber.Text = ": " + globals.ProductSerial;
			// When the product is already registered, OK is hidden and Transfer is shown. Only
			// Transfer and Cancel stay visible.
			if (globals.RegType == RegistrationType.Registered)
			{
				// Prefills the name saved at registration, so the user sees who the product is
				// registered to.
				this.txtName.Text = globals.settings.RegisteredTo;
				this.pbOK.Visible = false;
				this.pbTransfer.Visible = true;
				// Centres the Transfer/Cancel pair by shifting both by half the difference between
				// the free space on each side. With Cancel.Right 249, Transfer.Left 57 and Width
				// 347, the shift is (347-249-57)/2 = 20.
				int num = (base.Width - this.pbCancel.Right - this.pbTransfer.Left) / 2;
				this.pbTransfer.Left += num;
				this.pbCancel.Left += num;
			}
		}

		private void Button_MouseEnter(object sender, EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			// The image resource name is the control name without its "pb" prefix plus a state
			// suffix: pbOK gives "OK2" on hover and "OK1" at rest. Renaming a control breaks its
			// images.
			pictureBox.Image = (Image)Welsabex.Properties.Resources.ResourceManager.GetObject(pictureBox.Name.Remove(0, 2) + "2");
		}

		private void Button_MouseLeave(object sender, EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			// Restores the resting image, suffix "1", by the same naming rule as MouseEnter.
			pictureBox.Image = (Image)Welsabex.Properties.Resources.ResourceManager.GetObject(pictureBox.Name.Remove(0, 2) + "1");
		}

		private void Button_MouseDown(object sender, MouseEventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			// Pressed look: the image is stretched into a box 4 px narrower and 2 px shorter.
			// MouseUp restores the image size and AutoSize.
			pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox.Width -= 4;
			pictureBox.Height -= 2;
		}

		private void Button_MouseUp(object sender, MouseEventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			// Resizing to the image before AutoSize undoes the MouseDown shrink exactly.
			pictureBox.Size = pictureBox.Image.Size;
			pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			// Buttons are told apart by Name, so control names must not change.
			if (pictureBox.Name.Equals("pbOK"))
			{
				// The name is checked before any key work, so an empty name never triggers the
				// unlock code computation.
				if (string.IsNullOrEmpty(this.txtName.Text))
				{
					MsgBox.Show("Моля, въведете име, на което да бъде регистриран продуктът.", "Въведете име", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (frmRegistration.key == string.Empty)
				{
					// The code is computed from the serial, the Personal registration type and the
					// application name and key. Later clicks and other instances of the dialog
					// reuse it.
					frmRegistration.key = globals.oSolar.GetUnlockCode(globals.ProductSerial, Solar.REGISTERATIONTYPE.Personal, globals.oSolar.ApplicationName, globals.oSolar.ApplicationKey);
				}
				// The entered key must match the computed code exactly, including case.
				if (this.txtKey.Text.Equals(frmRegistration.key))
				{
					// Registration is done before the message box. The name is saved only after
					// the user dismisses it.
					Functions.RegisterApplication(frmRegistration.key);
					MsgBox.Show("Благодарим Ви, че закупихте Фиторг. Пожелаваме Ви успешна работа с продукта.\nЩракнете върху ОК, за да рестартирате приложението.", "Успешна регистрация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// The name stored is the text in the box at the time of this click.
					globals.settings.RegisteredTo = this.txtName.Text;
					globals.settings.Save(globals.SettingsFile);
					base.DialogResult = DialogResult.OK;
					return;
				}
				// A wrong key leaves the dialog open for another try and keeps the cached code.
				MsgBox.Show("Ключът, който въведохте е невалиден.\nМоля, опитайте пак.", "Невалиден ключ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			else
			{
				if (pictureBox.Name.Equals("pbCancel"))
				{
					base.DialogResult = DialogResult.Cancel;
					return;
				}
				// Any other button, which can only be pbTransfer, opens the transfer dialog on top
				// of this one.
				frmTransferLicense frmTransferLicense = new frmTransferLicense();
				// Opens modally. This dialog stays open afterwards and its DialogResult is not
				// set.
				frmTransferLicense.ShowDialog();
				return;
			}
		}

		/// <summary>
		/// Handles the title-bar help button.
		/// </summary>
		private void frmRegistration_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			if (File.Exists(globals.HelpFile))
			{
				// The third argument picks the registration topic inside the help file.
				Help.ShowHelp(this, globals.HelpFile, "Welsabex.chm::/Admins/Registration.htm");
				return;
			}
			// An error box appears when the help file path does not exist.
			MsgBox.Show("Липсващ помощен файл...", "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
}
