// Stand-in for the outside library Sage.Windows.Forms.CommonLayoutControls: a plain frame layout
// with the areas a wizard needs, and the simple controls that fill the header, description and
// image areas. Only the members the wizard calls.
using System.Drawing;
using System.Windows.Forms;

namespace Sage.Windows.Forms.CommonLayoutControls
{
	/// <summary>
	/// A layout with header, navigation/image, description, content, command button and status areas.
	/// </summary>
	public interface ILayoutControl
	{
		bool ShowNavigationImageArea { get; set; }
		bool ShowNavigationBar { get; set; }
		bool ShowImageArea { get; set; }
		bool ShowFrameControlArea { get; set; }
		bool ShowApplicationHeaderBar { get; set; }
		bool ShowContentDescriptionArea { get; set; }
		bool ShowStatusBarArea { get; set; }

		Control NavigationBarControl { get; set; }
		Control ImageAreaControl { get; set; }
		Control FrameControlAreaControl { get; set; }
		Control ContentDescriptionAreaControl { get; set; }
		Control ContentAreaControl { get; set; }
		Control HeaderAreaControl { get; set; }
	}

	/// <summary>
	/// Header on top, the navigation bar over the image on the left, the description above the
	/// content, the command buttons and a status area at the bottom. Every area starts shown.
	/// </summary>
	public class FrameLayoutControl : UserControl, ILayoutControl
	{
		private Panel pnlHeader = new Panel();
		private Panel pnlNavigationImage = new Panel();
		private Panel pnlNavigation = new Panel();
		private Panel pnlImage = new Panel();
		private Panel pnlDescription = new Panel();
		private Panel pnlContent = new Panel();
		private Panel pnlFrameControls = new Panel();
		private Panel pnlStatus = new Panel();
		private bool _bShowNavigationImage = true, _bShowNavigation = true, _bShowImage = true, _bShowFrameControls = true,
			_bShowHeader = true, _bShowDescription = true, _bShowStatus = true;

		public FrameLayoutControl()
		{
			SetArea(pnlHeader, "pnlHeader", DockStyle.Top, 48);
			SetArea(pnlNavigation, "pnlNavigation", DockStyle.Fill, 0);
			SetArea(pnlImage, "pnlImage", DockStyle.Bottom, 120);
			SetArea(pnlNavigationImage, "pnlNavigationImage", DockStyle.Left, 200);
			SetArea(pnlDescription, "pnlDescription", DockStyle.Top, 56);
			SetArea(pnlContent, "pnlContent", DockStyle.Fill, 0);
			SetArea(pnlFrameControls, "pnlFrameControls", DockStyle.Bottom, 40);
			SetArea(pnlStatus, "pnlStatus", DockStyle.Bottom, 22);
			pnlNavigationImage.Controls.AddRange(new Control[] { pnlNavigation, pnlImage });
			Panel pnlRight = new Panel();
			pnlRight.Dock = DockStyle.Fill;
			pnlRight.Controls.AddRange(new Control[] { pnlContent, pnlDescription });
			Controls.AddRange(new Control[] { pnlRight, pnlNavigationImage, pnlHeader, pnlFrameControls, pnlStatus });
			Size = new Size(760, 520);
		}

		private void SetArea(Panel pnl, string sName, DockStyle dock, int nSize)
		{
			pnl.Name = sName;
			pnl.Dock = dock;
			pnl.Size = new Size(nSize, nSize);
		}

		private static Control GetAreaControl(Panel pnl)
		{
			return (pnl.Controls.Count > 0) ? pnl.Controls[0] : null;
		}

		private static void SetAreaControl(Panel pnl, Control ctrl)
		{
			pnl.Controls.Clear();
			if (ctrl != null)
			{
				ctrl.Dock = DockStyle.Fill;
				pnl.Controls.Add(ctrl);
			}
		}

		#region ILayoutControl Members
		public bool ShowNavigationImageArea
		{
			get { return _bShowNavigationImage; }
			set { pnlNavigationImage.Visible = _bShowNavigationImage = value; }
		}

		public bool ShowNavigationBar
		{
			get { return _bShowNavigation; }
			set { pnlNavigation.Visible = _bShowNavigation = value; }
		}

