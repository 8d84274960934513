/*
 * Shows the wizard's steps as a two-level Syncfusion tree and turns clicks on it into step
 * indexes. A caller assigns NavigationLinks, which moves the link status and text handlers onto
 * the new collection, then calls CreateNavigationTree to build nodes whose Tag holds each link's
 * index in that collection; grouped sub-level links hang under a parent node that has no Tag.
 * SetActiveLink records the active index in _iCurrentSelectedNode and recolors the nodes, and the
 * hover and leave handlers read that field so they keep the active link's color. Clicks raise
 * LinkClicked with a link index or -1, and changes to a link update its node in place.
 */
namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// The WizardNavigationBar displays a vertical list of links indicating each
	/// page (step) in the wizard. Sub-level steps are grouped below their parent link.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false), 
	System.ComponentModel.DesignTimeVisible(false)]
	public sealed class WizardNavigationBar : System.Windows.Forms.UserControl
	{
		#region data members

		private System.Windows.Forms.Panel pnlTopBuffer;
		private System.Windows.Forms.Panel pnlLeftBuffer;
		private System.Windows.Forms.Panel pnlLinksHost;
		private Syncfusion.Windows.Forms.Tools.TreeViewAdv trvNavigationLinks;
		/// <summary>
		/// Index into NavigationLinks of the active step, set only by SetActiveLink; hover and
		/// reset code compare it with node Tags so the active node keeps its highlight color.
		/// </summary>
		private int _iCurrentSelectedNode;

		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.Panel pnlBottomBuffer;
		private System.Windows.Forms.Panel pnlRightBuffer;
		private System.ComponentModel.IContainer components;
		private Sage.Formatting.IStringFormatter _oStringFormatter;
		private NavigationLinkCollection _lstNavigationLinks;
		private int _nLinkWidth;
		private System.Windows.Forms.Label lblSteps;

		#endregion data members

		#region construction/destruction

		public WizardNavigationBar() : base()
		{
			InitializeComponent();

			// Captured after InitializeComponent so it reflects the designer width of the links
			// panel (231).
			_nLinkWidth = this.pnlLinksHost.Width;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Each link's events hold delegates that point at this control, so they are
				// detached before the control goes away.
				RegisterUnregisterNavigationObjectEvents(false);
				// Closes any tooltip popup still open on the tree before the components are
				// released.
				HidePopup();

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region event wireups

		private const string PANEL_CONDITION_FAILED_ERR = "A Panel type of object is expected, condition failed.";
		private const int LINK_TEXT_WIDTH = 20;
		private const int SUB_LINK_TEXT_WIDTH = 17;
		private const int LINK_POSITION_OFFSET = 14;
		private const int SUB_LINK_POSITION_OFFSET = 4;
		private const int LINK_HEIGHT = 16;
		private const int SUB_LINK_X_POS = 9;

		/// <summary>
		/// Receives an index into NavigationLinks, or -1 when the click lands on no node, on a
		/// disabled node or on an expanded group node.
		/// </summary>
		public event Sage.Windows.Forms.Controls.WizardComponent.WizardNavigationBarEventHandler LinkClicked;

		#endregion

		#region public properties

		/// <summary>
		/// A collection of NavigationLink object instances to display
		/// on the WizardNavigationBar control.
		/// </summary>
		public NavigationLinkCollection NavigationLinks
		{
			get { return _lstNavigationLinks; }
			// Swapping the collection does not rebuild the tree; CreateNavigationTree must be
			// called afterwards to show the new links.
			set 
			{
				// The handlers move from the previous links to the new ones.
				RegisterUnregisterNavigationObjectEvents(false);
				_lstNavigationLinks = value;
				RegisterUnregisterNavigationObjectEvents(true);
			}
		}

		#endregion properties

		#region public method overloads and methods

		/// <summary>
		/// A method that generates the WizardNavigationBar step tree elements
		/// </summary>
		public void CreateNavigationTree()
		{
			// With no collection assigned, the tree is left untouched.
			if (NavigationLinks == null)
			{
				return ;
			}

			Syncfusion.Windows.Forms.Tools.TreeNodeAdv trvNode;
			int cntr = NavigationLinks.Count;
			NavigationLink navLink;
			bool bFirstSubLevelLink = false;
			string sParentLinkText = "";
			for (int i = 0; i < cntr; i++)
			{
				navLink = NavigationLinks[i];
				// A run of consecutive sub-level links with the same parent text is built as one
				// group: the first link creates the parent node and GenerateSubLinks adds the
				// whole group, so the following links of that run are skipped here.
				if (bFirstSubLevelLink && navLink.SubLevelElement && navLink.ParentLinkText == sParentLinkText)
				{
					continue;
				}
				bFirstSubLevelLink = false;
				sParentLinkText = navLink.ParentLinkText;

				// Example: links [A, B1 (sub of P), B2 (sub of P), C] give nodes A (Tag 0), P with
				// children B1 (Tag 1) and B2 (Tag 2), then C (Tag 3).
				trvNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv();
				this.trvNavigationLinks.Nodes.Add(trvNode);

				if (navLink.SubLevelElement)
				{
					GenerateSubLinks(sParentLinkText, trvNode);
					// Group nodes get only the parent text and no Tag, so code that reads Tags
					// treats them through HasChildren or a caught cast.
					trvNode.Text = Sage.Formatting.StringFormatHelper.ReplaceCustomTokens(navLink.ParentLinkText, _oStringFormatter);
					bFirstSubLevelLink = true;
				}
				else
				{
					trvNode.Text = Sage.Formatting.StringFormatHelper.ReplaceCustomTokens(navLink.LinkText, _oStringFormatter);
					trvNode.Tag = i;
				}

				trvNode.CollapseAll();
			}
		}

		/// <summary>
		/// A method that turns off a "selection" indicator from all link elements
		/// and then references the WizardNavigationBar link element indicated by the
		/// nNewLinkIndex parameter to "select" it.
		/// </summary>
		/// <param name="nNewLinkIndex">
		/// An integer referencing the index of the WizardNavigationBar link to set
		/// selected.
		/// </param>
		public void SetActiveLink(int nNewLinkIndex)
		{
			// Stored before recoloring so later hover and mouse-leave resets skip this link.
			_iCurrentSelectedNode = nNewLinkIndex;
			this.trvNavigationLinks.CollapseAll();

			foreach (Syncfusion.Windows.Forms.Tools.TreeNodeAdv navTreeNode in this.trvNavigationLinks.Nodes)
			{
				if (navTreeNode.HasChildren)
				{
					bool bChildActive = false;
					navTreeNode.LeftImageIndices = new int[]{ 0 };
					foreach (Syncfusion.Windows.Forms.Tools.TreeNodeAdv navSubTreeNode in navTreeNode.Nodes)
					{
						// Only the child matching nNewLinkIndex returns true, and its parent is
						// expanded so the active sub-step is visible after the CollapseAll above.
						bChildActive = ChangeLinkAppearance(navSubTreeNode, nNewLinkIndex);
						if (bChildActive && !navTreeNode.Expanded)
						{
							navTreeNode.Expand();
						}
					}
				}
				else
				{
					ChangeLinkAppearance(navTreeNode, nNewLinkIndex);
				}
			}
		}

		/// <summary>
		/// Texts are passed through this formatter when nodes are created or updated, so set it
		/// before CreateNavigationTree.
		/// </summary>
		public void SetCustomTokenReplacer(Sage.Formatting.IStringFormatter oStringFormatter)
		{
			_oStringFormatter = oStringFormatter;
		}

		#endregion

		#region private methods

		private void GenerateSubLinks(string sParentLink, Syncfusion.Windows.Forms.Tools.TreeNodeAdv trvNode)
		{
		    Syncfusion.Windows.Forms.Tools.TreeNodeAdv trvSubNode;
			NavigationLink navLink;
			int cntr = NavigationLinks.Count;

			// Scans the whole collection, not only the current run, and adds every sub-level link
			// whose parent text matches, tagging each child with its collection index.
			for (int i = 0; i < cntr; i++)
			{
				navLink = NavigationLinks[i];
				if (navLink.ParentLinkText == sParentLink && navLink.SubLevelElement)
				{
					trvSubNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv(Sage.Formatting.StringFormatHelper.ReplaceCustomTokens(navLink.LinkText, _oStringFormatter));
					trvNode.Nodes.Add(trvSubNode);
					trvSubNode.Tag = i;
				}
			}
		}
		
		private void HidePopup()
		{
			try
			{
				// Each object in the chain is checked because this also runs from Dispose, and any
				// exception from the popup host is swallowed.
				if (this.trvNavigationLinks != null &&
					this.trvNavigationLinks.ToolTipControl != null &&
					this.trvNavigationLinks.ToolTipControl.PopupHost != null &&
					this.trvNavigationLinks.ToolTipControl.PopupHost.IsShowing())
				{
					this.trvNavigationLinks.ToolTipControl.PopupHost.HidePopup();
				}
			}
			catch {}
		}

		private void RegisterUnregisterNavigationObjectEvents(bool bRegister)
		{
			if (NavigationLinks != null)
			{
				for (int i = 0; i < NavigationLinks.Count; ++i)
				{
					if (bRegister)
					{
						NavigationLinks[i].LinkStatusChanged += new NavigationLinkStatusEventHandler(OnLinkStatusChanged);
						NavigationLinks[i].LinkTextChanged += new NavigationLinkTextChangedEventHandler(OnLinkStatusChanged);
					}
					else
					{
						// Removing a new delegate instance works because delegates compare equal
						// by target and method.
						NavigationLinks[i].LinkStatusChanged -= new NavigationLinkStatusEventHandler(OnLinkStatusChanged);
						NavigationLinks[i].LinkTextChanged -= new NavigationLinkTextChangedEventHandler(OnLinkStatusChanged);
					}
				}
			}

		}

		private bool ChangeLinkAppearance(Syncfusion.Windows.Forms.Tools.TreeNodeAdv trvNode, int nNewLinkIndex)
		{
			int navIndex;
			try
			{
				// Group nodes have no Tag, so the cast throws and is caught, leaving the node
				// unchanged and returning false.
				navIndex = (int)trvNode.Tag;
				if (navIndex == nNewLinkIndex)
				{
					trvNode.TextColor = System.Drawing.Color.FromArgb(39, 104, 163);
					trvNode.Expand();
					trvNode.LeftImageIndices = new int[]{ 1 };
					return true;
				}
				else
				{
					trvNode.TextColor = System.Drawing.Color.FromArgb(82, 77, 73);
					trvNode.LeftImageIndices = new int[]{ 0 };
				}
			}
			catch
			{
			}
			return false;
		}

		private void ResetLinkColor()
		{
			try
			{
				// Parent group nodes are always reset to the normal color; leaf and child nodes
				// are reset unless their Tag equals the active index.
				foreach (Syncfusion.Windows.Forms.Tools.TreeNodeAdv navTreeNode in this.trvNavigationLinks.Nodes)
				{
					if (navTreeNode.HasChildren)
					{
						navTreeNode.TextColor = System.Drawing.Color.FromArgb(82, 77, 73);
						foreach (Syncfusion.Windows.Forms.Tools.TreeNodeAdv navSubTreeNode in navTreeNode.Nodes)
						{
							if (this._iCurrentSelectedNode != (int)navSubTreeNode.Tag)
							{
								navSubTreeNode.TextColor = System.Drawing.Color.FromArgb(82, 77, 73);
							}
						}
					}
					else
					{
						if (this._iCurrentSelectedNode != (int)navTreeNode.Tag)
						{
							navTreeNode.TextColor = System.Drawing.Color.FromArgb(82, 77, 73);
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// OnLinkClicked
		/// </summary>
		private void OnLinkClicked(object sender, System.EventArgs e)
		{
			if (sender is Syncfusion.Windows.Forms.Tools.TreeViewAdv)
			{
				// Finds the node under the last mouse position, not the tree's selected node.
				Syncfusion.Windows.Forms.Tools.TreeNodeAdv navTreeNode = this.trvNavigationLinks.PointToNode(this.trvNavigationLinks.LastMousePositionToClient());
				if (navTreeNode != null && navTreeNode.Enabled)
				{
					if (LinkClicked != null)
					{
						int nNewLinkIndex = 0;
						// need to get the node.
						if (navTreeNode.HasChildren)
						{
							// Clicking a collapsed group jumps to its first enabled child; when no
							// child is enabled, no event is raised.
							if (!navTreeNode.Expanded)
							{
								foreach (Syncfusion.Windows.Forms.Tools.TreeNodeAdv navSubTreeNode in navTreeNode.Nodes)
								{
									if (navSubTreeNode.Enabled)
									{
										nNewLinkIndex = (int)navSubTreeNode.Tag;
										LinkClicked(nNewLinkIndex);
										break;
									}
								}
							}
							else
							{
								// A click on an already expanded group is reported as -1.
								LinkClicked(-1);
								return;
							}
						}
						else
						{
							nNewLinkIndex = (int)navTreeNode.Tag;
							LinkClicked(nNewLinkIndex);
							return;
						}
					}
				}
				else if (LinkClicked != null)
				{
					LinkClicked(-1);
				}
			}
		}

		private void OnMouseHover(object sender, System.EventArgs e)
		{
			ResetLinkColor();

			Syncfusion.Windows.Forms.Tools.TreeNodeAdv trvNode = this.trvNavigationLinks.PointToNode(this.trvNavigationLinks.LastMousePositionToClient());
			bool bCurrentSelected = false;
			try
			{
				// Fails and is caught when there is no node or the node is a group without a Tag,
				// leaving bCurrentSelected false.
				bCurrentSelected = (this._iCurrentSelectedNode == (int)trvNode.Tag);
			}
			catch {}

			if ((trvNode != null) && (trvNode.Enabled) && (!bCurrentSelected))
			{
				// The open popup belongs to another node, so it is closed before this node is
				// highlighted.
				if (trvNode.Text != this.trvNavigationLinks.ToolTipControl.Text)
				{
					this.HidePopup();
				}

				trvNode.TextColor = System.Drawing.Color.FromArgb(127, 163, 0);
				this.trvNavigationLinks.Cursor = System.Windows.Forms.Cursors.Hand;
			}
			else
			{
				this.trvNavigationLinks.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
		
		private void OnMouseLeave(object sender, System.EventArgs e)
		{
			this.ResetLinkColor();
		}

		private void OnPopup(object sender, System.EventArgs e)
		{
			System.Drawing.Point popupLocation = this.trvNavigationLinks.ToolTipControl.PopupHost.Location;
			// Moves the tooltip popup 19 pixels below where the tree placed it.
			System.Drawing.Point location = new System.Drawing.Point(popupLocation.X, popupLocation.Y+19);
			this.trvNavigationLinks.ToolTipControl.PopupHost.Location = location;
		}

		private void OnBuffer_MouseHover(object sender, System.EventArgs e)
		{
			this.HidePopup();
		}

		private void OnBuffer_MouseLeave(object sender, System.EventArgs e)
		{
			this.HidePopup();
		}

		private void OnVisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.trvNavigationLinks.Visible)
			{
				this.HidePopup();
			}
		}

		private void OnLinkStatusChanged(object sender)
		{
			NavigationLink navLink = sender as NavigationLink;
			if (navLink == null)
			{
				return;
			}

			// The tree lives inside pnlLinksHost, so an empty panel means the tree is not set up
			// and there is nothing to update.
			int cntr = this.pnlLinksHost.Controls.Count;
			if (cntr <= 0)
			{
				return ;
			}
			// Node Tags hold collection indexes, so the link's index is the key used to find its
			// node; the search stops at the first match.
			int iLink = NavigationLinks.IndexOf(navLink);
			bool enabled = navLink.LinkEnabled;

			foreach (Syncfusion.Windows.Forms.Tools.TreeNodeAdv navTreeNode in this.trvNavigationLinks.Nodes)
			{
				if (navTreeNode.HasChildren)
				{
					foreach (Syncfusion.Windows.Forms.Tools.TreeNodeAdv navSubTreeNode in navTreeNode.Nodes)
					{
						if ((int)navSubTreeNode.Tag == iLink)
						{
							navSubTreeNode.Enabled = enabled;
							navSubTreeNode.Text = Sage.Formatting.StringFormatHelper.ReplaceCustomTokens(navLink.LinkText, _oStringFormatter);
							return;
						}
					}
				}
				else
				{
					if ((int)navTreeNode.Tag == iLink)
					{
						navTreeNode.Enabled = enabled;
						navTreeNode.Text = Sage.Formatting.StringFormatHelper.ReplaceCustomTokens(navLink.LinkText, _oStringFormatter);
						break;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Builds the layout: four transparent buffer panels around a filling panel that hosts the
		/// tree, with image list entries 0 and 1 used as the normal and active left images. The
		/// Fill panel is added first because WinForms docks controls in reverse order, so the edge
		/// panels take their space before it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardNavigationBar));
			this.pnlTopBuffer = new System.Windows.Forms.Panel();
			this.pnlLeftBuffer = new System.Windows.Forms.Panel();
			this.pnlLinksHost = new System.Windows.Forms.Panel();
			this.trvNavigationLinks = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.pnlBottomBuffer = new System.Windows.Forms.Panel();
			this.pnlRightBuffer = new System.Windows.Forms.Panel();
			this.lblSteps = new System.Windows.Forms.Label();
			this.pnlTopBuffer.SuspendLayout();
			this.pnlLinksHost.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trvNavigationLinks)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTopBuffer
			// 
			this.pnlTopBuffer.BackColor = System.Drawing.Color.Transparent;
			this.pnlTopBuffer.Controls.Add(this.lblSteps);
			this.pnlTopBuffer.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTopBuffer.Location = new System.Drawing.Point(0, 0);
			this.pnlTopBuffer.Name = "pnlTopBuffer";
			this.pnlTopBuffer.Size = new System.Drawing.Size(264, 56);
			this.pnlTopBuffer.TabIndex = 1;
			this.pnlTopBuffer.MouseHover += new System.EventHandler(this.OnBuffer_MouseHover);
			this.pnlTopBuffer.MouseLeave += new System.EventHandler(this.OnBuffer_MouseLeave);
			// 
			// pnlLeftBuffer
			// 
			this.pnlLeftBuffer.BackColor = System.Drawing.Color.Transparent;
			this.pnlLeftBuffer.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeftBuffer.Location = new System.Drawing.Point(0, 56);
			this.pnlLeftBuffer.Name = "pnlLeftBuffer";
			this.pnlLeftBuffer.Size = new System.Drawing.Size(17, 344);
			this.pnlLeftBuffer.TabIndex = 2;
			this.pnlLeftBuffer.MouseHover += new System.EventHandler(this.OnBuffer_MouseHover);
			this.pnlLeftBuffer.MouseLeave += new System.EventHandler(this.OnBuffer_MouseLeave);
			// 
			// pnlLinksHost
			// 
			this.pnlLinksHost.BackColor = System.Drawing.Color.Transparent;
			this.pnlLinksHost.Controls.Add(this.trvNavigationLinks);
			this.pnlLinksHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLinksHost.Location = new System.Drawing.Point(17, 56);
			this.pnlLinksHost.Name = "pnlLinksHost";
			this.pnlLinksHost.Size = new System.Drawing.Size(231, 336);
			this.pnlLinksHost.TabIndex = 3;
			// 
			// trvNavigationLinks
			// 
			this.trvNavigationLinks.AllowDrop = true;
			this.trvNavigationLinks.AllowKeyboardSearch = false;
			this.trvNavigationLinks.AllowMouseBasedSelection = true;
			this.trvNavigationLinks.BackColor = System.Drawing.Color.Transparent;
			this.trvNavigationLinks.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			treeNodeAdvStyleInfo1.ShowPlusMinus = false;
			this.trvNavigationLinks.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
																												   new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
			this.trvNavigationLinks.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.trvNavigationLinks.BorderColor = System.Drawing.Color.Transparent;
			this.trvNavigationLinks.BorderSingle = System.Windows.Forms.ButtonBorderStyle.None;
			this.trvNavigationLinks.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.trvNavigationLinks.Cursor = System.Windows.Forms.Cursors.Default;
			this.trvNavigationLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvNavigationLinks.EnableIntelliMouse = true;
			this.trvNavigationLinks.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.trvNavigationLinks.FullRowSelect = true;
			// 
			// 
			// 
			this.trvNavigationLinks.HelpTextControl.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.trvNavigationLinks.HelpTextControl.Border3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.trvNavigationLinks.HelpTextControl.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.trvNavigationLinks.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trvNavigationLinks.HelpTextControl.IgnoreKeys = true;
			this.trvNavigationLinks.HelpTextControl.Location = new System.Drawing.Point(732, 0);
			this.trvNavigationLinks.HelpTextControl.Name = "helpText";
			this.trvNavigationLinks.HelpTextControl.RestrictWidth = 0;
			this.trvNavigationLinks.HelpTextControl.Size = new System.Drawing.Size(50, 17);
			this.trvNavigationLinks.HelpTextControl.TabIndex = 0;
			this.trvNavigationLinks.HelpTextControl.Text = "help text";
			this.trvNavigationLinks.HelpTextControl.Visible = false;
			
			this.trvNavigationLinks.HorizontalThumbTrack = true;
			this.trvNavigationLinks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.trvNavigationLinks.InactiveSelectedNodeBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			this.trvNavigationLinks.InactiveSelectedNodeForeColor = System.Drawing.Color.Transparent;
			this.trvNavigationLinks.Indent = 0;
			this.trvNavigationLinks.ItemHeight = 24;
			this.trvNavigationLinks.LeftImageList = this.imgList;
			this.trvNavigationLinks.LineColor = System.Drawing.Color.Transparent;
			this.trvNavigationLinks.Location = new System.Drawing.Point(0, 0);
			this.trvNavigationLinks.Name = "trvNavigationLinks";
			this.trvNavigationLinks.SelectedNodeBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			this.trvNavigationLinks.SelectedNodeForeColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(163)), ((System.Byte)(0)));
			this.trvNavigationLinks.ShowDragNodeCue = false;
			this.trvNavigationLinks.ShowLines = false;
			this.trvNavigationLinks.ShowPlusMinus = false;
			this.trvNavigationLinks.ShowRootLines = false;
			this.trvNavigationLinks.Size = new System.Drawing.Size(231, 336);
			this.trvNavigationLinks.SmartSizeBox = false;
			this.trvNavigationLinks.TabIndex = 0;
			this.trvNavigationLinks.TabStop = false;
			// 
			// 
			// 
			this.trvNavigationLinks.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
			this.trvNavigationLinks.ToolTipControl.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			this.trvNavigationLinks.ToolTipControl.Border3DStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
			this.trvNavigationLinks.ToolTipControl.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.trvNavigationLinks.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trvNavigationLinks.ToolTipControl.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.trvNavigationLinks.ToolTipControl.IgnoreKeys = true;
			this.trvNavigationLinks.ToolTipControl.IgnoreMouseMessages = true;
			this.trvNavigationLinks.ToolTipControl.Location = new System.Drawing.Point(642, 0);
			this.trvNavigationLinks.ToolTipControl.Name = "toolTip";
			this.trvNavigationLinks.ToolTipControl.RestrictWidth = 150;
			this.trvNavigationLinks.ToolTipControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.trvNavigationLinks.ToolTipControl.Size = new System.Drawing.Size(40, 17);
			this.trvNavigationLinks.ToolTipControl.TabIndex = 1;
			this.trvNavigationLinks.ToolTipControl.Text = "toolTip";
			this.trvNavigationLinks.ToolTipControl.Visible = false;
			this.trvNavigationLinks.ToolTipControl.Click += new System.EventHandler(this.OnLinkClicked);
			this.trvNavigationLinks.ToolTipControl.Popup += new System.EventHandler(this.OnPopup);
			this.trvNavigationLinks.TransparentControls = true;
			this.trvNavigationLinks.VerticalThumbTrack = true;
			this.trvNavigationLinks.VScrollPos = 1;
			this.trvNavigationLinks.Click += new System.EventHandler(this.OnLinkClicked);
			this.trvNavigationLinks.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.trvNavigationLinks.MouseHover += new System.EventHandler(this.OnMouseHover);
			this.trvNavigationLinks.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
			// 
			// imgList
			// 
			this.imgList.ImageSize = new System.Drawing.Size(4, 7);
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.White;
			// 
			// pnlBottomBuffer
			// 
			this.pnlBottomBuffer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottomBuffer.Location = new System.Drawing.Point(17, 392);
			this.pnlBottomBuffer.Name = "pnlBottomBuffer";
			this.pnlBottomBuffer.Size = new System.Drawing.Size(247, 8);
			this.pnlBottomBuffer.TabIndex = 4;
			this.pnlBottomBuffer.MouseHover += new System.EventHandler(this.OnBuffer_MouseHover);
			this.pnlBottomBuffer.MouseLeave += new System.EventHandler(this.OnBuffer_MouseLeave);
			// 
			// pnlRightBuffer
			// 
			this.pnlRightBuffer.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlRightBuffer.Location = new System.Drawing.Point(248, 56);
			this.pnlRightBuffer.Name = "pnlRightBuffer";
			this.pnlRightBuffer.Size = new System.Drawing.Size(16, 336);
			this.pnlRightBuffer.TabIndex = 5;
			this.pnlRightBuffer.MouseHover += new System.EventHandler(this.OnBuffer_MouseHover);
			this.pnlRightBuffer.MouseLeave += new System.EventHandler(this.OnBuffer_MouseLeave);
			// 
			// lblSteps
			// 
			this.lblSteps.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSteps.Location = new System.Drawing.Point(26, 24);
			this.lblSteps.Name = "lblSteps";
			this.lblSteps.Size = new System.Drawing.Size(216, 23);
			this.lblSteps.TabIndex = 0;
			this.lblSteps.Text = "Steps";
			// 
			// WizardNavigationBar
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.pnlLinksHost);
			this.Controls.Add(this.pnlRightBuffer);
			this.Controls.Add(this.pnlBottomBuffer);
			this.Controls.Add(this.pnlLeftBuffer);
			this.Controls.Add(this.pnlTopBuffer);
			this.Name = "WizardNavigationBar";
			this.Size = new System.Drawing.Size(264, 400);
			this.pnlTopBuffer.ResumeLayout(false);
			this.pnlLinksHost.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trvNavigationLinks)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
