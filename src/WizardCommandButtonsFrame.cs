/*
 * Provides the wizard's row of command buttons and turns each click into an event of the frame.
 * Back, Next and Help raise plain events with the button's EventArgs. Finish, Finish Later, Cancel
 * and Close each go through the public SimulateClick method with a new CancelEventArgs, so a real
 * click and a simulated click follow the same path. The owner reaches the buttons through the
 * container properties to enable or hide them, and F1 help on the frame is passed on through
 * HelpRequestedEvent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// Holds the command buttons of the Wizard window: Back, Next, Finish, Finish Later, Cancel,
	/// Close and Help.
	/// </summary>
	/// <remarks>The Wizard decides which buttons are enabled and visible through the button containers.</remarks>
	[ToolboxItem(false),DesignTimeVisible(false)]
	public sealed class WizardCommandButtonsFrame : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.FlowLayoutPanel pnlButtons;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnFinish;
		private System.Windows.Forms.Button btnFinishLater;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnHelp;

		public event WizardCommandButtonsEventHandler BackButtonClickEvent;
		public event WizardCommandButtonsEventHandler NextButtonClickEvent;
		public event WizardCommandButtonsEventHandler HelpButtonClickEvent;
		/// <summary>
		/// These four events carry CancelEventArgs, so a subscriber can set Cancel for the caller
		/// that raised them.
		/// </summary>
		public event WizardCommandButtonsCancelEventHandler FinishButtonClickEvent;
		public event WizardCommandButtonsCancelEventHandler FinishLaterButtonClickEvent;
		public event WizardCommandButtonsCancelEventHandler CancelButtonClickEvent;
		public event WizardCommandButtonsCancelEventHandler CloseButtonClickEvent;
		public event HelpEventHandler HelpRequestedEvent;
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WizardCommandButtonsFrame()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region Button containers
		/// <summary>
		/// Each container is the Button itself, so enabling or hiding it acts directly on that
		/// button.
		/// </summary>
		public Control BackButtonContainer
		{
			get { return btnBack; }
		}

		public Control NextButtonContainer
		{
			get { return btnNext; }
		}

		public Control FinishButtonContainer
		{
			get { return btnFinish; }
		}

		public Control FinishLaterButtonContainer
		{
			get { return btnFinishLater; }
		}

		public Control CancelButtonContainer
		{
			get { return btnCancel; }
		}

		public Control CloseButtonContainer
		{
			get { return btnClose; }
		}

		public Control HelpButtonContainer
		{
			get { return btnHelp; }
		}
		#endregion

		#region Simulated clicks
		/// <summary>
		/// Raises the Cancel button's event with the caller's arguments, so the caller reads
		/// whether a subscriber cancelled.
		/// </summary>
		public void SimulateClickCancel(CancelEventArgs e)
		{
			// With no subscriber the arguments are left untouched, so Cancel keeps the value the
			// caller gave it.
			if (CancelButtonClickEvent != null)
				CancelButtonClickEvent(this, e);
		}

		public void SimulateClickFinishLater(CancelEventArgs e)
		{
			if (FinishLaterButtonClickEvent != null)
				FinishLaterButtonClickEvent(this, e);
		}

		public void SimulateClickClose(CancelEventArgs e)
		{
			if (CloseButtonClickEvent != null)
				CloseButtonClickEvent(this, e);
		}

		public void SimulateClickFinish(CancelEventArgs e)
		{
			if (FinishButtonClickEvent != null)
				FinishButtonClickEvent(this, e);
		}
		#endregion

		#region Event handlers
		private void OnBackClick(object sender, EventArgs e)
		{
			if (BackButtonClickEvent != null)
				BackButtonClickEvent(this, e);
		}

		private void OnNextClick(object sender, EventArgs e)
		{
			if (NextButtonClickEvent != null)
				NextButtonClickEvent(this, e);
		}

		private void OnHelpClick(object sender, EventArgs e)
		{
			if (HelpButtonClickEvent != null)
				HelpButtonClickEvent(this, e);
		}

		private void OnFinishClick(object sender, EventArgs e)
		{
			// A real click gets a new CancelEventArgs, and whatever the subscribers set in it is
			// not read afterwards.
			SimulateClickFinish(new CancelEventArgs());
		}

		private void OnFinishLaterClick(object sender, EventArgs e)
		{
			SimulateClickFinishLater(new CancelEventArgs());
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			SimulateClickCancel(new CancelEventArgs());
		}

		private void OnCloseClick(object sender, EventArgs e)
		{
			SimulateClickClose(new CancelEventArgs());
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (HelpRequestedEvent != null)
			{
				// The original sender is passed on, not this frame.
				HelpRequestedEvent(sender, hlpevent);
				// Marked handled only when someone is subscribed, as in WizardContentHost.
				hlpevent.Handled = true;
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Every button gets the same 88 by 24 size and its own click handler.
		/// </summary>
		private System.Windows.Forms.Button CreateButton(string sName, string sText, int nTabIndex, EventHandler onClick)
		{
			System.Windows.Forms.Button btn = new System.Windows.Forms.Button();
			btn.Name = sName;
			btn.Text = sText;
			btn.Size = new System.Drawing.Size(88, 24);
			btn.TabIndex = nTabIndex;
			btn.Click += onClick;
			return btn;
		}

		/// <summary>
		/// The panel flows right to left from its first control, so with Close added first the row
		/// reads Back, Next, Finish, Finish Later, Cancel, Close from left to right, docked at the
		/// right edge. Help sits outside the panel at a fixed spot on the left, and the tab indices
		/// 0 to 6 follow the same left-to-right order.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnBack = CreateButton("btnBack", "< &Back", 0, new EventHandler(OnBackClick));
			this.btnNext = CreateButton("btnNext", "&Next >", 1, new EventHandler(OnNextClick));
			this.btnFinish = CreateButton("btnFinish", "&Finish", 2, new EventHandler(OnFinishClick));
			this.btnFinishLater = CreateButton("btnFinishLater", "Finish &Later", 3, new EventHandler(OnFinishLaterClick));
			this.btnCancel = CreateButton("btnCancel", "Cancel", 4, new EventHandler(OnCancelClick));
			this.btnClose = CreateButton("btnClose", "&Close", 5, new EventHandler(OnCloseClick));
			this.btnHelp = CreateButton("btnHelp", "&Help", 6, new EventHandler(OnHelpClick));
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnClose, this.btnCancel, this.btnFinishLater, this.btnFinish, this.btnNext, this.btnBack});
			this.pnlButtons.AutoSize = true;
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Padding = new System.Windows.Forms.Padding(0, 6, 16, 0);
			this.pnlButtons.TabIndex = 0;
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(16, 9);
			// 
			// WizardCommandButtonsFrame
			// 
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.btnHelp);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "WizardCommandButtonsFrame";
			this.Size = new System.Drawing.Size(640, 40);
			HelpRequested += new HelpEventHandler(OnHelpRequested);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
