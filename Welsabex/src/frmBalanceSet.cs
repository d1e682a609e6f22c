/*
 * Lists each month, by year and month, that has a dated row in the Продажби or Доставки tables of
 * globals.data, with the newest first. The user can tick up to MaxMonths of them, and OK then
 * opens frmBalance modally with the first day of each ticked month. Two picture boxes act as the
 * OK and Cancel buttons. They swap resource images on hover and shrink while pressed.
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
    public class frmBalanceSet : Form
    {
        private IContainer components;
        private Label label1;
        private CheckedListBox clbMonths;
        private PictureBox pbCancel;
        private PictureBox pbOK;
        /// <summary>
        /// frmBalance има пет цвята, затова се избират до пет месеца.
        /// </summary>
        private const int MaxMonths = 5;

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
            this.clbMonths = new CheckedListBox();
            this.pbCancel = new PictureBox();
            this.pbOK = new PictureBox();
            ((ISupportInitialize)this.pbCancel).BeginInit();
            ((ISupportInitialize)this.pbOK).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(140, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Изберете до пет месеца :";
            // 
            // clbMonths
            // 
            this.clbMonths.CheckOnClick = true;
            this.clbMonths.FormattingEnabled = true;
            this.clbMonths.Location = new Point(8, 28);
            this.clbMonths.Name = "clbMonths";
            this.clbMonths.Size = new Size(164, 229);
            this.clbMonths.TabIndex = 1;
            this.clbMonths.ItemCheck += new ItemCheckEventHandler(this.clbMonths_ItemCheck);
            // 
            // pbCancel
            // 
            this.pbCancel.Cursor = Cursors.Hand;
            this.pbCancel.Image = Resources.Cancel1;
            this.pbCancel.Location = new Point(85, 266);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new Size(86, 26);
            this.pbCancel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCancel.TabIndex = 3;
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
            this.pbOK.Location = new Point(10, 266);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new Size(65, 27);
            this.pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbOK.TabIndex = 2;
            this.pbOK.TabStop = false;
            this.pbOK.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbOK.Click += new EventHandler(this.Button_Click);
            this.pbOK.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbOK.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbOK.MouseEnter += new EventHandler(this.Button_MouseEnter);
            // 
            // frmBalanceSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(180, 300);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOK);
            this.Controls.Add(this.clbMonths);
            this.Controls.Add(this.label1);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmBalanceSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Баланс";
            ((ISupportInitialize)this.pbCancel).EndInit();
            ((ISupportInitialize)this.pbOK).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmBalanceSet()
        {
            InitializeComponent();
            List<ListBoxItem> months = new List<ListBoxItem>();
            foreach (string name in new string[] { "Продажби", "Доставки" })
            {
                // Select() leaves out deleted rows.
                foreach (DataRow dr in globals.data.Tables[name].Select())
                {
                    // A row with no Дата belongs to no month, so it is skipped.
                    if (!dr.IsNull("Дата"))
                    {
                        // ListBoxItem equals by month and year, so each month is listed once.
                        ListBoxItem item = new ListBoxItem(Convert.ToDateTime(dr["Дата"]));
                        if (!months.Contains(item))
                        {
                            months.Add(item);
                        }
                    }
                }
            }
            // Най-новите месеци са първи.
            months.Sort(delegate(ListBoxItem a, ListBoxItem b) { return a > b ? -1 : (a < b ? 1 : 0); });
            // Items are ListBoxItem objects, and the list shows each one's ToString.
            clbMonths.Items.AddRange(months.ToArray());
        }

        private void clbMonths_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so CheckedItems.Count does not yet include
            // this item. With five months already ticked, ticking a sixth is turned back to
            // Unchecked. Unticking is always allowed.
            if (e.NewValue == CheckState.Checked && clbMonths.CheckedItems.Count >= MaxMonths)
            {
                e.NewValue = CheckState.Unchecked;
            }
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // The lookup name is built from the control's name: pbOK gives "OK", then "OK2" on
            // hover and "OK1" on leave, matching Resources.OK1 set in InitializeComponent.
            // Renaming a picture box breaks this lookup.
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
            // StretchImage scales the picture into a box 4 by 2 pixels smaller, so it looks
            // pressed. MouseUp restores the picture's own size.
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
                // With nothing ticked, OK does nothing and the form stays open.
                if (clbMonths.CheckedItems.Count > 0)
                {
                    // frmBalance reads each month from its first day on.
                    List<DateTime> months = new List<DateTime>();
                    // CheckedItems keeps the list order, so frmBalance gets the months newest
                    // first.
                    foreach (ListBoxItem item in clbMonths.CheckedItems)
                    {
                        months.Add(new DateTime(item.Date.Year, item.Date.Month, 1));
                    }
                    new frmBalance(months).ShowDialog(this);
                    // This runs only after frmBalance is closed, and setting it closes this modal
                    // form.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
