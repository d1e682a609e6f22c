using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

namespace Welsabex
{
	/// <summary>
	/// Прозорец, в който се редактират данните от таблици.
	/// </summary>
	public class frmEditDatabase : Form
	{
		private  IContainer components;
		private  ToolStrip tbMain;
		private  ToolStripButton tbbSave;
		private  ToolStripButton tbbPrint;
		private  ToolStripButton tbbEdit;
		private  ToolStripButton tbbFind;
		private  ToolStripSeparator toolStripSeparator7;
		private  ToolStripButton tbbHelp;
		private  ToolStripSeparator toolStripSeparator1;
		public  DataGridView dgData;
		public  ToolStripSeparator toolStripSeparator5;
		public  ToolStripComboBox tbcTable;
		private  ToolStripButton tbbImport;
		private  ToolStripButton tbbExport;
		private  OpenFileDialog dlgOpen;
		private  SaveFileDialog dlgSave;

		/// <summary>
		/// Дефиниция на формата за редактиране таблични данни.
		/// </summary>
		public frmEditDatabase(DataTable table)
		{
			InitializeComponent();
			dgData.DataSource = globals.data;
			dgData.AutoGenerateColumns = true;
			tbcTable.Items.Clear();
			foreach (DataTable t in globals.data.Tables)
			{
				// Виртуални таблици.
				if (!t.TableName.EndsWith("TID"))
				{
					tbcTable.Items.Add(t.TableName);
				}
			}
			// The list is sorted, so the index must be looked up after filling it. A table that is
			// missing or ends in "TID" gives -1, and nothing is selected.
			tbcTable.SelectedIndex = tbcTable.Items.IndexOf(table.TableName);
			// This static field holds this grid, so the search window works on the most recently
			// opened editor.
			frmSearch.dgData = dgData;
		}

		/// <summary>
		/// Избрана е определено поле на таблица от базата данни.
		/// </summary>
		private  void dgData_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// No automatic editing while the search window is open, so its navigation does not
			// start edits, nor in a date column, so that a double-click reaches the grid.
			if (!frmSearch.active && !dgData.ReadOnly && dgData.Columns[e.ColumnIndex].ValueType != typeof(DateTime))
			{
				dgData.BeginEdit(true);
			}
		}

