/*
 * Colors a Button by its enabled state: enabled buttons take the given RGB values, disabled ones a
 * fixed color, and any other sender is ignored.
 */
using Sage.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	public sealed class GlobalUIHelpers
	{
		public static void SetButtonBackground(object sender, int Red, int Green, int Blue)
		{
			Button status = sender as Button;
			if (status != null)
			{
				if (status.Enabled == true)
					status.BackColor = Color.FromArgb((byte)Red, (byte)Green, (byte)Blue);
				else
					status.BackColor = Color.FromArgb(223, 219, 217);
			}
		}
	}
}
