/*
 * Builds a modal edit dialog at run time from a DataTable's columns and either updates a given
 * DataRow or adds a new one. CreateFields lays out one label per column in two columns. It picks a
 * CheckBox for bool, a DateTimePicker for DateTime, a ComboBox for child columns of parent
 * relations (via CreateCombos) and a TextBox for everything else. Every editable control stores
 * its column ordinal in Tag; combos first carry an Object2D that the Shown handler swaps for the
 * ordinal, so Shown must run before OK is pressed. UpdateRecord reads every tagged control into a
 * fresh row, checks required columns, then writes or adds the row. The static SaveOnExit,
 * MustFillColumns and NonComboRelations are shared by all instances; set them before the form is
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dialogs;

namespace Welsabex
{
    public class frmEdit : Form
    {
        /// <summary>
        /// Static flag read by CreateFields and UpdateRecord: when true, the button panel is
        /// shortened and pbOK/pbCancel moved up by 1.5 × the chkNew height, and UpdateRecord saves
        /// the table through DataBase.SaveDataTable after every accepted change.
        /// </summary>
        public static bool SaveOnExit;
        /// <summary>
        /// MustFillColumns holds column ordinals checked in UpdateRecord; NonComboRelations holds
        /// positions in table.ParentRelations (not column ordinals) whose combos are switched to
        /// DropDown so free text can be typed.
        /// </summary>
        public static int[] MustFillColumns, NonComboRelations;
        /// <summary>
        /// Layout in pixels: labels start at (left, top), the second column is shifted by h_space,
        /// and editors sit l_width to the right of their label.
        /// </summary>
        private const int 
            top = 16,
            left = 8,           
            h_space = 280,      //разстояние между колоните
            v_space = 8,        //разстояние между редовете
            e_width = 140,      //широчина на контролите за въвеждане
            l_width = 120;      //широчина на Label-ите
        private DataTable table;
        private DataSet data;
        private DataRow row;
        private Control FocusControl;
        private Label[] lbl;
        /// <summary>
        /// Indexed by column ordinal; entries stay null for bool, DateTime and relation child
        /// columns, which get other controls.
        /// </summary>
        private TextBox[] txt;
        /// <summary>
        /// Indexed by the relation's position in table.ParentRelations, not by column ordinal.
        /// </summary>
        private ComboBox[] cmb;
        /// <summary>
        /// Pairs whose obj1 selects the target: 0 or more is a txt index, a negative value n maps
        /// to cmb[-1 - n], so -1 is cmb[0] and -3 is cmb[2].
        /// </summary>
        private object[] defValues;

        private IContainer components;
        private Panel panButtons;
        private PictureBox pbCancel;
        private PictureBox pbOK;
        public CheckBox chkNew;
        
        /// <summary>
        /// InitializeComponent must come first because CreateFields resizes panButtons and reads
        /// chkNew. A null row means a new record. defValues is only used later, in the Shown
        /// handler.
        /// </summary>
        public frmEdit(DataTable table, DataRow row, params Object2D[] defValues)
        {
            InitializeComponent();
            this.data = table.DataSet;
            this.table = table;
            this.row = row;
            CreateFields();
            this.defValues = defValues;
        }

        private void frmEdit_Shown(object sender, EventArgs e)
        {
            //Инициализиране на комбо-полетата от основна ключ към връзките
            foreach (ComboBox cb in cmb)
            {
                Object2D obj = (Object2D)cb.Tag;
                // obj1 is the relation set in CreateCombos; obj2 is the parent key text or null.
                DataRelation rel = (DataRelation)obj.obj1;
                // Selected by the shown key text, which the card list holds as plain strings too.
                if (obj.obj2 != null)
                    cb.SelectedIndex = cb.FindStringExact(obj.obj2.ToString());
                // From here Tag is an int, which UpdateRecord casts directly; a combo still
                // holding its Object2D would fail that cast.
                cb.Tag = rel.ChildColumns[0].Ordinal; //tag-а става индекса на детайлния ключ
            }
            if (defValues != null)
            {
                //Стойности, подадени по подразбиране от конструктора. 
                //Ако инекса е положителен, то присвоявам на текстовото поле, в противен случай на Combobox-а.
                foreach (Object2D o in defValues)
                {
                    int i = Convert.ToInt32(o.obj1);
                    if (i >= 0)
                    {                        
                        txt[i].Text = o.obj2.ToString();                                 
                    }
                    else
                    {
                        // obj2 is taken as an item index, and the combo is locked so the preset
                        // cannot be changed, though it still keeps its Tag and is still saved.
                        cmb[-1 - i].SelectedIndex = Convert.ToInt32(o.obj2);
                        cmb[-1 - i].Enabled = false;
                    }
                }
            }
            // FocusControl is only set when a relation's child column is column 0.
            if (FocusControl != null) FocusControl.Focus();
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // Swaps to the hover image by dropping the "pb" prefix and appending "2", so "pbOK"
            // loads resource "OK2"; MouseLeave loads "OK1", the image set in InitializeComponent.
            pb.Image = (Image)Welsabex.Properties.Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "2");
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = (Image)Welsabex.Properties.Resources.ResourceManager.GetObject(pb.Name.Remove(0, 2) + "1");
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;

            // Pressed look: the image is stretched into a box 4 px narrower and 2 px lower;
            // MouseUp restores the image's own size and AutoSize.
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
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
            switch (pb.Name)
            {
                case "pbOK":
                    // The dialog only closes when the record was stored; on failure it stays open
                    // with the user's input intact.
                    if (UpdateRecord())
                        DialogResult = DialogResult.OK;
                    break;
                case "pbCancel":
                    DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        private void CreateFields()
        {
            // i is the column count, reused as the size of the label and text box arrays.
            int i = table.Columns.Count, height = 0;

            if (SaveOnExit)
                height = chkNew.Height;

            //Динамично създаване на полетата 
            lbl = new Label[i];
            Point p = new Point(left, top);
            
            //Етикети
            for (int j = 0; j < i; j++)
            {
                lbl[j] = new Label();
                lbl[j].AutoSize = true;
                lbl[j].Text = table.Columns[j].ColumnName + ":";
                lbl[j].Location = p;
                // After label (i - 1) / 2 the position wraps to the top of the second column. With
                // 5 columns that index is 2, so labels 0–2 go left and 3–4 go right; with 6
                // columns, 0–2 left and 3–5 right.
                p = j == (i - 1) / 2 ? 
                    new Point(p.X + h_space, top) : 
                    new Point(p.X, p.Y + lbl[j].Height + v_space);
            }
            //Настройване на местоположението на бутоните
            if (SaveOnExit)
            {
                // Truncated to int, so a 17 px chkNew gives dif = 25.
                int dif = (int)(height * 1.5);
                panButtons.Height -= dif;
                pbOK.Top -= dif;                
                pbCancel.Top -= dif;
            }
            // Centres the panel in the fixed 576 px width, below the last left-column label, which
            // is the lowest because the left column is never shorter than the right.
            panButtons.Location = new Point((576 - panButtons.Width) / 2, lbl[(lbl.Length -1)/2].Bottom + v_space);
            //Настройване размерите на формата
            
            this.Size = new Size(576, lbl[(lbl.Length - 1) / 2].Bottom + panButtons.Height + 36 + v_space);
            //Добавяне на етикетите към формата
            this.Controls.AddRange(lbl);
            
            //Текстовите полета и падащите списъци
            txt = new TextBox[i];
            // The (i + 1) / 2 split puts the same columns on the left as the label wrap above; the
            // -4 Y offset lines editors up with their labels.
            for (int j = 0; j < i; j++)
            {
                //пресмятане на местоположението на контролата

                if (j < (i + 1) / 2)
                    p = new Point(l_width + left, lbl[j].Location.Y - 4);
                else
                    p = new Point(h_space + l_width + left, lbl[j].Location.Y - 4);
                //Ако типа данни е Boolean, формира се CheckBox
                //Ако типа данни е DateTime, формира се DateTimePicker

                if (table.Columns[j].DataType == typeof(bool))
                {                    
                    CheckBox ctrlCheck = new CheckBox();
                    ctrlCheck.Location = p;
                    ctrlCheck.Text = "";
                    if (row != null && !row.IsNull(j))
                        ctrlCheck.Checked = (bool)row[j];
                    // Bool columns always get a Tag, so they are saved even when the column is
                    // read-only.
                    ctrlCheck.Tag = j; //Запазва се индекса на колоната за коригиране
                    this.Controls.Add(ctrlCheck);
                }
                else if (table.Columns[j].DataType == typeof(DateTime))
                {
                    DateTimePicker ctrlDate = new DateTimePicker();
                    ctrlDate.Location = p;
                    ctrlDate.Width = e_width;
                    try
                    {
                        // A null row or a DBNull value makes the cast throw, which falls back to
                        // today's date.
                        ctrlDate.Value = (DateTime)row[j];
                    }
                    catch (Exception)
                    {
                        ctrlDate.Value = DateTime.Today;
                    }
                    ctrlDate.Tag = j; //Запазва се индекса на колоната за коригиране
                    this.Controls.Add(ctrlDate);
                }
                else
                    //Проверявам дали текущата колона не е основна за колона от други таблици
                    //Ако да, то компонента се създава в зависимост от някое от горните условия
                    if (table.ParentRelations.Count == 0 ||                        
                        !isDataColRelated(table.ParentRelations, table.Columns[j]))
                        CreateTextBox(j, p);                    
            }
            //Създаване на Комбо За външните ключове
            CreateCombos();
        }

        private void CreateTextBox(int i, Point pos)
        {
            txt[i] = new TextBox();
            txt[i].Location = pos;
            txt[i].Width = e_width;
            // MaxLength is -1 for unlimited columns, so it is only copied when positive.
            if (table.Columns[i].MaxLength > 0)
                txt[i].MaxLength = table.Columns[i].MaxLength;
            if (row != null)
                //ако е Single
                if (table.Columns[i].DataType == typeof(float))
                {
                    try
                    {
                        // Single values are shown rounded to two decimals, e.g. 3.14159 shows as
                        // "3.14"; DBNull gives an empty string, the conversion throws and "0" is
                        // shown.
                        txt[i].Text = Convert.ToString(Math.Round((Convert.ToSingle(row[i].ToString())),2));
                    }
                    catch (Exception)
                    {
                        txt[i].Text = "0";
                    }
                }
                else                
                {
                    try
                    {
                        txt[i].Text = row[i].ToString();
                    }
                    catch (Exception)
                    {
                        txt[i].Text = "0";
                    }
                }                    
            else
                txt[i].Text = table.Columns[i].DefaultValue.ToString();
            
            //Ако полето е само за четене
            if (table.Columns[i].ReadOnly || table.Columns[i].Expression.Length > 0)
                txt[i].ReadOnly = true;
            else
                txt[i].Tag = i; //Запазва се индекса на колоната за коригиране

            // Only numeric column types get a key filter; other types accept any input.
            SetValidation(txt[i], table.Columns[i].DataType);
            this.Controls.Add(txt[i]);
        }

        private void CreateCombos()
        {
            int i = table.ParentRelations.Count;
            cmb = new ComboBox[i];
            for (int j = 0; j < i; j++)
            {
                cmb[j] = new ComboBox();
                Object2D obj = new Object2D();
                cmb[j].DropDownStyle = ComboBoxStyle.DropDownList;
                cmb[j].Width = e_width;
                DataRelation rel = table.ParentRelations[j];
                // The combo takes the same row and column as the text box its child column would
                // have had, using the same split as CreateFields.
                if (rel.ChildColumns[0].Ordinal < (table.Columns.Count + 1) / 2)
                    cmb[j].Location = new Point(l_width + left, lbl[rel.ChildColumns[0].Ordinal].Location.Y - 4);
                else
                    cmb[j].Location = new Point(h_space + l_width + left, lbl[rel.ChildColumns[0].Ordinal].Location.Y - 4);
                //Ако дъщерната колона е на първа позиция, то комбо-полето трябва да е фокусирано
                if (rel.ChildColumns[0].Ordinal == 0) FocusControl = cmb[j];

                //Задаване Данни на контролата
                if (rel.RelationName.Equals("FK_Карти_Клиенти"))
                {
                    //Свободни карти
                    DataRow[] rows = rel.ParentTable.Select("Свободна = 'true'");
                    // For this relation only free cards and the edited row's own card are listed,
                    // added as plain strings with no DataSource or ValueMember.
                    foreach (DataRow r in rows)
                        cmb[j].Items.Add(r[0].ToString());                                                
                    if (row != null && row.GetParentRow(rel) != null) cmb[j].Items.Add(row.GetParentRow(rel)[rel.ParentColumns[0]].ToString());
                }
                else
                {
                    // The key column is both displayed and stored, so the combo's Text is the key
                    // that UpdateRecord writes.
                    cmb[j].DataSource = rel.ParentTable;
                    cmb[j].ValueMember = cmb[j].DisplayMember = rel.ParentColumns[0].ColumnName;
                }
                //Текуща стойност
                obj.obj1 = rel;

                // For a new record obj2 stays null. An existing row without a parent falls back to
                // the key of the first parent row, if there is one.
                if (row != null)
                    if (row.GetParentRow(rel) != null)                    
                        obj.obj2 = row.GetParentRow(rel)[rel.ParentColumns[0]].ToString();
                    else if (rel.ParentTable.Rows.Count > 0) obj.obj2 = rel.ParentTable.Rows[0][rel.ParentColumns[0]].ToString();

                // Consumed by the Shown handler, which selects the item and replaces this Tag with
                // the column ordinal.
                cmb[j].Tag = obj;

                //Разрешаване на свободно въвеждане в комбото
                if (NonComboRelations != null && Array.IndexOf(NonComboRelations, j) > -1)
                    cmb[j].DropDownStyle = ComboBoxStyle.DropDown;                
            }
            this.Controls.AddRange(cmb);
        }

        private void SetValidation(TextBox txt, Type DataType)
        {
            // Matching is on the full type name; unlisted types such as string fall through with
            // no handler.
            switch (DataType.ToString())
            {
                case "System.Byte":                
                case "System.Int16":                
                case "System.Int32":                
                case "System.Int64":                
                case "System.UInt16":                
                case "System.UInt32":                
                case "System.UInt64":
                    txt.KeyPress += new KeyPressEventHandler(this.NumericTextBox_KeyPress);
                    break;
                case "System.Single":                
                case "System.Double":                
                case "System.Decimal":
                    txt.KeyPress += new KeyPressEventHandler(this.DecimalTextBox_KeyPress);
                    break;
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and both '.' and ','; the count of
        /// separators is not limited, so a value like "1.2.3" is only caught when UpdateRecord
        /// assigns it and lands in its catch.
        /// </summary>
        private void DecimalTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Проверка за валидни символи - цифри, десетична точка/запетая, backspace и количество
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)) && e.KeyChar != '.' && e.KeyChar != ',')
                e.Handled = true;
        }

        private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Проверка за валидни символи - цифри, количество
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
                e.Handled = true;
        }

        /// <summary>
        /// Compares column references against the child columns of each relation, so it returns
        /// true only for the table's own DataColumn objects.
        /// </summary>
        private bool isDataColRelated(DataRelationCollection rels, DataColumn col)
        {
            foreach (DataRelation rel in rels)
                foreach (DataColumn c in rel.ChildColumns)
                    if (c == col)
                        return true;
            return false;
        }
        
        /// <summary>
        /// NewRow supplies column defaults, so untagged columns (read-only text boxes, expression
        /// columns) keep their defaults in a new record.
        /// </summary>
        private bool UpdateRecord()
        {
            int count = table.Columns.Count;
            
            DataRow newRow = table.NewRow();
            //Прочитане на стойностите от контролите
            foreach (Control c in this.Controls)
            {
                if (c.Tag != null)
                    try
                    {
                        int i = (int)c.Tag;
                        if (c is CheckBox)
                            newRow[i] = ((CheckBox)c).Checked; 
                        else
                            //Ако стойността е десетична, то десетичния разделител се заменя с разделителя по подразбиране,
                            //за да се избегне грешка при конверт от string към decimal
                            if (table.Columns[i].DataType == typeof(decimal) ||
                                table.Columns[i].DataType == typeof(float) ||
                                table.Columns[i].DataType == typeof(double))
                            {
                                // Lets either separator be typed: under a culture with ',' as the
                                // separator, "3.5" becomes "3,5" before the column converts it.
                                newRow[i] = c.Text.Replace(globals.FalseDecPoint, globals.DecPoint);

                            }                            
                            else newRow[i] = c.Text;
                    }
                    catch (Exception)
                    {
                        // Any conversion or cast failure aborts before the table is touched.
                        MsgBox.Show("Невалидни данни", "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
            }            
            // A required column counts as empty when its text is empty or it still equals its
            // DefaultValue, so a typed value equal to the default is also rejected.
            try
            {
                //Проверка за попълнени полета
                if (MustFillColumns != null)
                    foreach (int i in MustFillColumns)
                        if (newRow[i] == null || newRow[i].Equals(string.Empty) || newRow[i].Equals(table.Columns[i].DefaultValue))
                        {
                            MessageBox.Show("Моля, попълнете полето '" + table.Columns[i].ColumnName + "'.",
                                "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                // With an existing row and chkNew unchecked the row is edited in place, copying
                // only writable, non-expression columns; otherwise, including an edit with chkNew
                // checked, the values are added as a new row.
                if (row != null && !chkNew.Checked)
                {                    
                    for (int i = 0; i < count; i++)
                        if (!table.Columns[i].ReadOnly && table.Columns[i].Expression.Length == 0)
                            row[i] = newRow[i];
                }
                else
                {
                    // Constraint violations, such as a duplicate primary key, throw here and are
                    // reported by the catch below, leaving the dialog open.
                    table.Rows.Add(newRow);
                }
                if (SaveOnExit)                
                    DataBase.SaveDataTable(table);
    
                return true;
            }
            catch (Exception e)
            {
                MsgBox.Show(e.Message, "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel position and form size set here are overwritten by CreateFields, which runs
        /// right after this in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panButtons = new Panel();
            this.chkNew = new CheckBox();
            this.pbCancel = new PictureBox();
            this.pbOK = new PictureBox();
            this.panButtons.SuspendLayout();
            ((ISupportInitialize)(this.pbCancel)).BeginInit();
            ((ISupportInitialize)(this.pbOK)).BeginInit();
            this.SuspendLayout();
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.chkNew);
            this.panButtons.Controls.Add(this.pbCancel);
            this.panButtons.Controls.Add(this.pbOK);
            this.panButtons.Location = new Point(63, 199);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new Size(167, 64);
            this.panButtons.TabIndex = 0;
            // 
            // chkNew
            // 
            this.chkNew.AutoSize = true;
            this.chkNew.Location = new Point(16, 5);
            this.chkNew.Name = "chkNew";
            this.chkNew.Size = new Size(145, 17);
            this.chkNew.TabIndex = 18;
            this.chkNew.Text = "Добави като нов запис";
            this.chkNew.UseVisualStyleBackColor = true;
            // 
            // pbCancel
            // 
            this.pbCancel.Cursor = Cursors.Hand;
            this.pbCancel.Image = Welsabex.Properties.Resources.Cancel1;
            this.pbCancel.Location = new Point(78, 34);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new Size(86, 26);
            this.pbCancel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCancel.TabIndex = 17;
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
            this.pbOK.Image = Welsabex.Properties.Resources.OK1;
            this.pbOK.Location = new Point(3, 34);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new Size(65, 27);
            this.pbOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbOK.TabIndex = 16;
            this.pbOK.TabStop = false;
            this.pbOK.MouseLeave += new EventHandler(this.Button_MouseLeave);
            this.pbOK.Click += new EventHandler(this.Button_Click);
            this.pbOK.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.pbOK.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.pbOK.MouseEnter += new EventHandler(this.Button_MouseEnter);
            // 
            // frmEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(292, 266);
            this.Controls.Add(this.panButtons);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Редакция";
            this.Shown += new EventHandler(this.frmEdit_Shown);
            this.panButtons.ResumeLayout(false);
            this.panButtons.PerformLayout();
            ((ISupportInitialize)(this.pbCancel)).EndInit();
            ((ISupportInitialize)(this.pbOK)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
