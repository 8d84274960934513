using Sage.Windows.Forms.Controls.WizardComponent;
using Xunit;

namespace WizardComponent.Tests
{
	public class WizardBuildTests
	{
		[Fact]
		public void WizardBuiltInCodeShowsItsFirstPage()
		{
			using (TestWizard t = new TestWizard())
			{
				t.Add(typeof(PageA), "First title", "First description");
				t.Add(typeof(PageB), "Second title", "Second description");

				t.Wizard.InitializeElements();

				Assert.IsType<PageA>(t.Page(0));
				Assert.IsType<PageB>(t.Page(1));
				Assert.Equal(2, t.Wizard.NavigationBar.NavigationLinks.Count);
				Assert.Equal("PageB link", t.Wizard.NavigationBar.NavigationLinks[1].LinkText);
				Assert.Equal("First title", t.Wizard.ContentDescription.ContentTitle);
				Assert.Equal("First description", t.Wizard.ContentDescription.ContentDescription);
				Assert.False(t.Wizard.FrameControls.BackButtonContainer.Enabled);
				Assert.True(t.Wizard.FrameControls.NextButtonContainer.Enabled);
			}
		}

		[Fact]
		public void InitializationHandlerCanHideTheStatusArea()
		{
			using (TestWizard t = new TestWizard())
			{
				t.Wizard.InitializationInformationRequested += delegate(object sender, WizardInitializationEventArgs e)
				{
					Assert.True(e.ShowStatusArea);
					e.ShowStatusArea = false;
				};
				t.Wizard.InitializeElements();
				Assert.False(t.Host.ShowStatusBarArea);
			}
		}
	}
}
