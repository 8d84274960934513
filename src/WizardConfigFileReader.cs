/*
 * Reads a wizard XML configuration file and turns the element entries for one wizard ID into a
 * list of WizardElementProperties. The constructor loads the file into a lazily created
 * XmlDocument, but only if the file exists. GetPropertiesCollection then builds the list on first
 * demand: it finds the matching wizard node and converts each child of its element details node.
 */
using System;
using Sage.Xml;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using Sage.Windows.Forms.Controls.WizardComponent.Properties;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	internal class WizardConfigFileReader
	{
		XmlDocument _xmlDoc;
		List<WizardElementProperties> _wizPropCollection;
		String _sWizModuleID;

		public WizardConfigFileReader(String sConfigFileName,String sWizModuleID)
		{
			_sWizModuleID = sWizModuleID;
			if (File.Exists(sConfigFileName))
				WizConfigFile.Load(sConfigFileName);
            //if loading fails, the prop collection will be empty but not null
		}

		public List<WizardElementProperties> GetPropertiesCollection()
		{
			if (null == _wizPropCollection)
				_wizPropCollection = new List<WizardElementProperties>();

			// An empty list triggers another load attempt, so a missing file or an unmatched ID is
			// re-scanned on every call; the same list instance is returned each time.
			if (_wizPropCollection.Count <= 0)
				LoadElementPropertyCollection();

			return _wizPropCollection;
		}

		#region Helper Private Methods
		private void LoadElementPropertyCollection()
		{
			if (null == _xmlDoc)
				return;

			XmlNode cfgRootNode = _xmlDoc.SelectSingleNode(Resources.ROOT_NODE);
			if (null == cfgRootNode)
				return;

			foreach (XmlNode node in cfgRootNode.ChildNodes)
			{
				if (node.Name == Resources.WIZARDID)
					if (node.Attributes["value"].Value == _sWizModuleID)
					{
						// Only the first wizard node whose value matches is used; the loops stop
						// there whether or not it has elements.
						XmlNode elementDetailsNode = node.SelectSingleNode(Resources.ELEMENTDETAILS);

                        if (null == elementDetailsNode || false == elementDetailsNode.HasChildNodes)
                            break;
						foreach (XmlNode element_prop in elementDetailsNode.ChildNodes)
							_wizPropCollection.Add(GetElementProperty(element_prop));
						break;
					}
			}
		}

		private WizardElementProperties GetElementProperty(XmlNode propNode)
		{
			WizardElementProperties wep = new WizardElementProperties();
			wep.ElementFullClassName = XmlHelper.GetRequiredAttribute(propNode, Resources.FULLTYPENAME);
			wep.AssemblyName = XmlHelper.GetRequiredAttribute(propNode, Resources.ASSEMBLY);
			wep.CodeBase = XmlHelper.GetRequiredAttribute(propNode, Resources.CODEBASE);
			wep.NavigationLinkObject.LinkText = XmlHelper.GetRequiredAttribute(propNode, Resources.NAVLINKTEXT);

			wep.SetPerElementApplicationTitle(XmlHelper.GetRequiredAttribute(propNode, Resources.APPLICATIONTITLE));
			String navLink = XmlHelper.GetRequiredAttribute(propNode, Resources.PARENTLINKTEXT);

            // An empty parent text leaves ParentLinkText untouched.
            if (navLink.Length > 0)
				wep.NavigationLinkObject.ParentLinkText = navLink;

			// XmlConvert accepts only true, false, 1 or 0 here; other text throws FormatException.
			wep.SubLevelElement = XmlConvert.ToBoolean(XmlHelper.GetRequiredAttribute(propNode, Resources.SUBLEVELELEMENT));
            
            wep.ElementDescription = propNode.SelectSingleNode(Resources.DESCRIPTION).Attributes["value"].Value;
            wep.ElementTitle = propNode.SelectSingleNode(Resources.PAGETITLE).Attributes["value"].Value;

            return wep;
		}
		#endregion

		#region Helper Properties
		XmlDocument WizConfigFile
		{
			get
			{
				if (null == _xmlDoc)
				{
					_xmlDoc = new XmlDocument();
					// With no resolver, external resources referenced by the file, such as DTDs or
					// entities, are not fetched.
					_xmlDoc.XmlResolver = null;
				}

				return _xmlDoc;
			}

		}
		#endregion
	}
}
