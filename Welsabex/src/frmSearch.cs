/*
 * Searches the grid held in the static dgData for a cell whose shown text contains the typed text,
 * ignoring case. Pressing Enter in the text box or clicking the OK picture calls FindNext.
 * FindNext starts just past the current cell and makes the first match the current cell. If no
 * cell matches, it shows a message. The two picture boxes act as buttons: they swap their images
 * on hover and shrink while pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welsabex.Properties;

namespace Welsabex
{
    public class frmSearch : Form
    {
        private IContainer components;
        private Label label1;
        private TextBox txtSearch;
        private PictureBox pbCancel;
        private PictureBox pbOK;
        /// <summary>
        /// Таблицата, в която се търси; задава я прозорецът за редактиране.
        /// </summary>
        public static DataGridView dgData;
        /// <summary>
        /// Истина, докато прозорецът за търсене е отворен.
        /// </summary>
        public static bool active;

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
            this.txtSearch = new TextBox();
            this.pbCancel = new PictureBox();
            this.pbOK = new PictureBox();
            ((ISupportInitialize)this.pbCancel).BeginInit();
            ((ISupportInitialize)this.pbOK).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Търси :";
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = Color.White;
            this.txtSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtSearch.ForeColor = Color.Black;
            this.txtSearch.Location = new Point(58, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(186, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // pbCancel
            // 
            this.pbCancel.Cursor = Cursors.Hand;
            this.pbCancel.Image = Resources.Cancel1;
            this.pbCancel.Location = new Point(128, 40);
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
            this.pbOK.Location = new Point(53, 40);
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
            // frmSearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(254, 74);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOK);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label1);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Търсене";
            this.FormClosed += new FormClosedEventHandler(this.frmSearch_FormClosed);
            ((ISupportInitialize)this.pbCancel).EndInit();
            ((ISupportInitialize)this.pbOK).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmSearch()
        {
            InitializeComponent();
            // The flag is true from construction, not only from when the window is shown, and
            // frmSearch_FormClosed clears it.
            active = true;
        }

        private void frmSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            active = false;
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search; any other key just edits the text.
            if (e.KeyCode == Keys.Return)
            {
                FindNext();
            }
        }

        /// <summary>
        /// Търси след текущата клетка, ред по ред, клетка, чийто текст съдържа търсеното, и я прави текуща.
        /// </summary>
        private void FindNext()
        {
            // Both sides are lower-cased, so the match ignores case. An empty search text matches
            // every visible cell, because Contains of an empty string is true.
            string text = txtSearch.Text.ToLower();
            // With no current cell, col starts at -1 so that the col++ below begins at column 0 of
            // row 0.
            int row = 0;
            int col = -1;

            if (dgData.CurrentCell != null)
            {
                row = dgData.CurrentCell.RowIndex;
                col = dgData.CurrentCell.ColumnIndex;
            }
            // Starts one cell past the current one, so each click moves on to the next match.
            for (; row < dgData.Rows.Count; row++, col = -1)
            {
                // For example, with the current cell at row 2, column 3 of a five-column grid, the
                // search checks (2,4), then (3,0) to (3,4), and so on. There is no wrap-around to
                // the top.
                for (col++; col < dgData.Columns.Count; col++)
                {
                    DataGridViewCell cell = dgData.Rows[row].Cells[col];
                    // This compares the formatted text the user sees, not the stored value. Hidden
                    // cells are skipped, and Convert.ToString turns a null value into an empty
                    // string.
                    if (cell.Visible && Convert.ToString(cell.FormattedValue).ToLower().Contains(text))
                    {
                        dgData.CurrentCell = cell;
                        return;
                    }
                }
            }
            Dialogs.MsgBox.Show("Няма повече клетки, съдържащи \"" + txtSearch.Text + "\".", "Търсене", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // For pbOK the name loses its first two characters and becomes "OK", so the hover
            // image is the resource "OK2" and MouseLeave restores "OK1", which matches the image
            // the designer set.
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
            // StretchImage makes the picture shrink along with the box by 4 by 2 pixels, so it
            // looks pressed until MouseUp restores it.
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            pb.Width -= 4;
            pb.Height -= 2;
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // Cancel's click has already closed and disposed the window, and with it the image.
            if (pb.IsDisposed)
                return;
            pb.Size = pb.Image.Size;
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // The button is identified by its Name, so renaming pbOK would make it act as Cancel.
            if (pb.Name.Equals("pbOK"))
            {
                FindNext();
            }
            else
            {
                Close();
            }
        }
    }
}
