// Stand-in for the outside library Sage.Formatting: custom token replacement in display texts.
using System.Text.RegularExpressions;

namespace Sage.Formatting
{
	/// <summary>
	/// Supplies the value of a custom token such as {UserName}.
	/// </summary>
	public interface IStringFormatter
	{
		/// <summary>
		/// The value for the token name (without braces), or null when the token is not known.
		/// </summary>
		string GetTokenValue(string sToken);
	}

	public static class StringFormatHelper
	{
		private static readonly Regex _tokenPattern = new Regex(@"\{(\w+)\}");

		/// <summary>
		/// Replaces each {Token} in the text with the formatter's value for it. A null text or
		/// formatter, or a token the formatter does not know, leaves the text as it is.
		/// </summary>
		public static string ReplaceCustomTokens(string sText, IStringFormatter oFormatter)
		{
			if (sText == null || oFormatter == null)
				return sText;
			return _tokenPattern.Replace(sText, delegate(Match m)
			{
				string sValue = oFormatter.GetTokenValue(m.Groups[1].Value);
				return (sValue == null) ? m.Value : sValue;
			});
		}
	}
}
