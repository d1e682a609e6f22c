/*
 * Replaces the standard message box with a form that sizes itself to its text. It chooses a system
 * icon and plays a beep, creates the buttons, and measures the label within limits taken from the
 * screen's working area. The constructor must run its steps in order: buttons first (their size
 * feeds every width), then the label size, then the form size, then layout. LayoutControls depends
 * on the final ClientSize. Each button's Tag is cast to a DialogResult when clicked. AllowCancel
 * decides whether Escape, Alt+F4 and the window's Close command can dismiss the box.
 */
using System;
using System.Drawing ;
using System.Runtime.InteropServices ;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dialogs
{
	internal class frmMsgBox : System.Windows.Forms.Form
	{
		private const int LEFT_PADDING = 12 ;
		private const int RIGHT_PADDING = 12 ;
		private const int TOP_PADDING = 12 ;
		private const int BOTTOM_PADDING = 12 ;
		private const int BUTTON_LEFT_PADDING = 4 ;
		private const int BUTTON_RIGHT_PADDING = 4 ;
		private const int BUTTON_TOP_PADDING = 4 ;
		private const int BUTTON_BOTTOM_PADDING = 4 ;
		private const int MIN_BUTTON_HEIGHT = 23 ;
		private const int MIN_BUTTON_WIDTH = 74 ;
		private const int ITEM_PADDING = 10 ;
		private const int ICON_MESSAGE_PADDING = 15 ;
		private const int BUTTON_PADDING = 5 ;

		private const int IMAGE_INDEX_EXCLAMATION = 0 ;
		private const int IMAGE_INDEX_QUESTION = 1 ;
		private const int IMAGE_INDEX_STOP = 2 ;
		private const int IMAGE_INDEX_INFORMATION = 3 ;

		/// <summary>
		/// Win32 values used by DisableCloseButton to grey out the Close command in the window's
		/// system menu.
		/// </summary>
		private const int SC_CLOSE = 0xf060 ;
		private const int MF_BYCOMMAND = 0x00000000 ;
		private const int MF_GRAYED = 0x00000001 ;

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern bool MessageBeep(uint type) ;

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern bool
			EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

    private System.ComponentModel.IContainer components ;
		private System.Windows.Forms.Panel panelIcon ;
		private System.Windows.Forms.Label lblMessage ;
		
		/// <summary>
		/// Filled in by the static constructor as 60% of the working area's width and 90% of its
		/// height. For a 1920x1040 working area that gives 1152 and 936.
		/// </summary>
		private static readonly int MAX_WIDTH = 0;
		private static readonly int MAX_HEIGHT = 0;
		/// <summary>
		/// The widest and tallest area content may use inside the paddings. The constructor derives
		/// it from the client area after stretching the form to its maximum size.
		/// </summary>
		private readonly int MAX_LAYOUT_WIDTH = 0;
		private readonly int MAX_LAYOUT_HEIGHT = 0;

		private List<Button> buttons = new List<Button>();
		/// <summary>
		/// Set to false for YesNo and AbortRetryIgnore. Those sets have no button that means
		/// cancel, so Escape, Alt+F4 and the Close command are all blocked.
		/// </summary>
		private bool AllowCancel = true;

		private readonly Icon icon = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		static frmMsgBox()
		{
			Rectangle r = SystemInformation.WorkingArea;
			MAX_WIDTH = (int)(r.Width * 0.6);
			MAX_HEIGHT = (int)(r.Height * 0.9);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelIcon = new System.Windows.Forms.Panel();
			this.lblMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// panelIcon
			// 
			this.panelIcon.BackColor = System.Drawing.Color.Transparent;
			this.panelIcon.Location = new System.Drawing.Point(3, 3);
			this.panelIcon.Name = "panelIcon";
			this.panelIcon.Size = new System.Drawing.Size(32, 32);
			this.panelIcon.TabIndex = 4;
			this.panelIcon.Visible = false;
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(41, 3);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(163, 32);
			this.lblMessage.TabIndex = 7;
			this.lblMessage.Text = "label1";
			// 
			// frmMsgBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 80);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.panelIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMsgBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmMsgBox";
			this.ResumeLayout(false);

		}
		#endregion

		public frmMsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// The form is first stretched to its maximum so that ClientSize shows how much room
			// the layout can ever have. SetOptimumSize shrinks it afterwards.
			this.Size = new Size(MAX_WIDTH, MAX_HEIGHT);
			this.MAX_LAYOUT_WIDTH = ClientSize.Width - LEFT_PADDING - RIGHT_PADDING;
			this.MAX_LAYOUT_HEIGHT = ClientSize.Height - TOP_PADDING - BOTTOM_PADDING;

			this.lblMessage.Text = text;
			this.Text = caption;

			// With no icon, the icon panel collapses to zero size, and the 32 pixels it would have
			// used are taken from the layout width.
			if ((this.icon = GetIcon(icon)) == null)
			{
				this.panelIcon.Size = new Size(0,0);
				MAX_LAYOUT_WIDTH -= 32 ;
			}
			this.CreateButtons(buttons) ;
			this.SetMessageSizeAndVisibility();
			this.SetOptimumSize();
			this.LayoutControls();

			// Maps the default-button choice to an index and falls back to the first button when
			// the index is out of range. For example, Button3 with OKCancel selects OK.
			int defIndex = 0 ;
			if (defaultButton == MessageBoxDefaultButton.Button2)
				defIndex = 1 ;
			else if (defaultButton == MessageBoxDefaultButton.Button3)
				defIndex = 2 ;
			if (defIndex >= this.buttons.Count)
				defIndex = 0 ;
			this.buttons[defIndex].Select() ;
		}

		private void Button_Click(object sender , EventArgs e)
		{
			// Every button added by CreateButtons must carry a DialogResult in its Tag, or this
			// cast fails.
			this.DialogResult = (System.Windows.Forms.DialogResult)(sender as Button).Tag ;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.icon != null)
			{
				// The panel is never shown (Visible is false). It only reserves space, and the
				// icon is drawn on the form at the panel's position.
				e.Graphics.DrawIcon(this.icon, new Rectangle(this.panelIcon.Location, new Size(32, 32)));
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Alt+F4 is swallowed when cancelling is not allowed. Escape sets Cancel only when it
			// is allowed; otherwise it goes to the base handling.
			if (keyData == (Keys.F4 | Keys.Alt) && !this.AllowCancel)
			{
				return true;
			}
			else if (keyData == Keys.Escape && this.AllowCancel)
			{
				this.DialogResult = DialogResult.Cancel;
				return true ;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// When the user closes a box that has a single button, the result is reported as OK.
			if (e.CloseReason == CloseReason.UserClosing &&
				this.buttons.Count == 1)
			{
				 this.DialogResult = DialogResult.OK;	
			}
			base.OnFormClosed(e);
		}

		private void DisableCloseButton()
		{
			try
			{
				// Greying the Close item in the system menu also disables the title bar's close
				// button. Any failure of the native calls is ignored.
				EnableMenuItem(GetSystemMenu(this.Handle, false),
				SC_CLOSE, MF_BYCOMMAND | MF_GRAYED);
			}
			catch {}
		}

		private void CreateButtons(MessageBoxButtons buttons)
		{
			// A MessageBoxButtons value not listed here adds no buttons.
			switch (buttons)
			{
				case MessageBoxButtons.OK:
					this.buttons.Add(MsgBox.btnOK);
					break ;

				case MessageBoxButtons.OKCancel:
					this.buttons.Add(MsgBox.btnOK);
					this.buttons.Add(MsgBox.btnCancel);
					break ;

				case MessageBoxButtons.YesNo:
					this.buttons.Add(MsgBox.btnYes);
					this.buttons.Add(MsgBox.btnNo);
					this.AllowCancel = false;
					break ;

				case MessageBoxButtons.YesNoCancel:
					this.buttons.Add(MsgBox.btnYes);
					this.buttons.Add(MsgBox.btnNo);
					this.buttons.Add(MsgBox.btnCancel);
					break ;

				case MessageBoxButtons.RetryCancel:
					this.buttons.Add(MsgBox.btnRetry) ;
					this.buttons.Add(MsgBox.btnCancel) ;
					break ;

				case MessageBoxButtons.AbortRetryIgnore:
					this.buttons.Add(MsgBox.btnAbort) ;
					this.buttons.Add(MsgBox.btnRetry) ;
					this.buttons.Add(MsgBox.btnIgnore) ;
					this.AllowCancel = false;
					break ;
			}

			//add buttons to form
			this.SuspendLayout();
			// Buttons are fresh instances from MsgBox and are added in list order, which is also
			// their left-to-right order.
			this.Controls.AddRange(this.buttons.ToArray()) ;
			// Click handlers are attached only after the buttons are added, so each button sets
			// the result from its own Tag.
			foreach (Button btn in this.buttons)
				btn.Click += new EventHandler(this.Button_Click) ;
			this.ResumeLayout(false);

			if (!this.AllowCancel)
			{
				this.DisableCloseButton();
			}

		}

		private Icon GetIcon(MessageBoxIcon icon)
		{
			try
			{
				// The MessageBoxIcon value is passed straight to MessageBeep as the sound type. A
				// failure of the native call is ignored.
				MessageBeep((uint)icon);
			}
			catch {}

			// Error and Stop share Hand's value, Warning shares Exclamation's, and Information
			// shares Asterisk's, so these four cases cover all of them. None gives null.
			switch (icon)
			{
				case MessageBoxIcon.Hand :
					return System.Drawing.SystemIcons.Error;

				case MessageBoxIcon.Exclamation :
					return System.Drawing.SystemIcons.Warning;

				case MessageBoxIcon.Question :
					return System.Drawing.SystemIcons.Question;

				case MessageBoxIcon.Asterisk :
					return System.Drawing.SystemIcons.Information;
				default:
					return null;
			}
		}

		private void LayoutControls()
		{
			this.panelIcon.Location = new Point(LEFT_PADDING, TOP_PADDING) ;
			
			//label size
			Size sStrLabel = MeasureString(this.lblMessage.Text, 
				this.lblMessage.Width, this.lblMessage.Font) ;
			int lblHeight = sStrLabel.Height ;
			
			// The label starts after the icon plus its gap, at 12 + 32 + 15 = 59, or at 12 with no
			// icon. If it is shorter than the icon it is centred against it: a 13-pixel line sits
			// at 12 + (32 - 13) / 2 = 21.
			this.lblMessage.Location = new Point(LEFT_PADDING + this.panelIcon.Width + ICON_MESSAGE_PADDING * ((this.panelIcon.Width == 0) ? 0 : 1),
				TOP_PADDING + ((this.panelIcon.Height > lblHeight)? (this.panelIcon.Height - lblHeight)/2: 0)) ;

			//buttons position start
			Size buttonSize = GetButtonSize() ;
			int totalWidthOfButtons = this.GetWidthOfAllButtons() ;
			// Centres the buttons as a group. For example, two 74-pixel buttons with a 5-pixel gap
			// take 153 pixels, so in a 300-pixel client area they start at x = 73.
			int leftStartButtons = (this.ClientSize.Width - totalWidthOfButtons) / 2 ;
			// Buttons sit on the bottom padding, below the label, which SetOptimumSize made room
			// for.
			int topButtons = this.ClientSize.Height - BOTTOM_PADDING - buttonSize.Height ;
			Point ptButton = new Point(leftStartButtons, topButtons) ;
			//buttons position end

			foreach (Button btn in this.buttons)
			{
				btn.Size = buttonSize ;
				btn.Location = ptButton ;
				// Each following button moves right by one button width plus BUTTON_PADDING, in
				// list order.
				ptButton.X += buttonSize.Width + BUTTON_PADDING ;
			}
		}
		
		private void SetMessageSizeAndVisibility()
		{
			// Blank or whitespace-only text hides the label and gives it zero size, so only the
			// icon and buttons affect the form's size.
			if (this.lblMessage.Text == null || 
				this.lblMessage.Text.Trim().Length == 0)
			{
				this.lblMessage.Size = Size.Empty;
				this.lblMessage.Visible = false;
			}
			else
			{
				// The label may use the layout width minus the icon and its gap, whenever the icon
				// panel has not been collapsed.
				int maxWidthLabel = this.MAX_LAYOUT_WIDTH;
				if (this.panelIcon.Size.Width != 0)
				{
					maxWidthLabel -= (this.panelIcon.Size.Width + ICON_MESSAGE_PADDING);
				}

				// the label is measured with one extra line ("\na") so the text is never clipped
				Size sizeLabel = MeasureString(this.lblMessage.Text + "\na", maxWidthLabel,
					this.lblMessage.Font) ;
				// The label is at least as tall as the icon panel: 32 with an icon, 0 without.
				sizeLabel.Height = Math.Max(this.panelIcon.Height, sizeLabel.Height) ;
				this.lblMessage.Size = sizeLabel ;
				this.lblMessage.Visible = true ;
			}				
		}

		private void SetOptimumSize()
		{
			// The difference between the outer size and the client size is the frame and title
			// bar. It is added back so that the ideal client size becomes an outer size.
			int captionBorderWidth = (this.Width - this.ClientSize.Width) ;
			int captionBorderHeight = (this.Height - this.ClientSize.Height) ;

			// Includes ICON_MESSAGE_PADDING even when there is no icon, so the ideal width then
			// has 15 spare pixels.
			int widthOfStaticItems = this.lblMessage.Width + ICON_MESSAGE_PADDING + 
				this.panelIcon.Width;

			int totalWidthOfButtons = this.GetWidthOfAllButtons();

			Size captionSize = this.GetCaptionSize();

			// Content takes the wider of the message row and the button row, and the result is
			// never narrower than the caption needs.
			int idealWidth = LEFT_PADDING + Math.Max(widthOfStaticItems, totalWidthOfButtons) 
				+ RIGHT_PADDING + captionBorderWidth;

			if (idealWidth < captionSize.Width)
			{
				idealWidth = captionSize.Width;
			}

			// For example, a 60-pixel label, 23-pixel buttons and a 30-pixel frame give 12 + 60 +
			// 12 + 10 + 23 + 30 = 147.
			int idealHeight = TOP_PADDING + Math.Max(this.lblMessage.Height, 
				this.panelIcon.Height) + BOTTOM_PADDING + ITEM_PADDING + 
				this.GetButtonSize().Height + captionBorderHeight;

			// When the content is too tall, the label loses exactly the excess, so the form fits
			// within MAX_HEIGHT.
			if (idealHeight > MAX_HEIGHT)
			{
				this.lblMessage.Height -= (idealHeight - MAX_HEIGHT);
			}

			int finalWidth = Math.Min (idealWidth, MAX_WIDTH);
			int finalHeight = Math.Min (idealHeight, MAX_HEIGHT);
			this.Size = new Size(finalWidth, finalHeight);
		}

		private Size MeasureString(string str, int maxWidth, Font font)
		{
			// A Graphics object is created and disposed on every call, so measuring uses the
			// form's current device settings.
			Graphics g = this.CreateGraphics();
			SizeF sizeGenerated = g.MeasureString(str, font, maxWidth);
			g.Dispose();

			// Rounds up so the text is never clipped: 73.2 x 13.1 becomes 74 x 14.
			return new Size(
				(int) Math.Ceiling(sizeGenerated.Width),
				(int) Math.Ceiling(sizeGenerated.Height));
		}

		private int GetWidthOfAllButtons()
		{
			Size buttonSize = this.GetButtonSize();
			// All buttons share one size, so the total is n widths plus gaps between them. Three
			// 74-pixel buttons give 222 + 10 = 232.
			int totalWidthOfButtons = (buttonSize.Width * this.buttons.Count) + (BUTTON_PADDING * (this.buttons.Count - 1));
			return totalWidthOfButtons;
		}

		private Size GetCaptionSize()
		{
			Font captionFont = Font ;
			// Leaves room for the caption button width and two 3D border widths. The same amount
			// is added back after measuring, so the caption never pushes the width past MAX_WIDTH.
			int maxCaptionWidth = MAX_WIDTH - (SystemInformation.CaptionButtonSize.Width + (SystemInformation.Border3DSize.Width * 2));
			Size sizeCaption = this.MeasureString(this.Text, maxCaptionWidth, captionFont);
			sizeCaption.Width = sizeCaption.Width + (SystemInformation.CaptionButtonSize.Width + (SystemInformation.Border3DSize.Width * 2));
			return sizeCaption;
		}

		private Size GetButtonSize()
		{
			string longestButtonText = string.Empty ;
			foreach (Button btn in this.buttons)
			{
				// The longest text is chosen by character count, not by measured width.
				if (btn.Text.Length > longestButtonText.Length)
					longestButtonText = btn.Text ;
			}
			Size sizeGenerated = this.MeasureString(longestButtonText, this.MAX_LAYOUT_WIDTH, this.Font) ;
			// Adds 4 pixels on each side of the measured text, then raises the result to at least
			// 74 x 23. For example, text measuring 40 x 13 gives 48 x 21, which becomes 74 x 23.
			Size size = new Size(sizeGenerated.Width + BUTTON_LEFT_PADDING + BUTTON_RIGHT_PADDING,
				sizeGenerated.Height + BUTTON_TOP_PADDING + BUTTON_BOTTOM_PADDING) ;
			if (size.Width < MIN_BUTTON_WIDTH)
				size.Width = MIN_BUTTON_WIDTH ;
			if (size.Height < MIN_BUTTON_HEIGHT)
				size.Height = MIN_BUTTON_HEIGHT ;
			return size ;
		}
	}
}
