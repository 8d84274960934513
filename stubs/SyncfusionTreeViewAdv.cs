// Stand-in for the outside library Syncfusion (Syncfusion.Windows.Forms.Tools and
// Syncfusion.Drawing), which needs a paid licence key: the tree hands its work on to
// System.Windows.Forms.TreeView and TreeNode. Only the members the wizard calls or sets; the
// look-only settings are kept and not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Drawing
{
	/// <summary>
	/// A brush description; the stand-in tree does not draw with it.
	/// </summary>
	public class BrushInfo
	{
		public BrushInfo() {}
		public BrushInfo(Color color) {}
	}
}

namespace Syncfusion.Windows.Forms.Tools
{
	using Syncfusion.Drawing;

	public class TreeNodeAdvStyleInfo
	{
		public bool ShowPlusMinus { get; set; }
	}

	public class StyleNamePair
	{
		public StyleNamePair(string sName, TreeNodeAdvStyleInfo style) {}
	}

	/// <summary>
	/// Where a popup text is shown; nothing pops up in this stand-in, so it never shows.
	/// </summary>
	public class PopupHost
	{
		private bool _bShowing = false;
		public Point Location { get; set; }
		public bool IsShowing() { return _bShowing; }
		public void HidePopup() { _bShowing = false; }
	}

	/// <summary>
	/// The tree's tool tip and help text controls.
	/// </summary>
	public class TreeViewAdvPopupText : Label
	{
		private PopupHost _popupHost = new PopupHost();
		public event EventHandler Popup;
		public BrushInfo BackgroundColor { get; set; }
		public Border3DStyle Border3DStyle { get; set; }
		public ButtonBorderStyle BorderSingle { get; set; }
		public bool IgnoreKeys { get; set; }
		public bool IgnoreMouseMessages { get; set; }
		public int RestrictWidth { get; set; }
		public PopupHost PopupHost { get { return _popupHost; } }
	}

	public class TreeNodeAdv : TreeNode
	{
		private bool _bEnabled = true;
		private Color _textColor = Color.Empty;

		public TreeNodeAdv() {}
		public TreeNodeAdv(string sText) : base(sText) {}

		public bool HasChildren { get { return Nodes.Count > 0; } }
		public bool Expanded { get { return IsExpanded; } }

		/// <summary>
		/// A disabled node is drawn grey; the tree reports it but its owner decides what a click does.
		/// </summary>
		public bool Enabled
		{
			get { return _bEnabled; }
			set { _bEnabled = value; ForeColor = value ? _textColor : SystemColors.GrayText; }
		}

		public Color TextColor
		{
			get { return _textColor; }
			set { _textColor = value; if (_bEnabled) ForeColor = value; }
		}

		/// <summary>
		/// The first index is the image shown left of the text.
		/// </summary>
		public int[] LeftImageIndices
		{
			get { return new int[] { ImageIndex }; }
			set { ImageIndex = SelectedImageIndex = (value != null && value.Length > 0) ? value[0] : -1; }
		}

		public void CollapseAll()
		{
			Collapse(false);
		}
	}

	public class TreeViewAdv : TreeView, ISupportInitialize
	{
		private TreeViewAdvPopupText _toolTip = new TreeViewAdvPopupText();
		private TreeViewAdvPopupText _helpText = new TreeViewAdvPopupText();
		private List<StyleNamePair> _baseStylePairs = new List<StyleNamePair>();

		public TreeViewAdv()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public bool AllowKeyboardSearch { get; set; }
		public bool AllowMouseBasedSelection { get; set; }
		public BrushInfo BackgroundColor { get; set; }
		public List<StyleNamePair> BaseStylePairs { get { return _baseStylePairs; } }
		public Border3DStyle Border3DStyle { get; set; }
		public Color BorderColor { get; set; }
		public ButtonBorderStyle BorderSingle { get; set; }
		public bool EnableIntelliMouse { get; set; }
		public TreeViewAdvPopupText HelpTextControl { get { return _helpText; } }
		public bool HorizontalThumbTrack { get; set; }
		public BrushInfo InactiveSelectedNodeBackground { get; set; }
		public Color InactiveSelectedNodeForeColor { get; set; }
		public BrushInfo SelectedNodeBackground { get; set; }
		public Color SelectedNodeForeColor { get; set; }
		public bool ShowDragNodeCue { get; set; }
		public bool SmartSizeBox { get; set; }
		public TreeViewAdvPopupText ToolTipControl { get { return _toolTip; } }
		public bool TransparentControls { get; set; }
		public bool VerticalThumbTrack { get; set; }
		public int VScrollPos { get; set; }

		public ImageList LeftImageList
		{
			get { return ImageList; }
			set { ImageList = value; }
		}

		/// <summary>
		/// The node at the point, in client coordinates, or null.
		/// </summary>
		public TreeNodeAdv PointToNode(Point pt)
		{
			return GetNodeAt(pt) as TreeNodeAdv;
		}

		/// <summary>
		/// Where the pointer is, in client coordinates.
		/// </summary>
		public Point LastMousePositionToClient()
		{
			return PointToClient(Control.MousePosition);
		}

		public void BeginInit() {}
		public void EndInit() {}
	}
}
