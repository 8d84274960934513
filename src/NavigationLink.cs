/*
 * Holds one wizard navigation entry's text, parent text, indent flag, item name and enabled state,
 * and raises events so listeners can react to changes in its text or status.
 */
using System;
using System.Windows.Forms;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	public class NavigationLink
    {
        public event NavigationLinkStatusEventHandler LinkStatusChanged;
		public event NavigationLinkTextChangedEventHandler LinkTextChanged;

		#region Fields
		String _sNavigationText = "";
		String _sMainLevelNavigationText = "";
		bool _bIndent = false;
		string _sNavItemName = "";
		bool _bLinkEnable = true; //default enable link state
		#endregion

		#region Properties
		public String LinkText
		{
			get { return _sNavigationText; }
			set
			{
				// fire event only if the value changes...
				if (_sNavigationText != value)
				{
					_sNavigationText = value;
					// Handlers receive the link itself, so they read the new text from LinkText.
					if (null != this.LinkTextChanged)
						LinkTextChanged(this);
				}
			}
		}

		public String ParentLinkText
		{
			get { return _sMainLevelNavigationText; }
			set { _sMainLevelNavigationText = value; }
		}

		public Boolean SubLevelElement
		{
			get { return _bIndent; }
			set { _bIndent = value; }
		}
		
		public String NavigationItemName
		{
			get { return _sNavItemName; }
			set { _sNavItemName = value; }
		}

		public Boolean LinkEnabled
		{
			get { return _bLinkEnable; }
			set 
            {
                _bLinkEnable = value;
                // Unlike LinkText, this raises LinkStatusChanged on every assignment, even when
                // the value is unchanged.
                if (this.LinkStatusChanged != null)
                    this.LinkStatusChanged(this);
            }
		}
		#endregion
	}
}
