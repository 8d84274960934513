/*
 * Defines the event argument types the wizard raises: one for initialization, one asking where to
 * store wizard status, and one describing which navigation buttons to show and enable. Each is a
 * plain property holder backed by fields, with no validation. Any value a handler does not set
 * keeps its default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sage.AOF;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// Deriving from CancelEventArgs lets a handler set Cancel. Every Show flag starts false and
	/// every string starts null until set.
	/// </summary>
	public class WizardInitializationEventArgs : CancelEventArgs
	{
		String _configFile;
		String _Id;
		WorkingSet _wSet;
		Boolean _showNavigation;
		Boolean _showButtons;
		Boolean _showAppHeader;
		Boolean _showStatus;
		Boolean _showDescription;
		Boolean _showImage;
		public WizardInitializationEventArgs ()
		{
		}

		/// <summary>
		/// The file path is stored as given; nothing here checks that it exists.
		/// </summary>
		public string WizardConfigurationFile
		{
			get { return _configFile; }
			set { _configFile = value; }
		}

		public String WizardId
		{
			get { return _Id; }
			set
			{ _Id = value; }
		}

		public WorkingSet WorkingSetReference
		{
			get { return _wSet; }
			set { _wSet = value; }
		}

		public Boolean ShowApplicationHeader
		{
			get { return _showAppHeader; }
			set { _showAppHeader = value; }
		}

		public Boolean ShowDescriptionArea
		{
			get { return _showDescription; }
			set { _showDescription = value; }
		}

		public Boolean ShowButtonArea
		{
			get { return _showButtons; }
			set { _showButtons = value; }
		}
		
		public Boolean ShowStatusArea
		{
			get { return _showStatus; }
			set { _showStatus = value; }
		}

		public Boolean ShowNavigationArea
		{
			get { return _showNavigation; }
			set { _showNavigation = value; }
		}

		public Boolean ShowImageArea
		{
			get { return _showImage; }
			set { _showImage = value; }
		}
	}


	/// <summary>
	/// Carries where the wizard status file lives and which wizard it belongs to.
	/// </summary>
	public class InfoForStoringWizardStatusEventArgs : EventArgs
	{
		string _configPath;
		string _Id;
		/// <summary>
		/// The file name defaults to a resource value, while the path and wizard ID stay null until
		/// a handler sets them.
		/// </summary>
		string _configFile = Sage.Windows.Forms.Controls.WizardComponent.Properties.Resources.CONFIGFILENAME;

		public InfoForStoringWizardStatusEventArgs()
		{
		}
		///<summary>
		/// Can be physical file system or a network path.
		///</summary>
		public String WizardStatusStoragePath
		{
			get { return _configPath; }
			set { _configPath = value; }
		}

		/// <summary>
		/// Assigning null or an empty string replaces the resource default; nothing here restores
		/// it.
		/// </summary>
		public String WizardStatusStorageFileName
		{
			get { return _configFile; }
			set { _configFile = value; }
		}

		public String WizardId
		{
			get { return _Id; }
			set { _Id = value; }
		}
	}

	/// <summary>
	/// Seven buttons each get a Show flag and an Enable flag, and all of them are false until set.
	/// </summary>
	public class WizardButtonDisplayEventArgs : EventArgs
	{
		#region Fields
		bool _showBack;
		bool _showNext;
		bool _showFinishLater;
		bool _showFinish;
		bool _showCancel;
		bool _showClose;
		bool _showHelp;

		bool _enableBack;
		bool _enableNext;
		bool _enableFinishLater;
		bool _enableFinish;
		bool _enableCancel;
		bool _enableClose;
		bool _enableHelp;
		#endregion

		public WizardButtonDisplayEventArgs()
		{

		}

		#region Properties
		public Boolean ShowBack
		{
			get { return _showBack; }
			set { _showBack = value; }
		}

		public Boolean ShowNext
		{
			get { return _showNext; }
			set { _showNext = value; }
		}

		public Boolean ShowFinishLater
		{
			get { return _showFinishLater; }
			set { _showFinishLater = value; }
		}

		public Boolean ShowFinish
		{
			get { return _showFinish; }
			set { _showFinish = value; }
		}

		public Boolean ShowCancel
		{
			get { return _showCancel; }
			set { _showCancel = value; }
		}

		public Boolean ShowClose
		{
			get { return _showClose; }
			set { _showClose = value; }
		}

		public Boolean ShowHelp
		{
			get { return _showHelp; }
			set { _showHelp = value; }
		}

		public Boolean EnableBack
		{
			get { return _enableBack; }
			set { _enableBack = value; }
		}

		public Boolean EnableNext
		{
			get { return _enableNext; }
			set { _enableNext = value; }
		}

		public Boolean EnableFinishLater
		{
			get { return _enableFinishLater; }
			set { _enableFinishLater = value; }
		}

		public Boolean EnableFinish
		{
			get { return _enableFinish; }
			set { _enableFinish = value; }
		}

		public Boolean EnabelCancel
		{
			get { return _enableCancel; }
			set { _enableCancel = value; }
		}

		public Boolean EnableClose
		{
			get { return _enableClose; }
			set { _enableClose = value; }
		}

		public Boolean EnableHelp
		{
			get { return _enableHelp; }
			set { _enableHelp = value; }
		}
		#endregion
	}
}
