using System;
using System.IO;
using Sage.Windows.Forms.Controls.WizardComponent;
using Xunit;

namespace WizardComponent.Tests
{
	public class StatusStoreTests : IDisposable
	{
		private string _sFolder = Path.Combine(Path.GetTempPath(), "wiztest-" + Guid.NewGuid().ToString("N"));

		public StatusStoreTests()
		{
			Directory.CreateDirectory(_sFolder);
		}

		public void Dispose()
		{
			Directory.Delete(_sFolder, true);
		}

		private TestWizard CreateStoringWizard()
		{
			TestWizard t = new TestWizard();
			t.Add(typeof(PageA));
			t.Add(typeof(PageB));
			t.Wizard.InformationRequestedForStoringStatus += delegate(object sender, InfoForStoringWizardStatusEventArgs e)
			{
				e.WizardStatusStoragePath = _sFolder;
				e.WizardId = "Test";
			};
			t.Wizard.InitializeElements();
			return t;
		}

		[Fact]
		public void ContentWindowCloseStoresThePageTheNextWizardStartsOn()
		{
			using (TestWizard t = CreateStoringWizard())
			{
				t.Click(t.Wizard.FrameControls.NextButtonContainer);
				t.Wizard.OnContentWindowClose();
				Assert.Equal("Deactivate PageB Finish", TestPage.Log[TestPage.Log.Count - 1]);
				Assert.False(t.Page(1).Visible);
			}
			using (TestWizard t = CreateStoringWizard())
			{
				Assert.Equal(1, t.Wizard.CurrentElementIndex);
				Assert.True(t.Page(1).Visible);
			}
		}
	}
}
