/*
 * Asks the user for one value of a given type: the constructor picks an entry control from the
 * type's full name, and PositionControl fits it to the left of the OK button. Key handlers filter
 * what can be typed for numeric types. Enter clicks OK through the form-level key handler, and
 * Escape cancels. btnOK_Click turns the entry into `result` and sets DialogResult.OK only when
 * that succeeds, so a rejected entry leaves the dialog open.
 */
using System;
using System.Drawing ;
using System.ComponentModel;
using System.Windows.Forms;


namespace Dialogs
{
	internal class frmInputBox : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components ;

		private System.Windows.Forms.Button btnOK ;

		/// <summary>
		/// The entry control built by the constructor. It stays null for unsupported types, and
		/// btnOK_Click reads it back by casting it to TextBox or DateTimePicker.
		/// </summary>
		private Control c ;

		private Type type ;

		/// <summary>
		/// Set only when OK accepts the input, at the same moment DialogResult becomes OK.
		/// </summary>
		internal object result ;

	    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose() ;
			}
			base.Dispose( disposing ) ;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(186, 11);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(45, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmInputBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(243, 44);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmInputBox";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInputBox_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion

		public frmInputBox(Type type, string caption)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			this.Text = caption ;

			this.type = type ;

			// Matches on the full type name, so only these exact framework types get an entry
			// control.
			switch (type.ToString())
			{
				case "System.String":
					TextBox tb = new TextBox() ;
					this.c = tb ;
					break ;

				case "System.Int16":
				case "System.Int32":
				case "System.Int64":
					tb = new TextBox() ;
					tb.KeyPress += new KeyPressEventHandler (this.NumericTextBox_KeyPress) ;
					this.c = tb ;
					break ;

				case "System.Byte":
				case "System.UInt16":
				case "System.UInt32":
				case "System.UInt64":
					tb = new TextBox() ;
					tb.KeyPress += new KeyPressEventHandler (this.UnsignedNumericTextBox_KeyPress) ;
					this.c = tb ;
					break ;

				case "System.Single":    
				case "System.Double":
				case "System.Decimal":
					tb = new TextBox() ;
					tb.KeyPress += new KeyPressEventHandler (this.DecimalTextBox_KeyPress) ;
					this.c = tb ;
					break ;

				case "System.DateTime":
					DateTimePicker dtp = new DateTimePicker() ;
					this.c = dtp ;
					break ;

				// For any other type no control is created, c stays null, and DialogResult is
				// preset to Cancel.
				default:
					this.DialogResult = DialogResult.Cancel ;
					break ;
			}
			if (c != null)
			{
				this.PositionControl(c) ;
			}
		}

		private void PositionControl(Control c)
		{			
			// For example, if Width is 251 and btnOK.Right is 231, the margin is 20. The control
			// is then 251 - 45 - 60 = 146 wide and starts at x = 20.
			int distanceFromRight = this.Width - this.btnOK.Right ;
			
			c.Width = Width - this.btnOK.Width - 3*distanceFromRight ;
			// Centres the control vertically in the 44-pixel client area, so a 20-pixel-high
			// control sits at y = 12.
			c.Location = new Point(distanceFromRight, (this.ClientSize.Height - c.Height)/2) ;
			this.Controls.Add(c) ;
			c.Select() ;
		}

		private void DecimalTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A minus is let through only when the caret is at the start. Digits and control
			// characters such as Backspace always pass, and setting Handled drops any other key.
			if ( e.KeyChar == '-' && (sender as TextBox).SelectionStart == 0) //minus
			{ }
			else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) //digit
			{
				// Only one separator is allowed. Either '.' or ',' is accepted, and only while the
				// text contains neither.
				if ((e.KeyChar == '.' || e.KeyChar == ',') && (sender as TextBox).Text.IndexOfAny(",.".ToCharArray()) == -1) //decimal separator
				{ }
				else //not valid
				{
					e.Handled = true ;
				}
			}
		}

		private void UnsignedNumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) //digit
			{ e.Handled = true ; }
		}

		private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ( e.KeyChar == '-' && (sender as TextBox).SelectionStart == 0) //minus
			{ }
			else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) //digit
			{ e.Handled = true ; }
		}

		private void frmInputBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so Enter and Escape reach this handler
			// even while the entry control has focus.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.btnOK.PerformClick() ;
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
				this.DialogResult = DialogResult.Cancel ;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			TextBox tb = ( c as TextBox) ;
			DateTimePicker dtp = null ;
			// Empty text is not converted. For a TextBox this falls to the else branch with dtp
			// null, and the switch below does nothing, so the dialog stays open.
			if (tb != null && !string.IsNullOrEmpty(tb.Text))
			{
				try
				{
					// A failed conversion shows an error, and the dialog stays open because
					// DialogResult is not set. The separator typed in a decimal entry, '.' or ',',
					// stands for the culture's decimal separator.
					string text = tb.Text ;
					if (this.type == typeof(float) || this.type == typeof(double) || this.type == typeof(decimal))
						text = text.Replace(",", ".").Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) ;
					// Convert.ChangeType parses with the current culture. Text that does not fit
					// the type, such as "300" for Byte, throws and is reported by the catch below.
					this.result = Convert.ChangeType(text, this.type) ;
					this.DialogResult = DialogResult.OK ;
				}
				catch
				{
					MsgBox.Show(InputBox.InvalidDataErrorMessage,
								InputBox.InvalidDataErrorCaption,
								MessageBoxButtons.OK,
								MessageBoxIcon.Error) ;
				}
			}
			else
				dtp = (c as DateTimePicker) ;

			// DateTime is handled here rather than in the try block, because its value comes from
			// the picker and not from typed text.
			switch (this.type.ToString())
			{
				case "System.DateTime":
					this.result = dtp.Value ;
					this.DialogResult = DialogResult.OK ;
					break ;
				default : break ;
			}
		}
	}
}