		public bool ShowImageArea
		{
			get { return _bShowImage; }
			set { pnlImage.Visible = _bShowImage = value; }
		}

		public bool ShowFrameControlArea
		{
			get { return _bShowFrameControls; }
			set { pnlFrameControls.Visible = _bShowFrameControls = value; }
		}

		public bool ShowApplicationHeaderBar
		{
			get { return _bShowHeader; }
			set { pnlHeader.Visible = _bShowHeader = value; }
		}

		public bool ShowContentDescriptionArea
		{
			get { return _bShowDescription; }
			set { pnlDescription.Visible = _bShowDescription = value; }
		}

		public bool ShowStatusBarArea
		{
			get { return _bShowStatus; }
			set { pnlStatus.Visible = _bShowStatus = value; }
		}

		public Control NavigationBarControl
		{
			get { return GetAreaControl(pnlNavigation); }
			set { SetAreaControl(pnlNavigation, value); }
		}

		public Control ImageAreaControl
		{
			get { return GetAreaControl(pnlImage); }
			set { SetAreaControl(pnlImage, value); }
		}

		public Control FrameControlAreaControl
		{
			get { return GetAreaControl(pnlFrameControls); }
			set { SetAreaControl(pnlFrameControls, value); }
		}

		public Control ContentDescriptionAreaControl
		{
			get { return GetAreaControl(pnlDescription); }
			set { SetAreaControl(pnlDescription, value); }
		}

		public Control ContentAreaControl
		{
			get { return GetAreaControl(pnlContent); }
			set { SetAreaControl(pnlContent, value); }
		}

		public Control HeaderAreaControl
		{
			get { return GetAreaControl(pnlHeader); }
			set { SetAreaControl(pnlHeader, value); }
		}
		#endregion
	}

	/// <summary>
	/// Shows the title and the description of the current content page.
	/// </summary>
	public class ContentDescriptionControl : UserControl
	{
		private Label lblTitle = new Label();
		private Label lblDescription = new Label();

		public ContentDescriptionControl()
		{
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Font = new Font("Arial", 10F, FontStyle.Bold);
			lblDescription.Dock = DockStyle.Fill;
			Controls.AddRange(new Control[] { lblDescription, lblTitle });
		}

		public string ContentTitle
		{
			get { return lblTitle.Text; }
			set { lblTitle.Text = value; }
		}

		public string ContentDescription
		{
			get { return lblDescription.Text; }
			set { lblDescription.Text = value; }
		}
	}

	/// <summary>
	/// Shows the application title, with a lozenges area on its right.
	/// </summary>
	public class ApplicationHeaderControl : UserControl
	{
		private Label lblTitle = new Label();
		private Panel pnlLozenges = new Panel();

		public ApplicationHeaderControl()
		{
			lblTitle.Dock = DockStyle.Fill;
			lblTitle.Font = new Font("Arial", 12F, FontStyle.Bold);
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			pnlLozenges.Dock = DockStyle.Right;
			Controls.AddRange(new Control[] { lblTitle, pnlLozenges });
		}

		public string ApplicationTitle
		{
			get { return lblTitle.Text; }
			set { lblTitle.Text = value; }
		}

		public LozengesControl LozengesAreaControl
		{
			get { return (pnlLozenges.Controls.Count > 0) ? (LozengesControl)pnlLozenges.Controls[0] : null; }
			set
			{
				pnlLozenges.Controls.Clear();
				if (value != null)
				{
					value.Dock = DockStyle.Fill;
					pnlLozenges.Controls.Add(value);
				}
			}
		}
	}

	/// <summary>
	/// The area of the header that holds lozenges; plain here.
	/// </summary>
	public class LozengesControl : UserControl
	{
	}

	/// <summary>
	/// Shows the layout image.
	/// </summary>
	public class LayoutImageControl : UserControl
	{
		private PictureBox picImage = new PictureBox();

		public LayoutImageControl()
		{
			picImage.Dock = DockStyle.Fill;
			picImage.SizeMode = PictureBoxSizeMode.Zoom;
			Controls.Add(picImage);
		}

		public Image LayoutImage
		{
			get { return picImage.Image; }
			set { picImage.Image = value; }
		}
	}
}
