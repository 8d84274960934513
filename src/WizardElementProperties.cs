using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using Sage.Activation;
using Sage.Configuration;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// Every WizardElement that needs to be handled by a Wizard Infrastruced defines an Elements
	/// object of this class at Design time.
	/// </summary>
	/// <remarks>This class includes methods to supply and modify default properties of this class at Design 
	/// time. At run time an instance of this class is handed over to the Wizard Infrastructure by the
	/// Wizard Client so that the Wizard Infrastructure can successfully handle this element
	/// </remarks>
	[ToolboxItem(false),DesignTimeVisible(false)]
	public class WizardElementProperties : Component
	{
		private const string WIZ_ELEMENT_CATEGORY = "Wizard Element Properties";
		private object _objElement;
		private NavigationLink	_objNavigationLinks;
		private string _sTitle = "";
		private string _sDescription = "";
		private GlobalEnums.ActiveElementEnum _eActiveElement = GlobalEnums.ActiveElementEnum.Enable;
		private string _sElementClass = "";
		private string _sAssemblyName = "";
		private string _sPerElementAppTitle = "";
		private string	  _sCodeBase = "";
		public WizardElementProperties() {}
		#region Properties
		[Category(WIZ_ELEMENT_CATEGORY),
		RefreshProperties(RefreshProperties.All),
		Description("Navigation level of the element. True if SubLevel Element, false if Main level Element. ParentLinkText property should be specified is true.")]
		public bool SubLevelElement
		{
			get { return NavigationLinkObject.SubLevelElement;}
			set {NavigationLinkObject.SubLevelElement = value;}
		}

		[Category(WIZ_ELEMENT_CATEGORY),
		Description("Title of the Content area. Not required if the Element is non UI and will be ignored"),
		RefreshProperties(RefreshProperties.All)]
		public string ElementTitle
		{
			get { return _sTitle; }
			set { _sTitle = value; }
		}
		[Browsable(false)]
		public string ElementDescription
		{
			get { return _sDescription; }
			set { _sDescription = value; }
		}
		[Category(WIZ_ELEMENT_CATEGORY),
		Description("Navigation text to display for parent navigation level. Ignored if Navigation level is the main level"),
		RefreshProperties(RefreshProperties.All)]
		public string ParentLinkText
		{
			get {return NavigationLinkObject.ParentLinkText;}
			set {NavigationLinkObject.ParentLinkText = value;}
		}

		[Category(WIZ_ELEMENT_CATEGORY),
		Description("Navigation text to display for current element."),
		RefreshProperties(RefreshProperties.All)]
		public string LinkText
		{
			get {return NavigationLinkObject.LinkText;}
			set 
			{
				NavigationLinkObject.LinkText = value;
				if (NavigationLinkObject.ParentLinkText.Trim().Length == 0)
					NavigationLinkObject.ParentLinkText = value;
			}
		}

		[Category(WIZ_ELEMENT_CATEGORY),
		Description("Full name of the class( Namespace + Class name ). Value for this property is required"),
		RefreshProperties(RefreshProperties.All)]
		public string ElementFullClassName
		{
			get { return _sElementClass; }
			set { _sElementClass = value; }
		}

		[Category(WIZ_ELEMENT_CATEGORY),
		Description("Name of the assembly with extension and without the path, Value for this property is required"),
		RefreshProperties(RefreshProperties.All),
		Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string AssemblyName
		{
			get { return _sAssemblyName; }
			// Only the file name is kept, because the FileNameEditor returns a full path and the
			// path belongs in CodeBase.
			set { _sAssemblyName = Path.GetFileName(value); }
		}

		[Category(WIZ_ELEMENT_CATEGORY),
		Description("Path of the assembly, Value for this property is required"),
		RefreshProperties(RefreshProperties.All),
		Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string CodeBase
		{
			get { return _sCodeBase; }
			set
			{
				_sCodeBase = value;
			}
		}

		[Browsable(false)]
		public GlobalEnums.ActiveElementEnum ActiveElement
		{
			get { return _eActiveElement;}
			set
			{
				_eActiveElement = value;
				// NotAvailable leaves the link's enabled state as it was; any other value enables
				// the link only for Enable.
				if (value != GlobalEnums.ActiveElementEnum.NotAvailable)
				{
					NavigationLinkObject.LinkEnabled = value == GlobalEnums.ActiveElementEnum.Enable;
				}
			}
		}
		[Browsable(false)]
		public NavigationLink NavigationLinkObject
		{
			get
			{
				if (_objNavigationLinks == null) //assume this property is NOT ever null
					_objNavigationLinks = new NavigationLink();
				return _objNavigationLinks;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IElement ElementReference
		{
			get 
			{
				if (_objElement != null)
				{
					return (IElement) _objElement;
				}
				else
					return null;
			}
		}
		/// <summary> 
		/// Creates the element class on the fly
		/// </summary>
		/// <param name="objWorkingSet"> object that gets stored in workingSet</param>
		/// <returns></returns>
		public object ElementObject(object objWorkingSet)
		{
			// The element is created once and cached; later calls ignore objWorkingSet. If
			// creation failed, _objElement stays null and null is returned.
			if (_objElement == null)
			{
                _objElement = this.CreateElementObject(objWorkingSet);
                if (_objElement == null)
                    return null;
                // A description supplied by the element wins and is copied back here; otherwise
                // the design-time description is pushed into the element.
                if (((IElement)this._objElement).Description != null && ((IElement)this._objElement).Description.Length > 0)
                {
                    this.ElementDescription = ((IElement)this._objElement).Description;
                }
                else
                {
                    ((IElement)this._objElement).Description = this.ElementDescription;
                }
			}
            return this._objElement;
		}

		/// <summary> 
		/// Generic function enables a client to work with IElement object 
		/// </summary>
		/// <returns></returns>
		public object ElementObject()
		{
			return ElementObject(null);
		}
		
		/// <summary> 
		/// Client of these objects are casting the returned object to IElement to work
		/// with an Element. This function allows client to workwith IElement object
		/// without doing a subsequent cast.
		/// </summary>
		/// <param name="objWorkingSet"> object that gets stored in workingSet</param>
		/// <returns></returns>
		public IElement GetIElementObject(object objWorkingSet)
		{
			return (IElement)ElementObject(objWorkingSet);
		}
		
		/// <summary> 
		/// Client of these objects are casting the returned object to IElement to work
		/// with an Element. This function allows client to workwith IElement object
		/// without doing a subsequent cast.
		/// </summary>
		/// <returns></returns>
		public IElement GetIElementObject()
		{
			return (IElement)ElementObject();
		}

		public string GetPerElementApplicationTitle()
		{
			return _sPerElementAppTitle;
		}

		/// <summary>
		/// Determines if this element has Element specific application title string defined
		/// </summary>
		/// <returns></returns>
		public bool IsPerElementApplicationTitle()
		{
			return _sPerElementAppTitle.Length > 0;
		}

		/// <summary>
		/// This method is called for setting the Per element application title. By default,
		/// the Element app title is not set. This method needs to be called by the implementer
		/// of the IElement that has a need to override the parent WizardSetup's Application title string
		/// </summary>
		/// <param name="sPerElemAppTitle"></param>
		public void SetPerElementApplicationTitle(string sPerElemAppTitle)
		{
			_sPerElementAppTitle = sPerElemAppTitle;
		}

        private object CreateElementObject(object objWorkingSet)
		{
            object objElement = null;
            // With no CodeBase the assembly is resolved by name first, and the shared tsPath
            // location is tried only if that throws.
            if ((this.CodeBase == null) || (this.CodeBase.Length <= 0))
            {
                try
                {
                    objElement = TypeFactory.CreateDotNetComponent(this.AssemblyName, this.ElementFullClassName, new object[] { objWorkingSet });
                }
                catch (Exception exception)
                {
                    // fall back to the shared location
                    string sCodeBase = "tsPath://Shared/";
                    try
                    {
                        objElement = TypeFactory.CreateDotNetComponent(this.AssemblyName, this.ElementFullClassName,
                            PathRegistrar.ResolveUrl(sCodeBase), new object[] { objWorkingSet });
                        if (objElement != null)
                        {
                            // A successful shared-location load is remembered in CodeBase, so
                            // later creations go straight to the shared path.
                            this.CodeBase = sCodeBase;
                        }
                    }
                    catch
                    {
                        // The first exception's message is shown, because it explains why the
                        // default lookup failed. The shared-location error is dropped.
                        MessageBox.Show(exception.Message);
                        return null;
                    }
                }
            }
            else
            {
                try
                {
                    objElement = TypeFactory.CreateDotNetComponent(this.AssemblyName, this.ElementFullClassName,
                        PathRegistrar.ResolveUrl(this.CodeBase), new object[] { objWorkingSet });
                }
                catch (Exception exception)
                {
                    // Failures show a message box and return null instead of throwing, so callers
                    // must handle a null element.
                    MessageBox.Show(exception.Message);
                    return null;
                }
            }
            return objElement;
		}
		#endregion
	}
}
