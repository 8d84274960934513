/*
 * Element states: disabled as 0, enabled as 1, unavailable as 2.
 */
namespace Sage.Windows.Forms.Controls.WizardComponent
{
	public class GlobalEnums
	{
		public enum ActiveElementEnum : int
		{
			Disable = 0,
			Enable = 1,
			NotAvailable = 2
		}
	}
}
