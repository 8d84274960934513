// Stand-in for the outside library Sage.Xml: only the member the wizard calls.
using System;
using System.Xml;

namespace Sage.Xml
{
	public static class XmlHelper
	{
		/// <summary>
		/// Returns the value of the named attribute; throws when the node has no such attribute.
		/// </summary>
		public static string GetRequiredAttribute(XmlNode node, string sName)
		{
			XmlAttribute attr = (node.Attributes == null) ? null : node.Attributes[sName];
			if (attr == null)
				throw new XmlException(string.Format("Required attribute '{0}' is missing on element '{1}'.", sName, node.Name));
			return attr.Value;
		}
	}
}
