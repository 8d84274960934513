using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// Stores the last active wizard element per user in an XML configuration file.
	/// </summary>
	internal class WizardStatusStorage
	{
		XmlDocument _xmlDoc;
		const string DOCELEMENT = "<SetupConfiguration></SetupConfiguration>";
		const string LASTACTIVEELEM = "LastActiveElementID";
		string _setupAbbr;
		string _userName;
		/// <summary>
		/// Joined with the setup abbreviation this forms an XPath that matches that element
		/// anywhere under SetupConfiguration, so the abbreviation must be a valid XML element name.
		/// </summary>
		const string ROOT_NODE = "//SetupConfiguration//";
		string _sFileName;

		/// <summary>
		/// The setup node always exists once construction finishes, so the Get and Set methods look
		/// it up without a null check.
		/// </summary>
		public WizardStatusStorage(string sAbbr,string sConfigPath)
		{
			_setupAbbr = sAbbr;
			// The Windows user name, encoded as a valid XML element name, names the one child node
			// each user keeps under the setup node.
			_userName = XmlConvert.EncodeLocalName(SystemInformation.UserName);
			_sFileName = sConfigPath;
			if (!File.Exists(_sFileName))
			{
				//document doesn't exist, create blank document
				ConfigurationStorageDocument.LoadXml(DOCELEMENT);
			}
			else
			{
				ConfigurationStorageDocument.Load(_sFileName);
			}
			// look for _setupAbbr as tag name, add it if it doesn't exist
			XmlNode sn = _xmlDoc.SelectSingleNode( ROOT_NODE + _setupAbbr);
			
			if (sn == null)
			{
				// didn't find setup so create the node and append
				XmlElement newNode = _xmlDoc.CreateElement(_setupAbbr);
				_xmlDoc.DocumentElement.AppendChild(newNode);
				// The file is written only when a new setup node was appended; an existing file
				// with the node already present is left untouched.
				_xmlDoc.Save(_sFileName);
			}
			
		}
		private XmlDocument ConfigurationStorageDocument
		{
			get
			{
				if (_xmlDoc == null)
				{
					_xmlDoc = new XmlDocument();
					// With no resolver, external DTDs and entities in the settings file are not
					// fetched while it loads.
					_xmlDoc.XmlResolver = null;
				}
				return _xmlDoc;

			}
		}
		/// <summary>
		/// Returns null when the user has no node yet or the node has no LastActiveElementID
		/// attribute.
		/// </summary>
		public string GetLastActiveElementID()
		{
			// look for _setupAbbr as tag name

			XmlNode sn = _xmlDoc.SelectSingleNode(ROOT_NODE + _setupAbbr);

			foreach (XmlNode u in sn.ChildNodes)
			{
				if (u.Name == _userName)
				{
					// see if attribute list contains LastActiveElementID
					foreach (XmlAttribute attr in u.Attributes)
					{
						if (attr.Name == LASTACTIVEELEM)
						{
							// if so return the code
							return attr.Value;
						}
					}
				}
			}
			//wasn't there, return null

			return null;
		}
		public void SetLastActiveElementID(string sLastActiveElementID)
		{
			//if null silently ignore
			if ((sLastActiveElementID == null)||(sLastActiveElementID == "")) return;
			// look for _setupAbbr as tag name
			XmlNode sn = _xmlDoc.SelectSingleNode(ROOT_NODE + _setupAbbr);
			bool saved = false;
			// Only the first node named after the user is looked at; the inner break stops
			// scanning once it is found.
			foreach (XmlNode n in sn.ChildNodes)
			{
				if (n.Name == _userName)
				{
					// node for the current user found, update value if needed
					foreach (XmlAttribute attr in n.Attributes)
					{
						if (attr.Name == LASTACTIVEELEM)
						{
							attr.Value = sLastActiveElementID;
							saved = true;
							break;
						}
					}
					break;
				}
			}
			// A user node that exists but lacks the attribute also ends up here, so a second node
			// with the same user name gets appended.
			if (!saved)
			{
				// didn't find name so create the node and append
				//create the node and set the value
				XmlElement newUserNode = _xmlDoc.CreateElement(_userName);
				newUserNode.SetAttribute(LASTACTIVEELEM,sLastActiveElementID);
				sn.AppendChild(newUserNode);
			}
			// Every call rewrites the whole file, even when the stored value is unchanged.
			_xmlDoc.Save(_sFileName);
		}
	}
}
