/*
 * Sells one subscription plan to the client whose row the caller passes in. The constructor fills
 * the labels from that row and binds the combo box to the plan table in globals.data. On OK, the
 * selected plan row supplies the length in days, the visit count and the price. A row is added to
 * the subscriptions table and a one-unit row to the sales table, both tables go to
 * DataBase.SaveDataTable, and the dialog closes with OK. The mouse handlers give the picture-box
 * buttons hover and pressed looks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Welsabex.Properties;

namespace Welsabex
{
	public class frmBuyAbonament : Form
	{
		/// <summary>
		/// Row passed in by the caller. Column 0 is read again on OK and converted to int as the
		/// client number.
		/// </summary>
		private DataRow client;

		private IContainer components;
		private GroupBox groupBox1;
		private Label label3;
		private Label lblClientName;
		private Label lblClientNo;
		private ComboBox cbAbonament;
		private PictureBox pbOK;
		private PictureBox pbCancel;

		public frmBuyAbonament(DataRow client)
		{
			this.InitializeComponent();
			this.client = client;
			// Column 0 of the client row is the client number. It is appended to the designer's
			// label text.
			this.lblClientNo.Text += client[0].ToString();
			this.lblClientName.Text += client["Име"].ToString() + " " + client["Фамилия"].ToString();
			this.cbAbonament.DataSource = globals.data.Tables["Абонамент"];
			this.cbAbonament.DisplayMember = "Название";
			// With an empty subscription table nothing is selected, and OK then does nothing.
			if (this.cbAbonament.Items.Count > 0)
			{
				this.cbAbonament.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Swaps in the hover image, named as the control name without its first two characters
		/// plus "2".
		/// </summary>
		private void Button_MouseEnter(object sender, EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			pictureBox.Image = (Image)Welsabex.Properties.Resources.ResourceManager.GetObject(pictureBox.Name.Remove(0, 2) + "2");
		}

		private void Button_MouseLeave(object sender, EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			pictureBox.Image = (Image)Welsabex.Properties.Resources.ResourceManager.GetObject(pictureBox.Name.Remove(0, 2) + "1");
		}

		/// <summary>
		/// Pressed look: the image is stretched into a box 4 px narrower and 2 px shorter than its
		/// current size.
		/// </summary>
		private void Button_MouseDown(object sender, MouseEventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox.Width -= 4;
			pictureBox.Height -= 2;
		}

		/// <summary>
		/// Undoes the MouseDown shrink by resizing to the current image before AutoSize is
		/// restored.
		/// </summary>
		private void Button_MouseUp(object sender, MouseEventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			pictureBox.Size = pictureBox.Image.Size;
			pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		}

		/// <summary>
		/// Any sender that is not pbOK acts as Cancel. OK with no selection returns without closing
		/// the dialog.
		/// </summary>
		private void Button_Click(object sender, EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			if (pictureBox.Name.Equals("pbOK"))
			{
				if (this.cbAbonament.SelectedIndex != -1)
				{
					// The plan row is looked up by SelectedIndex, so the combo's order must match
					// the table's Rows order.
					DataRow plan = globals.data.Tables["Абонамент"].Rows[this.cbAbonament.SelectedIndex];
					DataRowCollection subscriptions = globals.data.Tables["Абонаменти"].Rows;
					// Slot 0 is left null. The other slots follow the column order of the table.
					object[] subscription = new object[6];
					// The combo text is the displayed "Название" value of the chosen plan.
					subscription[1] = this.cbAbonament.Text;
					subscription[2] = Convert.ToInt32(this.client[0]);
					// The start stamp keeps the time of day, while the expiry below is cut to
					// midnight.
					subscription[3] = DateTime.Now;
					// The expiry date is today plus the plan's length in days, at midnight. A
					// length of 30 gives 30 days after today.
					subscription[4] = DateTime.Today.AddDays(Convert.ToInt32(plan["Прод (дни)"])).Date;
					subscription[5] = plan["Посещения"];
					subscriptions.Add(subscription);
					DataRowCollection sales = globals.data.Tables["Продажби"].Rows;
					object[] sale = new object[5];
					sale[1] = this.cbAbonament.Text;
					// A sale of one unit at the plan's price.
					sale[2] = 1;
					// The price is copied from the plan row at the moment of sale.
					sale[3] = plan["Цена"];
					sale[4] = DateTime.Now;
					sales.Add(sale);
					// Both tables are saved only after both rows are added, the subscriptions
					// table first.
					DataBase.SaveDataTable(globals.data.Tables["Абонаменти"]);
					DataBase.SaveDataTable(globals.data.Tables["Продажби"]);
					// Setting DialogResult closes the modal dialog and reports OK to the caller.
					this.DialogResult = DialogResult.OK;
					return;
				}
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.cbAbonament = new ComboBox();
			this.label3 = new Label();
			this.lblClientName = new Label();
			this.lblClientNo = new Label();
			this.pbOK = new PictureBox();
			this.pbCancel = new PictureBox();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.pbOK).BeginInit();
			((ISupportInitialize)this.pbCancel).BeginInit();
			this.SuspendLayout();
			this.groupBox1.Controls.Add(this.cbAbonament);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.lblClientName);
			this.groupBox1.Controls.Add(this.lblClientNo);
			this.groupBox1.Location = new Point(7, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(272, 106);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Клиент";
			this.cbAbonament.BackColor = Color.White;
			this.cbAbonament.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbAbonament.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.cbAbonament.ForeColor = Color.Black;
			this.cbAbonament.FormattingEnabled = true;
			this.cbAbonament.Location = new Point(87, 73);
			this.cbAbonament.MaxDropDownItems = 16;
			this.cbAbonament.Name = "cbAbonament";
			this.cbAbonament.Size = new Size(180, 21);
			this.cbAbonament.TabIndex = 3;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(9, 74);
			this.label3.Name = "label3";
			this.label3.Size = new Size(78, 15);
			this.label3.TabIndex = 2;
			this.label3.Text = "Абонамент :";
			this.lblClientName.AutoEllipsis = true;
			this.lblClientName.AutoSize = true;
			this.lblClientName.Location = new Point(49, 51);
			this.lblClientName.Name = "lblClientName";
			this.lblClientName.Size = new Size(41, 15);
			this.lblClientName.TabIndex = 1;
			this.lblClientName.Text = "Име : ";
			this.lblClientNo.AutoEllipsis = true;
			this.lblClientNo.AutoSize = true;
			this.lblClientNo.Location = new Point(16, 28);
			this.lblClientNo.Name = "lblClientNo";
			this.lblClientNo.Size = new Size(74, 15);
			this.lblClientNo.TabIndex = 0;
			this.lblClientNo.Text = "Клиент № : ";
			this.pbOK.Cursor = Cursors.Hand;
			this.pbOK.Image = Resources.OK1;
			this.pbOK.Location = new Point(65, 124);
			this.pbOK.Name = "pbOK";
			this.pbOK.Size = new Size(65, 27);
			this.pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbOK.TabIndex = 32;
			this.pbOK.TabStop = false;
			this.pbOK.MouseLeave += new EventHandler(Button_MouseLeave);
			this.pbOK.Click += new EventHandler(Button_Click);
			this.pbOK.MouseDown += new MouseEventHandler(Button_MouseDown);
			this.pbOK.MouseUp += new MouseEventHandler(Button_MouseUp);
			this.pbOK.MouseEnter += new EventHandler(Button_MouseEnter);
			this.pbCancel.Cursor = Cursors.Hand;
			this.pbCancel.Image = Resources.Cancel1;
			this.pbCancel.Location = new Point(136, 125);
			this.pbCancel.Name = "pbCancel";
			this.pbCancel.Size = new Size(86, 26);
			this.pbCancel.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbCancel.TabIndex = 33;
			this.pbCancel.TabStop = false;
			this.pbCancel.MouseLeave += new EventHandler(Button_MouseLeave);
			this.pbCancel.Click += new EventHandler(Button_Click);
			this.pbCancel.MouseDown += new MouseEventHandler(Button_MouseDown);
			this.pbCancel.MouseUp += new MouseEventHandler(Button_MouseUp);
			this.pbCancel.MouseEnter += new EventHandler(Button_MouseEnter);
			this.AutoScaleDimensions = new SizeF(7f, 15f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Gainsboro;
			this.ClientSize = new Size(286, 156);
			this.Controls.Add(this.pbCancel);
			this.Controls.Add(this.pbOK);
			this.Controls.Add(this.groupBox1);
			this.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.ForeColor = Color.Black;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBuyAbonament";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Нов абонамент";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.pbOK).EndInit();
			((ISupportInitialize)this.pbCancel).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
