using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Sage.Windows.Forms.CommonLayoutControls;
using Sage.Formatting;
using System.Collections.Generic;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// Wizard configuration component provides all of the standard user interface
	/// components required by a wizard: Layout Image, Description area, header area,
	/// frame content area, navigation bar area and frame controls area(Navigation buttons area).
	/// This class itself is a collection of these four major classes mentioned above.
	/// Class also provides facility to auto generate navigation bar.
	/// </summary>
	[ToolboxItem(true)]
	public sealed class WizardConfigurationComponent : Component, ISupportInitialize
	{
		#region Constants
		// these constants are used to group various locally defined categories
		private const string FRAME_CONTROL_EVENT_CATEGORY = "Frame Control Events";
		private const string WIZ_CONFIG_PROP_CATEGORY = "Wizard Configuration Properties";
		private const string WIZ_EVENTS_CATEGORY = "General Wizard Events";
		#endregion
		#region Class Attributes

	[Category(FRAME_CONTROL_EVENT_CATEGORY)]
	public event FrameControlsCancelEventHandler BackClicked;
	[Category(FRAME_CONTROL_EVENT_CATEGORY)]
	public event FrameControlsCancelEventHandler NextClicked;
	[Category(FRAME_CONTROL_EVENT_CATEGORY)]
	public event FrameControlsCancelEventHandler FinishClicked;
	[Category(FRAME_CONTROL_EVENT_CATEGORY)]
	public event FrameControlsCancelEventHandler FinishLaterClicked;
	[Category(FRAME_CONTROL_EVENT_CATEGORY)]
	public event FrameControlsCancelEventHandler CancelClicked;
	[Category(FRAME_CONTROL_EVENT_CATEGORY)]
	public event FrameControlsCancelEventHandler CloseClicked;
	[Category(FRAME_CONTROL_EVENT_CATEGORY)]
	public event FrameControlsEventHandler HelpClicked;
	/// <summary>
	/// triggered when Finish/Cancel/Close/Finish Later buttons are clicked
	/// </summary>
	public event EventHandler CloseParent;
	/// <summary>
	/// This event is triggered after every new element is activated. You could modify frame control buttons in this method if need be.
	/// </summary>
	[Obsolete("This method will be removed in post 2007 release. Hence do not use this event anymore.\nPlease use 'UpdateCommandButtonsVisibility' event instead")]
	public event FrameControlsUpdateEventHandler UpdateFrameControlsStatus;
	/// <summary>
	/// To notify parent class that an activation just failed
	/// </summary>
	public event ElementActivationFailedEventHandler OnActivationFailed;
	/// <summary>
	/// To notify parent class that an deactivation just failed
	/// </summary>
	public event ElementDeactivationFailedEventHandler OnDeactivationFailed;
	public event ElementActivatedEventHandler ElementActivated;
	#endregion local events

	#region New events
	/// <summary>
	/// you should subscribe to this event if and only if you are configuring your wizard via configuration xml file.
	/// You must provide information via properties on event argument class available to you in this event's handler
	/// </summary>
	[Category(WIZ_EVENTS_CATEGORY)]
	[Description("you should subscribe to this event if and only if you are configuring your wizard via configuration xml file.\n" +
		" You must provide information via properties on event argument class available to you in this event's handler")]
	public event EventHandler<WizardInitializationEventArgs> InitializationInformationRequested;
	/// <summary>
	/// You should subscribe to this event if you need to override the default visibility or accessibility of the command buttons (Back/Next and so on) of wizard
	/// You can specify these options via the properties available on the event argument provided as a parameter of the event handler
	/// If you have subscribed to 'UpdateFrameControlsStatus' event, you refactor your code to subscribe to this event instead
	/// </summary>
	[Category(WIZ_EVENTS_CATEGORY)]
	[Description("You should subscribe to this event if you need to override the default visibility or accessibility of the command buttons (Back/Next and so on) of wizard" +
		"You can specify these options via the properties available on the event argument provided as a parameter of the event handler" +
		"If you have subscribed to 'UpdateFrameControlsStatus' event, you refactor your code to subscribe to this event instead")]
	public event EventHandler<WizardButtonDisplayEventArgs> UpdateCommandButtonsDisplay;
	/// <summary>
	/// you should subscribe to this event so that you can pass in the information required by the wizard in order to store the status of the wizard. 
	/// For example if users halfway completed the wizard and closed the window, wizard will know where to start next time they launch this wizard
	/// </summary>
	[Category(WIZ_EVENTS_CATEGORY)]
	[Description("you should subscribe to this event so that you can pass in the information required by the wizard in order to store the status of the wizard. " +
		"\nFor example if users halfway completed the wizard and closed the window, wizard will know where to start next time they launch this wizard")]
	public event EventHandler<InfoForStoringWizardStatusEventArgs> InformationRequestedForStoringStatus;
	#endregion

		#region
		private bool _bPreviewMode = false;
		private bool _bDelayInitialization = false;
	    private bool _bInitializedOnce = false;
		private bool _bAlwaysFirstPage = false;
		private bool _bWizardComeplete = false;
		private string _sApplicationTitle = "";
		private WizardNavigationBar _refNavigationBar = null;
		private WizardCommandButtonsFrame _refFrameControls = null;
		private ContentDescriptionControl _refDescriptionControl = null;
		private ILayoutControl _wizardHost = null;
		private WizardContentHost _refContentHost = null;
		private ApplicationHeaderControl _refAppHeader = null;
		private LozengesControl _refLozenges = null;
		private LayoutImageControl _refLayoutImage = null;
		private System.Collections.Generic.List<WizardElementProperties> _lstWizardElements = null;
		private int _currentElementIndex = -1;
		private object _objWorkingSetReference = null;
		private string _wizStatusStore = null;
		private string _wizID = null;
		private WizardStatusStorage _wizStatusRW = null;
		private ElementDeactivationDirection _eDirection = ElementDeactivationDirection.Next;
		private IStringFormatter _oStringFormatter = null;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// Constructor with a container argument
		/// Defaults to normal (not preview) mode.
		/// </summary>
		/// <param name="container">container for this component</param>
		public WizardConfigurationComponent(IContainer container)
		{
			// Adding the component to the container ties its disposal to the container's.
			container.Add(this);
			InitializeComponent();
		}

		public WizardConfigurationComponent()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Client can use this method to explicitly set a handle to the wizard host control
		/// </summary>
		[RefreshProperties(RefreshProperties.All),
		Description("Set the FrameLayoutControl object instance")]
		public ILayoutControl WizardHost
		{
			get { return this._wizardHost; }
			set 
			{
				// we are getting a new target layout control for our wizard
				this._wizardHost = value;
				InitializeLayoutAreas();
			}// set method 
		} // WizardHost

		/// <summary>
		/// Provides a handle to the component's navigation bar
		/// </summary>
		[Browsable(false)]
		public WizardNavigationBar NavigationBar
		{
			// The navigation bar is created on first access. Code that must not create it reads
			// _refNavigationBar directly.
			get { return (_refNavigationBar==null)? _refNavigationBar = new WizardNavigationBar() : _refNavigationBar; }
		} // NavigationBar

		/// <summary>
		/// Provides a handle to the component's frame controls
		/// </summary>
		[Browsable(false)]
		public WizardCommandButtonsFrame FrameControls
		{
		   get { return (_refFrameControls == null)? _refFrameControls = new WizardCommandButtonsFrame() : _refFrameControls;    }
		} // FrameControls

		/// <summary>
		/// Provides a handle to the component's description area control
		/// </summary>
		[Browsable(false)]
		public ContentDescriptionControl ContentDescription
		{
			get { return (_refDescriptionControl==null)? _refDescriptionControl = new ContentDescriptionControl() : _refDescriptionControl; }
		} // ContentDescription

		/// <summary>
		/// Provides a handle to the component's content host control
		/// </summary>
		[Browsable(false)]
		public WizardContentHost ContentHost
		{
			get { return (_refContentHost==null)? _refContentHost=new WizardContentHost() : _refContentHost; }	
		} // ContentHost

		/// <summary>
		/// Provides a handle to the component's application header control
		/// </summary>
		[Browsable(false)]
		public ApplicationHeaderControl ApplicationHeader
		{
			get 
			{
				if (_refAppHeader == null)
				{
					// The header always gets a lozenges area, created the first time the header
					// is.
					_refAppHeader = new ApplicationHeaderControl();

					if (_refLozenges == null)
						_refLozenges = new LozengesControl();

					_refAppHeader.LozengesAreaControl = _refLozenges;
				} // if

				return _refAppHeader;
			}
		} // ApplicationHeader

		/// <summary>
		/// Provides a handle to the component's image area control
		/// </summary>
		[Browsable(false)]
		public LayoutImageControl LayoutImage
		{
			get { return (_refLayoutImage==null)? _refLayoutImage = new LayoutImageControl() : _refLayoutImage;	}
		} // LayoutImage

		/// <summary>
		/// Access to flag indicating whether the wizard is complete or not
		/// </summary>
		[Browsable(false)]
		public bool WizardCompleted
		{
			get { return _bWizardComeplete;} 
			set { _bWizardComeplete = value;}
		} // WizardCompleted

		#region general properties window items
		/// <summary>
		/// Query the flags for when running in preview mode
		/// </summary>
		[Category(WIZ_CONFIG_PROP_CATEGORY),
		Description("Select True for Preview Mode and False for Normal Mode"), 
		RefreshProperties(RefreshProperties.All), 
		Localizable(true)]
		public bool PreviewMode
		{
			get { return _bPreviewMode; }	
			set	{ _bPreviewMode=value; }
		} // PreviewMode

		/// <summary>
		/// Query the flags for when delaying initialization of wizard components
		/// </summary>
		[Category(WIZ_CONFIG_PROP_CATEGORY),
		Description("Set this flag to true if you want to delay the initialization and activation of elements. "
		  + "Client should call the initialization routine if flag is set to true."),
		RefreshProperties(RefreshProperties.All), 
		Localizable(true)]
		public bool DelayInitialization
		{
			get { return _bDelayInitialization; }	
			set	{ _bDelayInitialization=value; }
		} // DelayInitialization

		/// <summary>
		/// Allow access to the layout image
		/// </summary>
		[Category(WIZ_CONFIG_PROP_CATEGORY),
		Localizable(true), 
		RefreshProperties(RefreshProperties.All)	]
		public Image ImageforLayoutImage
		{
			get { return LayoutImage.LayoutImage; }
			set { LayoutImage.LayoutImage = value;}
		} // LayoutImage

		/// <summary>
		/// This property allows access to the collection of wizard element properties. Specially under configuration mode (PreView=false), this property is very important.
		/// </summary>
		[Category(WIZ_CONFIG_PROP_CATEGORY),
		Localizable(true), 
		Description ("This is a collection of WizardElementProperties objects. Click button on the right to open the collection dialog and add the set of the properties you need to configure your wizard"),
		RefreshProperties(RefreshProperties.All),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<WizardElementProperties> ElementPropertyCollection
		{
			get 
			{
				if (this._lstWizardElements == null)
				{
					this._lstWizardElements = new System.Collections.Generic.List<WizardElementProperties>();
				} // if

				return _lstWizardElements; 
			}
			set { _lstWizardElements = value; }
		} // ElementPropertyCollection

		/// <summary>
		/// Get/Set Application Title
		/// </summary>
		[Category(WIZ_CONFIG_PROP_CATEGORY), Description("Application title to display in the Header area of the layout"), RefreshProperties(RefreshProperties.All), Localizable(true)]
		public string ApplicationTitle
		{
			get { return _sApplicationTitle; }
			// Setting the title also creates the header if it does not exist yet.
			set { _sApplicationTitle = value; ApplicationHeader.ApplicationTitle = _sApplicationTitle;}
		} // ApplicationTitle

		/// <summary>
		/// Gets/Sets the flag value for alwaysFirstPage
		/// </summary>
		[Category(WIZ_CONFIG_PROP_CATEGORY),
	    Description("Set this property to true if you always want wizard to start with First page in the collection, False if Wizard should lookup the last active page from wizard's settings store"),
		RefreshProperties(RefreshProperties.All), 
		Localizable(true)]
		public bool AlwaysShowFirstPage
		{
			get { return _bAlwaysFirstPage; }
			set 
			{ 
				_bAlwaysFirstPage=value;
			}
		} // AlwaysFirstPage

		#endregion

		#region configuration methods and properties
		[Browsable(false)]
		public int CurrentElementIndex
		{
			get 
			{
				return _currentElementIndex;
			}
			set
			{
				if (WizardHost != null && _refNavigationBar !=null)
				{	// the input is in the range of Units, now set the correct link to active
					// The navigation bar is moved before the index is stored, and only if a bar
					// exists. A negative value, or an element whose link is not in the bar, gives
					// IndexOf's -1.
					NavigationBar.SetActiveLink(InterpretedLinkIndex(value));
				} // if

				_currentElementIndex = value;
			}
		} // CurrentElementIndex

		/// <summary>
		/// Provides access to the working set object reference
		/// passed on to the wizard elements.
		/// </summary>
		[Browsable(false)]
		public object WorkingSetAsObjectReference
		{
			get { return _objWorkingSetReference; }
			set { _objWorkingSetReference = value; }
		} // WorkingSetAsObjectReference

		/// <summary>
		/// Update the description area
		/// </summary>
		/// <param name="wizProp">configuration properties of the current element</param>
		public void UpdateAreaText(WizardElementProperties wizProp)
		{
			// Check to see if our element is an element title object
			IElement oElement = wizProp.GetIElementObject() as IElement;

			// Elements that supply their own title take precedence over the configured title, and
			// no custom tokens are replaced in it.
			if (oElement is IElementTitle)
			{
				IElementTitle element = oElement as IElementTitle;
				ContentDescription.ContentTitle = element.Title;
			}
			else
				ContentDescription.ContentTitle = StringFormatHelper.ReplaceCustomTokens(wizProp.ElementTitle, _oStringFormatter);

			ContentDescription.ContentDescription = StringFormatHelper.ReplaceCustomTokens(wizProp.GetIElementObject().Description, _oStringFormatter);
			// A per-element application title overrides the component title only while that
			// element is shown.
			ApplicationHeader.ApplicationTitle = (wizProp.IsPerElementApplicationTitle()) ? wizProp.GetPerElementApplicationTitle() : _sApplicationTitle;
		} // UpdateAreaText

		private bool IsLastActivePage()
		{
			// This returns true when no enabled display element comes after the current one,
			// including when the current page is the last in the collection.
			int elementCount = ElementPropertyCollection.Count;
			int index = CurrentElementIndex + 1;

			for (; index < elementCount; index++)
			{
				// Disabled and NotAvailable elements do not count as later pages.
				if (ElementPropertyCollection[index].ActiveElement == GlobalEnums.ActiveElementEnum.Enable && ElementPropertyCollection[index].GetIElementObject().IsDisplayElement)
					return false;
			} // for

			return true;
		} // IsLastActivePage

		/// <summary>
		/// Central method where all of the buttons on the frame are rendered enabled or disable.
		/// For example: on first page it is wise to disable the Back button.
		/// </summary>
		public void UpdateFrameButtons()
		{
			// now enable the back buttons
			if (WizardHost != null && _refFrameControls != null)
			{
				// Back is disabled only at index 0. It is not disabled on the first enabled page
				// when earlier pages are disabled.
				_refFrameControls.BackButtonContainer.Enabled = (CurrentElementIndex == 0) ? false : true;

				// we have to manually disable the next button when we are on the last page
				bool lastPage = IsLastActivePage();
				// This is the "last page" test, computed from enabled display elements after the
				// current index.
				_refFrameControls.NextButtonContainer.Enabled = (lastPage) ? false : true;

				// we can also manually disable the finish button, and set it to visible/not visible
				_refFrameControls.FinishButtonContainer.Enabled = (WizardCompleted || lastPage) && PreviewMode == false ;
				_refFrameControls.CloseButtonContainer.Visible = PreviewMode;
				_refFrameControls.FinishLaterButtonContainer.Visible = !PreviewMode  && !WizardCompleted;
				_refFrameControls.CancelButtonContainer.Visible = !PreviewMode;

				// inform the parent
				if (UpdateFrameControlsStatus != null)
				{
					// Pre 2007 release code notification, it will be removed after next release
					UpdateFrameControlsStatus();
				} // if

				if (UpdateCommandButtonsDisplay != null)
				{
					// The arguments start from the state just computed, so a handler that changes
					// nothing leaves every button as it is. Whatever the handler sets overrides
					// the defaults above.
					WizardButtonDisplayEventArgs e = new WizardButtonDisplayEventArgs();

					e.ShowBack = _refFrameControls.BackButtonContainer.Visible;
					e.ShowNext = _refFrameControls.NextButtonContainer.Visible;
					e.ShowFinish = _refFrameControls.FinishButtonContainer.Visible;
					e.ShowFinishLater = _refFrameControls.FinishLaterButtonContainer.Visible;
					e.ShowHelp = _refFrameControls.HelpButtonContainer.Visible;
					e.ShowCancel = _refFrameControls.CancelButtonContainer.Visible;
					e.ShowClose = _refFrameControls.CloseButtonContainer.Visible;

					e.EnableBack = _refFrameControls.BackButtonContainer.Enabled;
					e.EnableNext = _refFrameControls.NextButtonContainer.Enabled;
					e.EnableFinish = _refFrameControls.FinishButtonContainer.Enabled;
					e.EnableFinishLater = _refFrameControls.FinishLaterButtonContainer.Enabled;
					e.EnableHelp = _refFrameControls.HelpButtonContainer.Enabled;
					e.EnabelCancel = _refFrameControls.CancelButtonContainer.Enabled;
					e.EnableClose = _refFrameControls.CloseButtonContainer.Enabled;

					UpdateCommandButtonsDisplay(this, e);

					// now update the frames
					_refFrameControls.BackButtonContainer.Enabled = e.EnableBack;
					_refFrameControls.NextButtonContainer.Enabled = e.EnableNext;
					_refFrameControls.FinishButtonContainer.Enabled = e.EnableFinish;
					_refFrameControls.FinishLaterButtonContainer.Enabled = e.EnableFinishLater;
					_refFrameControls.HelpButtonContainer.Enabled = e.EnableHelp;
					_refFrameControls.CancelButtonContainer.Enabled = e.EnabelCancel;
					_refFrameControls.CloseButtonContainer.Enabled = e.EnableClose;

					_refFrameControls.BackButtonContainer.Visible = e.ShowBack;
					_refFrameControls.NextButtonContainer.Visible = e.ShowNext;
					_refFrameControls.FinishButtonContainer.Visible = e.ShowFinish;
					_refFrameControls.FinishLaterButtonContainer.Visible = e.ShowFinishLater;
					_refFrameControls.HelpButtonContainer.Visible = e.ShowHelp ;
					_refFrameControls.CancelButtonContainer.Visible = e.ShowCancel ;
					_refFrameControls.CloseButtonContainer.Visible = e.ShowClose ;
				}
			}
		} // UpdateFrameButtons

		/// <summary>
		/// This method is used by the host to initialize
		/// all of the renderable elements for the wizard.
		/// </summary>
		public void InitializeElements()
		{
			// With a subscriber, WizardHost must already be set, because its display flags are
			// read to seed the arguments.
			if (InitializationInformationRequested != null)
			{
				// build + fill in event args for the event
				WizardInitializationEventArgs e = new WizardInitializationEventArgs();

				e.ShowNavigationArea = this.WizardHost.ShowNavigationBar;
				e.ShowImageArea = this.WizardHost.ShowImageArea;
				e.ShowButtonArea = this.WizardHost.ShowFrameControlArea;
				e.ShowApplicationHeader = this.WizardHost.ShowApplicationHeaderBar;
				e.ShowDescriptionArea = this.WizardHost.ShowContentDescriptionArea;
				e.ShowStatusArea = this.WizardHost.ShowStatusBarArea;

				// share event data to the clients
				InitializationInformationRequested(this, e);

				//store the working set 
				this.WorkingSetAsObjectReference = e.WorkingSetReference;

				// Assign configuration file
				this.AssignConfigurationFile(e.WizardConfigurationFile, e.WizardId);

				// update the display condfigurations
				WizardHost.ShowNavigationBar = e.ShowNavigationArea;
				WizardHost.ShowImageArea = e.ShowImageArea;
				WizardHost.ShowApplicationHeaderBar = e.ShowApplicationHeader;
				WizardHost.ShowContentDescriptionArea = e.ShowDescriptionArea;
				WizardHost.ShowFrameControlArea = e.ShowButtonArea;
				WizardHost.ShowStatusBarArea = e.ShowStatusArea;
				// The combined navigation/image area is shown if either part of it is shown.
				WizardHost.ShowNavigationImageArea = e.ShowImageArea || e.ShowNavigationArea;
			} // if

			if (ElementPropertyCollection.Count > 0)
			{
				// UpdateFrameButtons() is get called inside InitializeWizardPage().
				InitializeWizardPage();
				// After the first initialization with elements, UpdateUIElements and
				// InitializeNavigationBar return early. A later call does not add page controls or
				// navigation links again.
				if (_bInitializedOnce == false)
				{
					_bInitializedOnce = true;
				}
			} // if
			else
			{
				// With no elements there are no pages to activate, but the buttons still get their
				// state.
				UpdateFrameButtons();
			} // else
		} // Initialize

		/// <summary>
		/// Forces the activation of the element at the given index
		/// and makes it the current element.
		/// </summary>
		public void ForceElementActivation(int nElementIndex)
		{
			// Activation is forced as if initializing, so the same-index shortcut is skipped. The
			// index and buttons are updated even if activation fails.
			DoActivateElement(nElementIndex, true, true);
			CurrentElementIndex = nElementIndex;
			UpdateFrameButtons();
		} // Initialize

		/// <summary>
		/// This method may be used to override the current values with the wizard's xml configuration values.
		/// </summary>
		public void AssignConfigurationFile(string sConfigFile, string sModuleID)
		{
			// Create a configuration class
			WizardConfigFileReader configFile = new WizardConfigFileReader(sConfigFile, sModuleID);

			// Get the configuration properties from the configuration file
			ElementPropertyCollection = configFile.GetPropertiesCollection();
		} // AssignConfigurationFile

		public void SetCustomTokenReplacer(IStringFormatter oStringFormatter)
		{
			this._oStringFormatter = oStringFormatter;

			if (this._refNavigationBar != null)
				this._refNavigationBar.SetCustomTokenReplacer(this._oStringFormatter);
		} // SetCustomTokenReplacer

		/// <summary>
		/// Want to have the ability to store the wizard status, including page data,
		/// save it out to disk if the wizard is in the middle of processing information,
		/// then have the user closed down. We can store the status of the wizard, so
		/// that the User can start where they left of next time the wizard is run. for
		/// example Client can iterate through all of the pages/elements and store the status of
		/// page.
		/// </summary>
		/// <returns>True if dirty, false otherwise.</returns>
		public bool IsDirty()
		{
			//Check every page to see if it is dirty. 
			foreach (WizardElementProperties wizardElementPro in ElementPropertyCollection)
			{
				// Disabled elements still count as dirty. Only NotAvailable elements are excluded.
				if ( wizardElementPro.ActiveElement != GlobalEnums.ActiveElementEnum.NotAvailable &&
					wizardElementPro.GetIElementObject().IsDirty == true )
				{
					return true;
				}
			}
			return false;
		} // IsDirty

		/// <summary>
		/// Method to set the path name and file name
		/// for the configuration file, wiz.config.
		/// </summary>
		/// <param name="sConfigFolder"></param>
		[Obsolete("This method will be removed immediately after 2007 release" +
			"Please use the 'InfoForStoringWizardStatusEventArgs' event's argument to pass in this" +
			"Information. You should refactor your code to do so ASAP when you come across this warning")]
		public void SetConfigurationFolderPath(string sConfigFolder)
		{
			_wizStatusStore = Path.Combine(sConfigFolder, Properties.Resources.CONFIGFILENAME);
		} // SetConfigurationFolderPath

		/// <summary>
		/// Want to have the ability to store the wizard status, including page data,
		/// save it out to disk if the wizard is in the middle of processing information,
		/// then have the user closed down. We can store the status of the wizard, so
		/// that the User can start where they left of next time the wizard is run.
		/// </summary>
		[Obsolete("This method will be removed immediately after 2007 release" +
			"Please use the 'InfoForStoringWizardStatusEventArgs' event's argument to pass in this" +
			"Information. You should refactor your code to do so ASAP when you come across this warning")]
		public void SetWizardAbbreviation( string sAbbr )
		{
			_wizID = sAbbr;
		} // SetWizardAbbreviation

		/// <summary>
		/// This one is used by the host, it does a deactivation routine on the last visible page
		/// Returns a bool indicating whether the pages are ok or not
		/// </summary>
		/// <returns>True if the element can be closed</returns>
		public bool CanClose()
		{
			CancelEventArgs e = new CancelEventArgs();
			// Only the first visible button in this order is simulated: Cancel, Finish Later,
			// Close, Finish. If none is visible, nothing is asked and the method returns true. The
			// frame controls must exist.
			if (_refFrameControls.CancelButtonContainer.Visible == true)
				_refFrameControls.SimulateClickCancel(e);
			else if (_refFrameControls.FinishLaterButtonContainer.Visible == true)
				_refFrameControls.SimulateClickFinishLater(e);
			else if (_refFrameControls.CloseButtonContainer.Visible == true)
				_refFrameControls.SimulateClickClose(e);
			else if (_refFrameControls.FinishButtonContainer.Visible == true)
				_refFrameControls.SimulateClickFinish(e);
			
			return e.Cancel==false;
		} // CanClose

		/// <summary>
		/// If client decides to handle closing the content window programmatically/externally, than they should
		/// call this method which will doe needful
		/// </summary>
		public void OnContentWindowClose()
		{
			_eDirection = ElementDeactivationDirection.Finish;
			Control nextControl;
			if (ContentHost.ControlDeactivate(out nextControl) == true && nextControl != null)
			{
				SetCurrentElementIndexInconfigurationStorage();
				nextControl.Visible = false;
			} // if
		} // OnContentWindowClose

		/// <summary>
		/// Give a chance to all of the pages to finish any cleanup
		/// </summary>
		/// <returns></returns>
		public bool ProcessFinalDeactivations()
		{
			foreach (WizardElementProperties wizProp in ElementPropertyCollection)
			{
				// Disabled and NotAvailable elements get no final deactivation. The first element
				// that refuses is forced active so the user sees it, and later elements are not
				// asked.
				if (wizProp.ActiveElement == GlobalEnums.ActiveElementEnum.Enable && wizProp.GetIElementObject().FinalDeactivate() == false)
				{
					ForceElementActivation(ElementPropertyCollection.IndexOf(wizProp));
					return false;
				}
			} // foreach

			return true;
		} // ProcessFinalDeactivations
		#endregion configuration methods

		#region internals
		/// <summary>
		/// A null host throws NotSupportedException, after the setter has already stored null. Each
		/// assignment subscribes the event handlers again.
		/// </summary>
		private void InitializeLayoutAreas()
		{
			// first validate
			if (WizardHost == null)
				throw new System.NotSupportedException();

			// The navigation bar and image are created and attached only when the host shows that
			// area. Later code tests _refNavigationBar for null to know whether a bar exists.
			if (WizardHost.ShowNavigationImageArea == true)
			{
				WizardHost.NavigationBarControl = NavigationBar;
				WizardHost.ImageAreaControl = LayoutImage;
			} // if

			if(WizardHost.ShowFrameControlArea == true)
				WizardHost.FrameControlAreaControl = FrameControls;

			WizardHost.ContentDescriptionAreaControl = ContentDescription;
			WizardHost.ContentAreaControl = ContentHost;
			WizardHost.HeaderAreaControl = ApplicationHeader;

			// Pages are visible in preview mode but cannot be edited.
			WizardHost.ContentAreaControl.Enabled = !_bPreviewMode;

			// now register for events
			RegisterEvents();
		} // InitializeLayoutAreas

		private void UpdateUIElements()
		{
            if (_bInitializedOnce == true) 
            {
                return;
            }
			// Pages are removed from the end so that RemoveAt does not shift controls that have
			// not been checked yet. Non-UserControl children stay.
			int iCount = ContentHost.Controls.Count;
			for (int iIndex = iCount - 1; iIndex >= 0; iIndex--)
			{
				if (ContentHost.Controls[iIndex] is UserControl)
				{
					ContentHost.Controls.RemoveAt(iIndex);
				} // if
			} // for

			foreach (WizardElementProperties wizProp in ElementPropertyCollection)
			{
				if (wizProp.ActiveElement == GlobalEnums.ActiveElementEnum.NotAvailable)
					continue;

				object elementObject = wizProp.ElementObject(WorkingSetAsObjectReference);
				if (elementObject == null || elementObject is IElementValidator)
				{
					IElementValidator elementValidator = elementObject as IElementValidator;

					// An element that could not be created, or that refuses to exist, is marked
					// NotAvailable for good. Every later pass skips it, and no other code here
					// turns it back on.
					if (elementObject == null || elementValidator.ElementAllowedToExist() == false)
					{
						wizProp.ActiveElement = GlobalEnums.ActiveElementEnum.NotAvailable;
						continue;
					} // if
				} // if

				// given an element, up it's description if needed
				IElement element = elementObject as IElement;
				// The configured description is used only when the element's own description is an
				// empty string. A null description is left as null.
				if (element is IElement && element.Description != null && element.Description.Length <= 0)
					element.Description = wizProp.ElementDescription;

				// add to the host
				if (elementObject is System.Windows.Forms.UserControl)
					ContentHost.AddControls(wizProp.ElementObject() as UserControl, PreviewMode);

				if (elementObject is IElementEvents)
					((IElementEvents)elementObject).ElementStateChanged += new ElementStatusChange(OnElementStateChanged);

				// now have the control do one time operations 
				// if needed i.e. control should not do any operation
				// that are standard to all of it's instances.
				element.OneTimeInitialization();
			} // foreach
		} // UpdateUIElements

		private NavigationLinkCollection GenerateNavigationCollection()
		{
			NavigationLinkCollection oNavigationLinkCollection = new NavigationLinkCollection();

			try
			{
				WizardElementProperties oWizardElementProp;

				int iElementCount = this.ElementPropertyCollection.Count;
				for (int iIndex = 0; iIndex < iElementCount; iIndex++)
				{
					oWizardElementProp = this.ElementPropertyCollection[iIndex];

					// Only available display elements get links. Link positions can therefore
					// differ from element indexes, which the index interpretation methods
					// translate.
					if (oWizardElementProp.ActiveElement != GlobalEnums.ActiveElementEnum.NotAvailable &&
						oWizardElementProp.GetIElementObject(WorkingSetAsObjectReference).IsDisplayElement == true)
					{
						oWizardElementProp.NavigationLinkObject.NavigationItemName =
							oWizardElementProp.ElementObject(WorkingSetAsObjectReference).ToString();

						oNavigationLinkCollection.Add(oWizardElementProp.NavigationLinkObject);
					} // if
				} // for
			}
			catch (System.Exception ex)
			{
                // On failure the user sees the message and the links built so far are still
                // returned.
                MessageBox.Show("GenerateNavigationCollection() failed : " + ex.Message);
			}

			return oNavigationLinkCollection;
		} // GenerateNavigationCollection

		private void InitializeNavigationBar()
		{
			// The bar is built only once, and only if the host has a navigation area.
			if (WizardHost != null && _refNavigationBar != null && _bInitializedOnce== false)
			{
				_refNavigationBar.NavigationLinks = GenerateNavigationCollection();
				_refNavigationBar.CreateNavigationTree();
			} // if
		} // InitializeNavigationBar

		private bool DoActivateElement(int iElementIndex, bool bIsDisplay, bool bWizardInitializing)
		{
			// Re-activating the page that is already current is a no-op that reports success.
			// During initialization the same index is activated anyway, because nothing is shown
			// yet.
			if ((!bWizardInitializing) && CurrentElementIndex == iElementIndex)
				return true;

			// An out-of-range index reports success without doing anything. Callers then store
			// that index as current, so they must pass a valid index.
			if(iElementIndex < 0 || iElementIndex >= ElementPropertyCollection.Count)
				return true;

			bool bContinue = true;
			Control nextControl;
			bool bDone;
			// deactivate any previous element IF this is a truly a new page.
			if (CurrentElementIndex != iElementIndex)
			{
				// The direction has to be set before ControlDeactivate. That call raises
				// ControlDeactivating, and OnElementDeactivating passes _eDirection to the
				// outgoing element's Deactivate.
				_eDirection = (iElementIndex > CurrentElementIndex) ? 
							  ElementDeactivationDirection.Next: 
							  ElementDeactivationDirection.Previous;

				bDone = ContentHost.ControlDeactivate(out nextControl);

				// If the outgoing page refuses to leave, the target is never touched and the
				// current index stays as it was.
				if (bDone == false)
				{
					return false;
				}
				if (nextControl != null)
				{
					// The outgoing control is undocked and hidden rather than removed, so it keeps
					// its state if the user comes back to it.
					nextControl.Dock = DockStyle.None;
					nextControl.Visible = false;
				}
			}

			// wait for success
			IElement element = ElementPropertyCollection[iElementIndex].GetIElementObject(WorkingSetAsObjectReference);

			// see if we need to do one time activation 
			// activation is the process of instantiating elements and inserting them into
			// the client area of the wizard as currently active.
			if (element.WasActivatedOnce == false)
				bContinue = element.OneTimePreActivate();

			// if the element reports a successful dynamic activation, 
			// activate it and flips in it's host
			if (bContinue == true)
			{
				bContinue = element.Activate();
				// ElementActivated is raised after every Activate call, even when Activate
				// returned false.
				if (ElementActivated != null)
				{
					ElementActivated(iElementIndex);
				}
			} // if
			else
			{
				return bContinue;
			} // else

			// now see what the new item has to say about success
			if (bContinue == true)
			{
				// Only a successful activation marks the element as activated once and refreshes
				// the title and description. Non-display elements skip the text update so the
				// visible page's text stays.
				element.WasActivatedOnce = true;
				if (bIsDisplay == true)
				{
					UpdateAreaText(ElementPropertyCollection[iElementIndex]);
					if (element is Control)
						((Control)element).Visible = true;
				} // if
			} // if
			else
			{	// move to next element, this one failed
				if (OnActivationFailed != null)
				{
					OnActivationFailed(iElementIndex);
				} // if
			} // else

			return bContinue;
		} // DoActivateElement

		private void InitializeWizardPage()
		{
			UpdateUIElements();
			InitializeNavigationBar();
			RetrieveLastActiveElementIndexFromConfigurationStorage();

			// activate the current element
			// if first time, activation will be done as before
			if (CurrentElementIndex >= 0)
				DoActivateElement(CurrentElementIndex, true, true);

			OnElementStateChanged(this);
			UpdateFrameButtons();
		} // InitializeWizardPage

		/// <summary>
		/// Get the last active element's information from the underlying
		/// wizard+element status storage. Position the currentelement index value
		/// based upon this information.
		/// </summary>
		private void RetrieveLastActiveElementIndexFromConfigurationStorage()
		{
			// Preview mode and AlwaysShowFirstPage bypass the stored status entirely, both for
			// reading here and for writing on close.
			if (PreviewMode == true || AlwaysShowFirstPage == true)
			{
				CurrentElementIndex = 0;
				return;
			}

			if (this.InformationRequestedForStoringStatus != null)
			{
				InfoForStoringWizardStatusEventArgs statusStoreEventArgs = new InfoForStoringWizardStatusEventArgs();
				this.InformationRequestedForStoringStatus(this, statusStoreEventArgs);
				 this._wizID = statusStoreEventArgs.WizardId;
				 // The subscriber must supply both the path and the file name. Path.Combine throws
				 // ArgumentNullException if either is null.
				 this._wizStatusStore = Path.Combine (statusStoreEventArgs.WizardStatusStoragePath,  statusStoreEventArgs.WizardStatusStorageFileName);
			} // if

			// Without a store path and an ID, there is nothing to look up, so the wizard starts at
			// the first page.
			if (string.IsNullOrEmpty(this._wizStatusStore) == true ||
				string.IsNullOrEmpty(this._wizID) == true)
			{
				CurrentElementIndex = 0;
				return;
			} // if

			// instantiate the path
			if (_wizStatusRW == null)
				_wizStatusRW = new WizardStatusStorage(_wizID, _wizStatusStore);

			// ask the underlying repository for the last active element information
			string sLastActiveElement = _wizStatusRW.GetLastActiveElementID();

			// look through each property now to find which element is at position index
			foreach(WizardElementProperties currentProperty in ElementPropertyCollection)
			{
				// The stored page is matched by full class name, and only if it is currently
				// enabled. Otherwise the wizard starts at index 0.
				if (currentProperty.ElementFullClassName == sLastActiveElement &&
					currentProperty.ActiveElement == GlobalEnums.ActiveElementEnum.Enable)
				{
					CurrentElementIndex = ElementPropertyCollection.IndexOf(currentProperty);
					return;
				} // if
			} // foreach

			CurrentElementIndex = 0;
		} // RetrieveLastActiveElementIndexFromConfigurationStorage

		private void SetCurrentElementIndexInconfigurationStorage()
		{
			// this does not work under a preview mode
			if (this.PreviewMode == true ||
				this.AlwaysShowFirstPage == true ||
				string.IsNullOrEmpty(_wizStatusStore) == true ||
				string.IsNullOrEmpty(_wizID) == true)
			{
				return;
			} // if

			// create the read/writer object if needed
			if (_wizStatusRW == null)
				_wizStatusRW = new WizardStatusStorage(_wizID, _wizStatusStore);

			// retrieve the current element from the proprty collection
			WizardElementProperties currentProperty = ElementPropertyCollection[CurrentElementIndex];

			// store it's active element in the data store
			_wizStatusRW.SetLastActiveElementID(currentProperty.ElementFullClassName);

		} // SetCurrentElementIndexInconfigurationStorage

		private void RegisterEvents()
		{
			//content host deactivating element event registration
			ContentHost.ControlDeactivating += new ControlDeactivatingEventHandler (OnElementDeactivating);

			// content host
			if (_refContentHost != null)
				RegisterContentHostEvents();

			// frame controls
			if (_refFrameControls != null)
				RegisterFrameControlEvents();

			// navigation bar
			if (_refNavigationBar != null)
				RegisterNavigationBarEvents();
		} // RegisterEvents

		private void RegisterContentHostEvents()
		{
			_refContentHost.HelpRequestedEvent += new HelpEventHandler(OnHelpRequested);
		} // RegisterContentHostEvents

		private void RegisterFrameControlEvents()
		{
			_refFrameControls.BackButtonClickEvent += new WizardCommandButtonsEventHandler(OnBack);
			_refFrameControls.NextButtonClickEvent += new WizardCommandButtonsEventHandler(OnNext);
			_refFrameControls.FinishButtonClickEvent += new WizardCommandButtonsCancelEventHandler(OnFinish);
			_refFrameControls.FinishLaterButtonClickEvent += new WizardCommandButtonsCancelEventHandler(OnFinishLater);
			_refFrameControls.CloseButtonClickEvent += new WizardCommandButtonsCancelEventHandler(OnClose);
			_refFrameControls.CancelButtonClickEvent += new WizardCommandButtonsCancelEventHandler(OnCancel);
			_refFrameControls.HelpButtonClickEvent += new WizardCommandButtonsEventHandler(OnHelp);
			_refFrameControls.HelpRequestedEvent += new HelpEventHandler(OnHelpRequested);
		} // RegisterFrameControlEvents

		private void RegisterNavigationBarEvents()
		{
			_refNavigationBar.LinkClicked += new WizardNavigationBarEventHandler(NavigationLinkClicked);
		} // RegisterNavigationBarEvents

		private void UnRegisterEvents()
		{
			// content host
			if (_refContentHost != null)
				UnRegisterContentHostEvents();

			// frame controls
			if (_refFrameControls != null)
				UnRegisterFrameControlEvents();

			// navigation bar
			if (_refNavigationBar != null)
				UnRegisterNavigationBarEvents();

			UnRegisterElementEvents();
		} // UnRegisterEvents

		private void UnRegisterElementEvents()
		{
			int countOfElements = ElementPropertyCollection.Count;
			if(countOfElements <= 0)
				return;

			for (int index = 0; index < countOfElements; index++)
			{
				if (ElementPropertyCollection[index].ActiveElement == GlobalEnums.ActiveElementEnum.NotAvailable)
					continue;

				IElement iElement = ElementPropertyCollection[index].ElementReference;
				if (iElement != null && iElement is IElementEvents) 
					((IElementEvents)iElement).ElementStateChanged -= new ElementStatusChange(OnElementStateChanged);
			} // for

		} // UnRegisterElementEvents

		private void UnRegisterContentHostEvents()
		{
			_refContentHost.HelpRequestedEvent -= new HelpEventHandler(OnHelpRequested);
		} // UnRegisterContentHostEvents

		private void UnRegisterFrameControlEvents()
		{
			_refFrameControls.BackButtonClickEvent -= new WizardCommandButtonsEventHandler(OnBack);
			_refFrameControls.NextButtonClickEvent -= new WizardCommandButtonsEventHandler(OnNext);
			_refFrameControls.FinishButtonClickEvent -= new WizardCommandButtonsCancelEventHandler(OnFinish);
			_refFrameControls.FinishLaterButtonClickEvent -= new WizardCommandButtonsCancelEventHandler(OnFinishLater);
			_refFrameControls.CloseButtonClickEvent -= new WizardCommandButtonsCancelEventHandler(OnClose);
			_refFrameControls.CancelButtonClickEvent -= new WizardCommandButtonsCancelEventHandler(OnCancel);
			_refFrameControls.HelpButtonClickEvent -= new WizardCommandButtonsEventHandler(OnHelp);
		} // UnRegisterFrameControlEvents

		private void UnRegisterNavigationBarEvents()
		{
			_refNavigationBar.LinkClicked -= new WizardNavigationBarEventHandler(NavigationLinkClicked);
		} // UnRegisterNavigationBarEvents
		#endregion

		#region essential handlers

		/// <summary>
		/// Called when an element is deactivating in response
		/// to the user clicking a button or other event. This
		/// function in turn deactivates the current element.
		/// </summary>
		private void OnElementDeactivating(object sender, CancelEventArgs e)
		{
			// Only an IElement sender can veto. Any other sender lets deactivation proceed.
			IElement iElement = sender as IElement;
			if (iElement != null)
			{
				//Forward the notification to the deactivate control.
				bool continueFlag = iElement.Deactivate(this._eDirection);
                //If deactivation of current page fails show previous activation failure message
                //and stay on the currentpage.
				if (!continueFlag)
				{
					//notify the container on a failure to deactivation.
					if (OnDeactivationFailed != null)
					{
						// The failure is reported with the index of the page being left, because
						// CurrentElementIndex has not changed yet.
						OnDeactivationFailed (CurrentElementIndex);
					} // if
					e.Cancel = true;
				}
			} // if
		} // OnElementDeactivating

		/// <summary>
		/// Called by certain elements when an event has occurred
		/// that should force an update of the frame's buttons.
		/// </summary>
		private void OnElementStateChanged(object element)
		{
			// The enabled state of every available element is recomputed whenever any element
			// changes state. Elements without a validator keep their current state.
			for (int index = 0; index < ElementPropertyCollection.Count; ++index)
			{
				if (ElementPropertyCollection[index].ActiveElement == GlobalEnums.ActiveElementEnum.NotAvailable)
					continue;

				object elementObject = ElementPropertyCollection[index].ElementObject(WorkingSetAsObjectReference);
				if (elementObject is IElementValidator)
				{
					IElementValidator elementValidator = (IElementValidator)elementObject;
					if (elementValidator.ElementCanBeAccessed())
						ElementPropertyCollection[index].ActiveElement = GlobalEnums.ActiveElementEnum.Enable;
					else
						ElementPropertyCollection[index].ActiveElement = GlobalEnums.ActiveElementEnum.Disable;
				} // if
			} // for

			UpdateFrameButtons();
		} // OnElementStateChanged

		//*************************************************************
		//
		// Frame Control Notifications
		//
		//*************************************************************

		private void OnBack(object sender, EventArgs e)
		{
			// Back and Next let subscribers cancel before any page is left.
			if (BackClicked != null)
			{
				CancelEventArgs eNew = new CancelEventArgs();
				BackClicked(sender, eNew);
				if (eNew.Cancel == true)
				{
					return ;
				} // if
			} // if

			int index;
			bool isActivationSuccess = true;
			bool isDisplay;
			// This walks backwards to the nearest enabled display element and activates only that
			// one. Disabled and non-display elements are passed over without being activated.
			for (index = CurrentElementIndex - 1; index >= 0; index--)
			{
				if (ElementPropertyCollection[index].ActiveElement == GlobalEnums.ActiveElementEnum.Enable)
				{
					isDisplay = ElementPropertyCollection[index].GetIElementObject(WorkingSetAsObjectReference).IsDisplayElement;
					if (isDisplay == true)
					{
						isActivationSuccess = DoActivateElement(index , isDisplay, false);
						break;
					} // if
				} // if
			} // for

			// If no earlier enabled display element exists, the loop ends at -1 and the index
			// falls back to 0. Example: from index 2, with indexes 0 and 1 disabled, the current
			// index becomes 0.
			if (isActivationSuccess == true)
			{
				// current page isnt set correctly
				if (index > 0)
					CurrentElementIndex = index;
				else
					CurrentElementIndex = 0;
					
				// this may break for complex controls because it does not repaint
				UpdateFrameButtons();
			} // if
		} // OnBack

		private void OnNext(object sender, EventArgs e)
		{
			if (NextClicked != null)
			{
				CancelEventArgs eNew = new CancelEventArgs();
				NextClicked(sender, eNew);
				// if deactivation has been cancelled, cancel the button action
				if (eNew.Cancel == true)
				{
					return ;
				} // if
			} // if 

			int elementCount = ElementPropertyCollection.Count;
			int index;
			bool isDisplay;
			bool isActivationSuccess = true;
			// Enabled non-display elements between here and the next display element are activated
			// in passing, without updating the area text. The loop stops at the first display
			// element.
			for (index = CurrentElementIndex + 1; index < elementCount; index++)
			{
				if (ElementPropertyCollection[index].ActiveElement == GlobalEnums.ActiveElementEnum.Enable)
				{
					isDisplay = ElementPropertyCollection[index].GetIElementObject(WorkingSetAsObjectReference).IsDisplayElement;
					isActivationSuccess = DoActivateElement(index,isDisplay,false);
					if (isDisplay == true)
						break;
				} // if
			} // for

			// isActivationSuccess reflects only the last activation attempted. If no display
			// element follows, index reaches Count and is clamped. Example: with 5 elements, the
			// index becomes 4.
			if (isActivationSuccess == true)
			{
				// current page isnt set correctly
				if (index < ElementPropertyCollection.Count)
					CurrentElementIndex = index;
				else
					CurrentElementIndex = ElementPropertyCollection.Count - 1;

				// this may break for complex controls because it does not repaint
				UpdateFrameButtons();
			} // if
		} // OnNext
 


		private void OnFinish(object sender, CancelEventArgs e)
		{
			// Finish deactivates the current page before FinishClicked is raised, so a page that
			// fails validation stops the close before the client is told.
			_eDirection = ElementDeactivationDirection.Finish;
			Control nextControl;
			// deactivate the last dirty page or the same page if this is a better solution
			// and shut down the parent form only upon a successful deactivation.
			bool bDone = ContentHost.ControlDeactivate(out nextControl);
			if (bDone == true)
			{
				if (FinishClicked != null)
					FinishClicked(sender, e);

				// even if deactivation is successsfull, if client does not
				// want the window to be close, we should let it not close.
				// We fix ad hoc-ly by setting the 'Visible' property of the active
				// element. Works as a charm, though hackish.
				if (e.Cancel == false && nextControl != null)
				{
					// The last page is stored and the page is hidden only when nobody cancelled.
					SetCurrentElementIndexInconfigurationStorage();
					nextControl.Visible = false;
				} // if

				// Now call the parent form, which is supposed to close down the window.
				if (CloseParent != null)
					CloseParent(sender, e);
			} // if
			else
				e.Cancel = true;
		} // OnFinish

		private void OnFinishLater(object sender, CancelEventArgs e)
		{
			_eDirection = ElementDeactivationDirection.Finish;
			Control nextControl;
			// deactivate the last dirty page or the same page if this is a better solution
			// and shut down the parent form only upon a successful deactivation.
			bool bDone = ContentHost.ControlDeactivate(out nextControl);
			if (bDone == true)
			{
				if (FinishLaterClicked != null)
					FinishLaterClicked(sender, e);

				// even if deactivation is successsfull, if client does not
				// want the window to be close, we should let it not close.
				// We fix ad hoc-ly by setting the 'Visible' property of the active
				// element. Works as a charm, though hackish.
				if (e.Cancel == false && nextControl != null)
				{
					SetCurrentElementIndexInconfigurationStorage();
					nextControl.Visible = false;
				} // if

				// Now call the parent form, which is supposed to close down the window.
				if (CloseParent != null)
					CloseParent(sender, e);
			} // if
			else
				e.Cancel = true;
		} // OnFinishLater

		private void OnCancel (object sender, CancelEventArgs e)
		{
			_eDirection = ElementDeactivationDirection.Finish;

			// just like Finish, Cancel should also set the current element index in configuration store
			// Pass the form close information to the custom control
			if (CancelClicked != null)
				CancelClicked(sender, e);

			// close down the parent form only if none of the custom controls
			// has objections (by setting e.Cancel = true)
			if (e.Cancel == false)
			{
				Control nextControl;
				bool bDone = ContentHost.ControlDeactivate(out nextControl);
				if (bDone == true && nextControl != null)
				{
					SetCurrentElementIndexInconfigurationStorage();
					nextControl.Visible = false;
				} // if

				// Here CloseParent is raised even when the page refused deactivation. In that case
				// the page's position is not stored.
				if (CloseParent != null)
					CloseParent(sender, e);
			} // if
		} // OnCancel

		private void OnClose(object sender, CancelEventArgs e)
		{
			_eDirection = ElementDeactivationDirection.Finish;
			Control nextControl;
			// ask for cancel clicked first. create a new instance so
			// that we do want do disturb other manual operations happening
			// on cancellation. 
			bool bDone = ContentHost.ControlDeactivate(out nextControl);

			// deactivte whatever is visible in the content host area
			if (bDone == true)
			{
				if (CloseClicked != null)
					CloseClicked(sender, e);

				// even if deactivation is successsfull, if client does not
				// want the window to be close, we should let it not close.
				// We fix ad hoc-ly by setting the 'Visible' property of the active
				// element. Works as a charm, though hackish.
				if (e.Cancel == false && nextControl != null)
				{
					SetCurrentElementIndexInconfigurationStorage();
					nextControl.Visible = false;
				} // if

				if ( CloseParent != null)
					CloseParent(sender, e);
			} // if
			else
				e.Cancel = true;
		} // OnClose

		private void OnHelp(object sender, EventArgs e)
		{
			if (HelpClicked != null)
				HelpClicked(sender, e);
		} // OnHelp

		private void OnHelpRequested(object sender, HelpEventArgs e)
		{
			if (HelpClicked != null)
				HelpClicked(sender, e);
		} // OnHelpRequested

		//*************************************************************
		//
		// Navigation Bar Notifications
		//
		//*************************************************************

		private void NavigationLinkClicked(int nLinkIndex)
		{
			// Focus moves off the page content to the buttons, if the host shows them, before the
			// page is deactivated.
			if (_refFrameControls != null)
			{
				_refFrameControls.Focus();
				_refFrameControls.Select();
			} // if

			// A negative link index means no link, so nothing is activated.
			if (nLinkIndex < 0)
				return;

			// interpret the index correct and activate
			int elementIndex = InterpretedWizardElementIndex(nLinkIndex);

			// activate
			if (DoActivateElement(elementIndex, true, false))
			{
				// now store
				CurrentElementIndex = elementIndex;
				// The index and buttons change only when the old page let go and the new one
				// activated.
				UpdateFrameButtons();
			} // if
		} // NavigationLinkClicked
		#endregion

		#region index interpretation
		/// <summary>
		/// This method translates the navigation bar index to the
		/// index of the linked element. Or vice/virsa.
		/// </summary>
		private int InterpretedWizardElementIndex(int navElementIndex)
		{
			NavigationLink navLink = _refNavigationBar.NavigationLinks[navElementIndex];

			int iCount = ElementPropertyCollection.Count;
			for (int iIndex = 0; iIndex < iCount; iIndex++)
			{
				WizardElementProperties wizardProperty = ElementPropertyCollection[iIndex];
				// Links are matched by reference, not by name.
				if (wizardProperty.NavigationLinkObject == navLink)
					return iIndex;
			} // for

			// An unmatched link falls back to the first element.
			return 0;
		} // InterpretedWizardElementIndex

		/// <summary>
		/// This method translates the navigation bar index to the
		/// index of the linked element. Or vice/virsa.
		/// </summary>
		private int InterpretedLinkIndex(int elementIndex)
		{
			// The element's index must be valid. The result is -1 if the element's link is not in
			// the bar.
			NavigationLink navLink = ElementPropertyCollection[elementIndex].NavigationLinkObject;
			int index = _refNavigationBar.NavigationLinks.IndexOf(navLink);
			return index;		// given element index translates to this index
		} // InterpretedLinkIndex
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				UnRegisterEvents();

				if (WizardHost != null)
				{
					ApplicationHeader.Dispose();
					ContentHost.Dispose();
					ContentDescription.Dispose();

					// The layout image is disposed together with the bar, because both are created
					// together when the navigation/image area is shown.
					if (_refNavigationBar != null)
					{
						_refLayoutImage.Dispose();
						_refNavigationBar.Dispose();
					}

					if (_refFrameControls != null)
						_refFrameControls.Dispose();

					(this.WizardHost as UserControl).Dispose();
				} // if

				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		} // Dispose
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		} // InitializeComponent 

		#endregion
		#endregion

	#region ISupportInitialize Members

		public void BeginInit()
		{
			
		}

		public void EndInit()
		{
			// The designer calls EndInit after all properties are set, so at run time the pages
			// initialize automatically. The exception is when DelayInitialization is set, in which
			// case the client must call InitializeElements.
			if (DesignMode == false && DelayInitialization == false)
			{
				this.InitializeElements();
			}
		}

	#endregion
	} // WizardConfigurationComponent
}
