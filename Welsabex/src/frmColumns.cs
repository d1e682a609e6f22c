/*
 * A dialog that lets the user choose which columns of a DataTable are visible. The caller's
 * BitArray is kept in the static status field, and one checkbox is created per column from it.
 * Only the OK button writes the check states back into that same array before closing. The two
 * picture boxes act as image buttons with hover and press effects.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Welsabex.Properties;

namespace Welsabex
{
    public class frmColumns : Form
    {
        private IContainer components;
        private CheckedListBox clbColumns;
        private PictureBox pbCancel;
        private PictureBox pbOK;
        /// <summary>
        /// Shares the caller's array by reference; it must hold at least as many bits as the table
        /// has columns.
        /// </summary>
        public static BitArray status;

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
            clbColumns = new CheckedListBox();
            pbCancel = new PictureBox();
            pbOK = new PictureBox();
            ((ISupportInitialize)pbCancel).BeginInit();
            ((ISupportInitialize)pbOK).BeginInit();
            SuspendLayout();

            clbColumns.CheckOnClick = true;
            clbColumns.FormattingEnabled = true;
            clbColumns.Location = new System.Drawing.Point(8, 8);
            clbColumns.Name = "clbColumns";
            clbColumns.Size = new System.Drawing.Size(164, 244);
            clbColumns.TabIndex = 0;

            pbCancel.Cursor = Cursors.Hand;
            pbCancel.Image = Resources.Cancel1;
            pbCancel.Location = new System.Drawing.Point(85, 262);
            pbCancel.Name = "pbCancel";
            pbCancel.Size = new System.Drawing.Size(86, 26);
            pbCancel.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCancel.TabIndex = 15;
            pbCancel.TabStop = false;
            pbCancel.MouseLeave += Button_MouseLeave;
            pbCancel.Click += Button_Click;
            pbCancel.MouseDown += Button_MouseDown;
            pbCancel.MouseUp += Button_MouseUp;
            pbCancel.MouseEnter += Button_MouseEnter;

            pbOK.Cursor = Cursors.Hand;
            pbOK.Image = Resources.OK1;
            pbOK.Location = new System.Drawing.Point(10, 262);
            pbOK.Name = "pbOK";
            pbOK.Size = new System.Drawing.Size(65, 27);
            pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
            pbOK.TabIndex = 14;
            pbOK.TabStop = false;
            pbOK.MouseLeave += Button_MouseLeave;
            pbOK.Click += Button_Click;
            pbOK.MouseDown += Button_MouseDown;
            pbOK.MouseUp += Button_MouseUp;
            pbOK.MouseEnter += Button_MouseEnter;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Gainsboro;
            ClientSize = new System.Drawing.Size(180, 296);
            Controls.Add(pbCancel);
            Controls.Add(pbOK);
            Controls.Add(clbColumns);
            ForeColor = System.Drawing.Color.Black;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmColumns";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Видими колони";
            ((ISupportInitialize)pbCancel).EndInit();
            ((ISupportInitialize)pbOK).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public frmColumns(DataTable table, BitArray Status)
        {
            InitializeComponent();
            status = Status;
            CreateCheckBoxes(table);
        }

        private void CreateCheckBoxes(DataTable table)
        {
            int i;
            int count;

            count = table.Columns.Count;
            for (i = 0; i < count; i++)
            {
                clbColumns.Items.Add(table.Columns[i].ColumnName, status[i]);
            }
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            var pb = (PictureBox)sender;
            // Builds the resource name from the control name minus its two-letter prefix, so pbOK
            // gives OK2 on hover and OK1 on leave.
            pb.Image = (Image) Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "2");
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            var pb = (PictureBox)sender;
            pb.Image = (Image)Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "1");
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            var pb = (PictureBox)sender;
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            // Stretching the image into a slightly smaller box gives a pressed look; MouseUp
            // restores the image's own size.
            pb.Width -= 4;
            pb.Height -= 2;
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            var pb = (PictureBox)sender;
            pb.Size = pb.Image.Size;
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            var pb = (PictureBox) sender;
            if (pb.Name.Equals("pbOK"))
            {
                int i;
                int count = clbColumns.Items.Count;

                for (i = 0; i < count; i++)
                {
                    status[i] = clbColumns.GetItemChecked(i);
                }
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Setting DialogResult closes a modal dialog; Cancel leaves status unchanged.
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
