using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// Hosts the active Element controls in the content page of the Wizard window.
	/// </summary>
	/// <remarks>Main area of the Wizards Window is owned by the Control held by this object.</remarks>
	[ToolboxItem(false),DesignTimeVisible(false)]
	public sealed class WizardContentHost : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnlTopEdgeSpacing;
		private System.Windows.Forms.Panel pnlBottomEdgeSpacing;
		private System.Windows.Forms.Panel pnlLeftEdgeSpacing;
		private System.Windows.Forms.Panel pnlRightEdgeSpacing;
		private System.Windows.Forms.Panel pnlContentPage;

		public event ControlDeactivatingEventHandler ControlDeactivating;
		public event HelpEventHandler HelpRequestedEvent;
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WizardContentHost()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion
      /// <summary>
      /// Function provides the Wizard infrastructure with ability to add controls to the Wizard content page.
      /// </summary>
      /// <param name="ctrl">Active element's control</param>
      /// <param name="bPrepareForPreview">determines whether to prepare the controls for preview mode</param>
		internal void AddControls(UserControl ctrl, bool bPrepareForPreview)
		{
			ctrl.Visible = false;
			ctrl.AutoScroll = true;
			pnlContentPage.Controls.Add(ctrl);
			// The handler is subscribed before any later Visible change, so the first time the
			// control is shown it still gets docked and focused.
			RegisterEvents(ctrl);
			if (bPrepareForPreview)
			{
				PrepareForPreviewMode(ctrl); //make control read only or disabled
			}
		}

		/// <summary>
		/// Returns false only when a ControlDeactivating subscriber cancels. refCtrl is the first
		/// visible UserControl on the content page, or null when none is visible.
		/// </summary>
		internal bool ControlDeactivate(out Control refCtrl)
		{
			refCtrl = null;
			Control c;
			for (int i = 0, Max = pnlContentPage.Controls.Count; i < Max; i++)
			{
				c = pnlContentPage.Controls[i];
				if (c != null && c is UserControl && c.Visible)
				{
					if (ControlDeactivating != null)
					{   //if the event is not subscribed return true
						CancelEventArgs cArgs = new CancelEventArgs(false);
						ControlDeactivating(c, cArgs);
						if (cArgs.Cancel)
						{
							return false; //event subscriber wants to disallow switching to next element
						}						
					}
					refCtrl = c;
					return true;
				}

			}
			// With no visible page there is nothing to deactivate, so switching is allowed.
			return true;
		}
		#region Local Helper functions
		private void RegisterEvents(UserControl ctrl)
		{
			ctrl.VisibleChanged += new EventHandler(OnCtrlVisibleChanged );
		}
		private void UnRegisterEvents()
		{
			foreach(UserControl ctrl in pnlContentPage.Controls)
			{
				// Removing a new delegate instance still unsubscribes, because delegates built
				// from the same method and target compare equal. The cast in the foreach throws if
				// the panel holds anything other than a UserControl.
				ctrl.VisibleChanged -= new EventHandler(OnCtrlVisibleChanged );
            }
		}

		private void PrepareForPreviewMode(Control ctrl)
		{
			// Containers are recursed into; a leaf Panel, UserControl or Label is left alone. A
			// RichTextBox stays enabled but read-only so its text can still be scrolled and
			// selected.
			foreach(Control cont in ctrl.Controls) // if the control has child containers go recursively
			{
				if( cont.Controls.Count > 0 )
					PrepareForPreviewMode( cont );
				else if (! (cont is Panel || cont  is UserControl || cont is Label) )
				{
					if (cont is RichTextBox)
						((RichTextBox) cont).ReadOnly = true;   // preview activeElement's controls in ReadOnly mode
					else
						cont.Enabled = false;   // preview activeElement's controls in disabled mode
				}				
			}
		}
		#endregion
		#region Event handlers
		private void OnCtrlVisibleChanged(object sender, EventArgs e)
		{
			// This tests the host's own Visible, not the sender's, so the handler also runs when a
			// page is hidden while the host is visible.
			if (Visible)
			{
				UserControl ctrl = sender as UserControl;
				if (ctrl != null)
				{
					ctrl.Dock = DockStyle.Fill;
					ctrl.Focus();
					ctrl.Select();
				}
				// force vertical scrollbar to top
				this.ScrollControlIntoView(pnlTopEdgeSpacing);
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
				UnRegisterEvents();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.pnlTopEdgeSpacing = new System.Windows.Forms.Panel();
			this.pnlBottomEdgeSpacing = new System.Windows.Forms.Panel();
			this.pnlLeftEdgeSpacing = new System.Windows.Forms.Panel();
			this.pnlRightEdgeSpacing = new System.Windows.Forms.Panel();
			this.pnlContentPage = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlTopEdgeSpacing
			// 
			this.pnlTopEdgeSpacing.BackColor = System.Drawing.Color.Transparent;
			this.pnlTopEdgeSpacing.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTopEdgeSpacing.Location = new System.Drawing.Point(0, 0);
			this.pnlTopEdgeSpacing.Name = "pnlTopEdgeSpacing";
			this.pnlTopEdgeSpacing.Size = new System.Drawing.Size(528, 24);
			this.pnlTopEdgeSpacing.TabIndex = 0;
			// 
			// pnlBottomEdgeSpacing
			// 
			this.pnlBottomEdgeSpacing.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottomEdgeSpacing.Location = new System.Drawing.Point(0, 400);
			this.pnlBottomEdgeSpacing.Name = "pnlBottomEdgeSpacing";
			this.pnlBottomEdgeSpacing.Size = new System.Drawing.Size(528, 24);
			this.pnlBottomEdgeSpacing.TabIndex = 1;
			// 
			// pnlLeftEdgeSpacing
			// 
			this.pnlLeftEdgeSpacing.BackColor = System.Drawing.Color.Transparent;
			this.pnlLeftEdgeSpacing.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeftEdgeSpacing.Location = new System.Drawing.Point(0, 24);
			this.pnlLeftEdgeSpacing.Name = "pnlLeftEdgeSpacing";
			this.pnlLeftEdgeSpacing.Size = new System.Drawing.Size(24, 376);
			this.pnlLeftEdgeSpacing.TabIndex = 2;
			// 
			// pnlRightEdgeSpacing
			// 
			this.pnlRightEdgeSpacing.BackColor = System.Drawing.Color.Transparent;
			this.pnlRightEdgeSpacing.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlRightEdgeSpacing.Location = new System.Drawing.Point(504, 24);
			this.pnlRightEdgeSpacing.Name = "pnlRightEdgeSpacing";
			this.pnlRightEdgeSpacing.Size = new System.Drawing.Size(24, 376);
			this.pnlRightEdgeSpacing.TabIndex = 3;
			// 
			// pnlContentPage
			// 
			this.pnlContentPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContentPage.Location = new System.Drawing.Point(24, 24);
			this.pnlContentPage.Name = "pnlContentPage";
			this.pnlContentPage.Size = new System.Drawing.Size(480, 376);
			this.pnlContentPage.TabIndex = 4;
			// 
			// WizardContentHost
			// 
			this.Controls.Add(this.pnlContentPage);
			this.Controls.Add(this.pnlRightEdgeSpacing);
			this.Controls.Add(this.pnlLeftEdgeSpacing);
			this.Controls.Add(this.pnlBottomEdgeSpacing);
			this.Controls.Add(this.pnlTopEdgeSpacing);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "WizardContentHost";
			this.Size = new System.Drawing.Size(528, 424);
			HelpRequested += new HelpEventHandler(OnHelpRequested);
			this.ResumeLayout(false);
		}
		#endregion

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (HelpRequestedEvent != null)
			{
				HelpRequestedEvent(sender, hlpevent);
				// Marked handled only when someone is subscribed; otherwise help requests go on to
				// the parent as usual.
				hlpevent.Handled = true;
			}
		}
	}
}
