using System.ComponentModel;
using Sage.Windows.Forms.Controls.WizardComponent;
using Xunit;

namespace WizardComponent.Tests
{
	public class NavigationTests
	{
		[Fact]
		public void NextShowsTheNextPageAndHidesTheFirst()
		{
			using (TestWizard t = new TestWizard())
			{
				t.Add(typeof(PageA));
				t.Add(typeof(PageB));
				t.Wizard.InitializeElements();
				Assert.True(t.Page(0).Visible);
				Assert.False(t.Page(1).Visible);

				t.Click(t.Wizard.FrameControls.NextButtonContainer);

				Assert.False(t.Page(0).Visible);
				Assert.True(t.Page(1).Visible);
			}
		}
	}
}