		/// <summary>
		/// Поле е променило данните си и е валидно.
		/// </summary>
		private  void dgData_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// The error text belongs to the whole row, so any cell that validates clears it.
			dgData.Rows[e.RowIndex].ErrorText  = "";
		}

		/// <summary>
		/// При грешка в наложени ограничения на полето.
		/// </summary>
		private  void dgData_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Suppresses the grid's default error dialog; the message is shown on the row instead.
			e.ThrowException = false;
			dgData.Rows[e.RowIndex].ErrorText = e.Exception.Message;
		}

		/// <summary>
		/// Селектира антетката на реда.
		/// </summary>
		private  void dgData_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Commits the pending edit only when the header of the current row is clicked.
			if (e.RowIndex == dgData.CurrentCell.RowIndex)
			{
				dgData.EndEdit();
			}
		}

		/// <summary>
		/// Избрана е таблица от списъка.
		/// </summary>
		private  void tbcTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			dgData.DataMember = tbcTable.Text;
			if (tbcTable.Text.Equals("Галерия"))
			{
				dgData.ReadOnly = true;
				tbbEdit.Enabled = dgData.AllowUserToAddRows = false;
			}
			else
			{
				dgData.ReadOnly = false;
				tbbEdit.Enabled = true;
				// Mono's grid commits its new-row line as an empty row, so there rows are added
				// through Редактиране only.
				dgData.AllowUserToAddRows = Type.GetType("Mono.Runtime") == null;
			}
			dgData.Focus();
		}

		/// <summary>
		/// Запис на промените в тази таблица на базата данни.
		/// </summary>
		private  void tbbSave_Click(object sender, EventArgs e)
		{
			string saveDgData = dgData.DataMember;
			// The grid is unbound while saving and rebound to the same table afterwards. Rebinding
			// raises DataMemberChanged, which reapplies the column formats.
			dgData.DataMember = string.Empty;
			// Възможност за отделни таблици.
			if (this.Text.EndsWith("<Клиенти>"))
			{
				DataBase.SaveDataTable(globals.data.Tables["Клиенти"]);
			}
			else if (this.Text.EndsWith("<Служители>"))
			{
				DataBase.SaveDataTable(globals.data.Tables["Служители"]);
			}
			else
			{
				DataBase.SaveDataSet(globals.data);
			}
			dgData.DataMember = saveDgData;
		}

		/// <summary>
		/// Печат.
		/// </summary>
		private  void tbbPrint_Click(object sender, EventArgs e)
		{
			Printing.FormPrinting print = new Printing.FormPrinting(this);
			// Страницира по-добре резултати с видими, дясно подравнени колони без имена.
			print.LabelInBold = false;
			print.extraWidth = 20;
			// Печат.
			print.Print();
		}

		/// <summary>
		/// Импорт на една таблица от външен файл.
		/// </summary>
		private  void tbbImport_Click(object sender, EventArgs e)
		{
			DataSet reserve = null;
			if (dlgOpen.ShowDialog() == DialogResult.OK)
			{
				try
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					// With DTDs prohibited, a file that contains one throws and ends in the
					// failure message. With no resolver, no external resources are loaded while
					// reading.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					// The file is read twice: first into a throwaway copy of the whole data set,
					// then into the real table. If the first read throws, control jumps to the
					// catch, so the real data is never touched by a bad file.
					reserve = globals.data.Copy();
					using (XmlReader reader = XmlReader.Create(dlgOpen.FileName, settings))
					{
						reserve.Tables[dgData.DataMember].ReadXml(reader);
					}
					// Предпоставка за успех.
					using (XmlReader reader = XmlReader.Create(dlgOpen.FileName, settings))
					{
						globals.data.Tables[dgData.DataMember].ReadXml(reader);
					}
				}
				catch (Exception)
				{
					Dialogs.MsgBox.Show("Операцията по импортиране на данни в таблицата завърши с неуспех.", "Неуспешен импорт", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					reserve = null;
				}
			}
		}

		/// <summary>
		/// Експорт на една таблица във външен файл.
		/// </summary>
		private  void tbbExport_Click(object sender, EventArgs e)
		{
			if (dlgSave.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// IgnoreSchema writes only the rows. Import therefore depends on the target
					// table already having a matching schema.
					globals.data.Tables[dgData.DataMember].WriteXml(dlgSave.FileName, XmlWriteMode.IgnoreSchema);
				}
				catch (Exception)
				{
					Dialogs.MsgBox.Show("Операцията по експортиране данните на таблицата завърши с неуспех.", "Неуспешен експорт", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Отваря прозорец за редактиране запис в таблицата.
		/// </summary>
		private  void tbbEdit_Click(object sender, EventArgs e)
		{
			DataRow row = null;
			DataTable source = globals.data.Tables[dgData.DataMember];
			// Mono's grid writes an open cell's old text back when the cell is left, over the
			// record saved here, so the cell's edit ends first.
			dgData.EndEdit();
			// Текущ ред.
			if (dgData.CurrentCell != null)
			{
				// The new-row placeholder has no table row behind it. It is treated as no row, and
				// frmEdit gets null.
				if (!dgData.CurrentCell.OwningRow.IsNewRow)
				{
					row = ((DataRowView)dgData.CurrentCell.OwningRow.DataBoundItem).Row;
					// Ред извън таблицата.
					if  (row.RowState == DataRowState.Deleted)
					{
						row = null;
					}
				}
			}
			frmEdit form = new frmEdit(source, row, null);
			form.ShowDialog();
		}

		/// <summary>
		/// Отваряне на прозорец за търсене по критерии в таблица.
		/// </summary>
		private  void tbbFind_Click(object sender, EventArgs e)
		{
			if (!frmSearch.active)
			{
				frmSearch search = new frmSearch();
				search.Show(this);
			}
		}

		/// <summary>
		/// Оказване на помощ при работа с този прозорец.
		/// </summary>
		private  void tbbHelp_Click(object sender, EventArgs e)
		{
			if (File.Exists(globals.HelpFile))
			{
				Help.ShowHelp(this, globals.HelpFile, "Welsabex.chm::/Admins/EditDatabase.htm");
			}
			else
			{
				Dialogs.MsgBox.Show("Липсващ помощен файл...", "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// След смяната на таблица в този клас.
		/// </summary>
		private  void dgData_DataMemberChanged(object sender, EventArgs e)
		{
			string colHeader;
			// Подрежда по смисъл някои от колоните.
			foreach (DataGridViewColumn col in dgData.Columns)
			{
				// Headers are compared in lower case, so matching ignores case. C2 uses the
				// current culture's currency with two decimals.
				colHeader = col.HeaderText.ToLower();
				// Валутен формат за цени и суми.
				if (colHeader.Contains("цена") || colHeader.Contains("цени") || colHeader.Contains("баланс") || colHeader.Contains("сума"))
				{
					col.DefaultCellStyle.Format = "C2";
				}
				// Текстовото се "притиска" до левия край.
				if (col.ValueType == typeof(string)) 
				{
					col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; 
				}
			}
		}

		/// <summary>
		/// Комбинации от клявиши при работа с този прозорец.
		/// </summary>
		private  void frmEditDatabase_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets these shortcuts work even while the grid has focus.
			if (e.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.F: tbbFind.PerformClick();
						break;
					case Keys.P: tbbPrint.PerformClick();
						break;
					case Keys.S: tbbSave.PerformClick();
						break;
				}
			}
			// Mono's grid deletes on Delete without raising UserDeletingRow, so its rules run here.
			else if (e.KeyCode == Keys.Delete && Type.GetType("Mono.Runtime") != null && !dgData.IsCurrentCellInEditMode)
			{
				foreach (DataGridViewRow row in dgData.SelectedRows)
				{
					DataGridViewRowCancelEventArgs args = new DataGridViewRowCancelEventArgs(row);
					dgData_UserDeletingRow(dgData, args);
					if (args.Cancel)
					{
						e.Handled = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// При затваряне прозореца.
		/// </summary>
		private  void frmEditDatabase_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any other save setting closes without saving. Cancel keeps the window open.
			if (globals.settings.saveType == SaveType.AlwaysSave)
			{
				DataBase.SaveDataSet(globals.data);
			}
			else if (globals.settings.saveType == SaveType.PromtToSave)
			{
				DialogResult dr = Dialogs.MsgBox.Show("Желаете ли да запишете промените във файла ?", "Въпрос", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.Yes)
				{
					DataBase.SaveDataSet(globals.data);
				}
				else if (dr == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
		}
	
		/// <summary>
		/// Двоен клик в клетка от таблицата.
		/// </summary>
		private  void dgData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Само това е валидно.
			if (e.RowIndex != -1 &&  dgData.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
			{
				frmCalendar calendar = new frmCalendar();
				if (calendar.ShowDialog() == DialogResult.OK)
				{
					// An edit under way would commit its old text over the date.
					dgData.CancelEdit();
					// Това е резултатът.
					dgData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frmCalendar.date;
					// Форсира файла като променен.
					dgData.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
					dgData.EndEdit();
					dgData.EditMode = DataGridViewEditMode.EditOnEnter;
				}
			}
		}

		/// <summary>
		/// Предпазлив подход при изтриване на запис от базата. Някои таблици са със специална функция.
		/// </summary>
		private  void dgData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			DialogResult result;
			DataRowView view;

			result = Dialogs.MsgBox.Show("Сигурни ли сте, че искате да изтриете маркираните данни от таблицата ?", "Фиторг", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if  (result == DialogResult.Yes)
			{
				// Галерия.
				if (dgData.DataMember.Equals("Галерия"))
				{
					// Постоянна снимка.
					if (e.Row.Index == 0)
					{
						Dialogs.MsgBox.Show("Не можете да изтриете първото изображение в базата данни.\nТо се използва за системни цели.", "Съобщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
					}
					else
					{
						DataTable table = globals.data.Tables["Галерия"];
						view = (DataRowView)e.Row.DataBoundItem;
						// Оттук се проверяват всички връзки.
						DataRow[] relations = view.Row.GetChildRows("FK_Галерия_Клиенти");
						if (relations == null)
						{
							return;
						}
						// Всяка снимка се олевява.
						foreach (DataRow relation in relations)
						{
							relation["Снимка №"] = Convert.DBNull;
						}
					}
				}
				// Абонаменти.
				else if (dgData.DataMember.Equals("Абонаменти"))
				{
					// Deletion is blocked only while both hold: the expiry date has not passed and
					// visits remain. Example: a subscription that expires tomorrow with 0 visits
					// left can be deleted.
					if ((DateTime)e.Row.Cells["Изтича на"].Value >= DateTime.Now && (int)e.Row.Cells["Ост посещения"].Value > 0)
					{
						Dialogs.MsgBox.Show("Не можете да изтриете абонамента, тъй като той все още е валиден.", "Съобщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
					}
				}
			}
			else
			{
				// Answering No always keeps the row.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Освобождава използваните ресурси.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Изграждане на контролите в прозореца.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
			this.tbMain = new ToolStrip();
			this.tbbSave = new ToolStripButton();
			this.tbbPrint = new ToolStripButton();
			this.tbbImport = new ToolStripButton();
			this.tbbExport = new ToolStripButton();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.tbcTable = new ToolStripComboBox();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.tbbEdit = new ToolStripButton();
			this.tbbFind = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.tbbHelp = new ToolStripButton();
			this.dgData = new DataGridView();
			this.dlgOpen = new OpenFileDialog();
			this.dlgSave = new SaveFileDialog();
			this.tbMain.SuspendLayout();
			((ISupportInitialize)this.dgData).BeginInit();
			this.SuspendLayout();
			// 
			// tbMain
			// 
			this.tbMain.AllowMerge = false;
			this.tbMain.Items.AddRange(new ToolStripItem[] {
				this.tbbSave,
				this.tbbPrint,
				this.tbbImport,
				this.tbbExport,
				this.toolStripSeparator5,
				this.tbcTable,
				this.toolStripSeparator7,
				this.tbbEdit,
				this.tbbFind,
				this.toolStripSeparator1,
				this.tbbHelp});
			this.tbMain.Location = new Point(0, 0);
			this.tbMain.Name = "tbMain";
			this.tbMain.Size = new Size(692, 25);
			this.tbMain.TabIndex = 3;
			this.tbMain.Text = "toolStrip1";
			// 
			// tbbSave
			// 
			this.tbbSave.AutoToolTip = false;
			this.tbbSave.Image = Welsabex.Properties.Resources.FileSave;
			this.tbbSave.ImageTransparentColor = Color.Magenta;
			this.tbbSave.Name = "tbbSave";
			this.tbbSave.Size = new Size(56, 22);
			this.tbbSave.Text = "Запис";
			this.tbbSave.Click += new EventHandler(this.tbbSave_Click);
			// 
			// tbbPrint
			// 
			this.tbbPrint.AutoToolTip = false;
			this.tbbPrint.Image = Welsabex.Properties.Resources.FilePrint;
			this.tbbPrint.ImageTransparentColor = Color.Magenta;
			this.tbbPrint.Name = "tbbPrint";
			this.tbbPrint.Size = new Size(58, 22);
			this.tbbPrint.Text = "Печат";
			this.tbbPrint.Click += new EventHandler(this.tbbPrint_Click);
			// 
			// tbbImport
			// 
			this.tbbImport.AutoToolTip = false;
			this.tbbImport.Image = Welsabex.Properties.Resources.FileOpen;
			this.tbbImport.ImageTransparentColor = Color.Magenta;
			this.tbbImport.Name = "tbbImport";
			this.tbbImport.Size = new Size(64, 22);
			this.tbbImport.Text = "Импорт";
			this.tbbImport.Click += new EventHandler(this.tbbImport_Click);
			// 
			// tbbExport
			// 
			this.tbbExport.AutoToolTip = false;
			this.tbbExport.Image = Welsabex.Properties.Resources.FileSaveAs;
			this.tbbExport.ImageTransparentColor = Color.Magenta;
			this.tbbExport.Name = "tbbExport";
			this.tbbExport.Size = new Size(68, 22);
			this.tbbExport.Text = "Експорт";
			this.tbbExport.Click += new EventHandler(this.tbbExport_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new Size(6, 25);
			// 
			// tbcTable
			// 
			this.tbcTable.DropDownStyle = ComboBoxStyle.DropDownList;
			this.tbcTable.MaxDropDownItems = 12;
			this.tbcTable.Name = "tbcTable";
			this.tbcTable.Size = new Size(150, 25);
			this.tbcTable.Sorted = true;
			this.tbcTable.Tag = "bold; underline";
			this.tbcTable.SelectedIndexChanged += new EventHandler(this.tbcTable_SelectedIndexChanged);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new Size(6, 25);
			// 
			// tbbEdit
			// 
			this.tbbEdit.AutoToolTip = false;
			this.tbbEdit.Image = Welsabex.Properties.Resources.EditEdit;
			this.tbbEdit.ImageTransparentColor = Color.Magenta;
			this.tbbEdit.Name = "tbbEdit";
			this.tbbEdit.Size = new Size(94, 22);
			this.tbbEdit.Text = "Редактиране";
			this.tbbEdit.Click += new EventHandler(this.tbbEdit_Click);
			// 
			// tbbFind
			// 
			this.tbbFind.AutoToolTip = false;
			this.tbbFind.Image = Welsabex.Properties.Resources.EditFind;
			this.tbbFind.ImageTransparentColor = Color.Magenta;
			this.tbbFind.Name = "tbbFind";
			this.tbbFind.Size = new Size(69, 22);
			this.tbbFind.Text = "Търсене";
			this.tbbFind.Click += new EventHandler(this.tbbFind_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// tbbHelp
			// 
			this.tbbHelp.AutoToolTip = false;
			this.tbbHelp.Image = Welsabex.Properties.Resources.HelpContents;
			this.tbbHelp.ImageTransparentColor = Color.Magenta;
			this.tbbHelp.Name = "tbbHelp";
			this.tbbHelp.Size = new Size(61, 22);
			this.tbbHelp.Text = "Помощ";
			this.tbbHelp.Click += new EventHandler(this.tbbHelp_Click);
			// 
			// dgData
			// 
			alternatingStyle.BackColor = Color.AliceBlue;
			this.dgData.AlternatingRowsDefaultCellStyle = alternatingStyle;
			this.dgData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// Mono's grid fails on DisplayedCells when it binds columns beside the new-row placeholder.
			this.dgData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			this.dgData.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			columnHeaderStyle.BackColor = Color.Gainsboro;
			columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			columnHeaderStyle.ForeColor = SystemColors.WindowText;
			columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			columnHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.dgData.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
			this.dgData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			cellStyle.BackColor = SystemColors.Window;
			cellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			cellStyle.ForeColor = Color.Black;
			cellStyle.SelectionBackColor = SystemColors.Highlight;
			cellStyle.SelectionForeColor = SystemColors.HighlightText;
			cellStyle.WrapMode = DataGridViewTriState.False;
			this.dgData.DefaultCellStyle = cellStyle;
			this.dgData.Location = new Point(12, 31);
			this.dgData.Name = "dgData";
			rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			rowHeaderStyle.BackColor = Color.Gainsboro;
			rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			rowHeaderStyle.ForeColor = SystemColors.WindowText;
			rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			rowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.dgData.RowHeadersDefaultCellStyle = rowHeaderStyle;
			this.dgData.Size = new Size(667, 328);
			this.dgData.TabIndex = 4;
			this.dgData.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dgData_UserDeletingRow);
			this.dgData.CellValidated += new DataGridViewCellEventHandler(this.dgData_CellValidated);
			this.dgData.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgData_RowHeaderMouseClick);
			this.dgData.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgData_CellMouseDoubleClick);
			this.dgData.DataError += new DataGridViewDataErrorEventHandler(this.dgData_DataError);
			this.dgData.CellEnter += new DataGridViewCellEventHandler(this.dgData_CellEnter);
			this.dgData.DataMemberChanged += new EventHandler(this.dgData_DataMemberChanged);
			// 
			// dlgOpen
			// 
			this.dlgOpen.Filter = "Фиторг таблици (*.ftb)|*.ftb";
			this.dlgOpen.Title = "Импорт на таблица";
			// 
			// dlgSave
			// 
			this.dlgSave.Filter = "Фиторг таблици (*.ftb)|*.ftb";
			this.dlgSave.Title = "Експорт на таблица";
			// 
			// frmEditDatabase
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Gainsboro;
			this.ClientSize = new Size(692, 366);
			this.Controls.Add(this.dgData);
			this.Controls.Add(this.tbMain);
			this.ForeColor = Color.Black;
			this.KeyPreview = true;
			this.Name = "frmEditDatabase";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Фиторг - база данни";
			this.FormClosing += new FormClosingEventHandler(this.frmEditDatabase_FormClosing);
			this.KeyDown += new KeyEventHandler(this.frmEditDatabase_KeyDown);
			this.tbMain.ResumeLayout(false);
			this.tbMain.PerformLayout();
			((ISupportInitialize)this.dgData).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
