// Stand-in for the outside library Sage.Configuration: resolves tsPath:// addresses.
using System;
using System.IO;

namespace Sage.Configuration
{
	public static class PathRegistrar
	{
		private const string TSPATH_SCHEME = "tsPath://";

		/// <summary>
		/// Turns "tsPath://Name/rest" into the folder Name/rest under the application folder; any
		/// other path comes back as it is.
		/// </summary>
		public static string ResolveUrl(string sUrl)
		{
			if (sUrl == null || !sUrl.StartsWith(TSPATH_SCHEME, StringComparison.OrdinalIgnoreCase))
				return sUrl;
			string sRelative = sUrl.Substring(TSPATH_SCHEME.Length).Replace('/', Path.DirectorySeparatorChar);
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sRelative);
		}
	}
}
