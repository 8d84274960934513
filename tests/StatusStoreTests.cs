/*
 * Tests of the status the wizard stores. Each test gets a fresh folder under the temp path,
 * created in the constructor and deleted with its contents in Dispose. Most wizards are told
 * through StoreIn to keep their status there under the id Test. The stored file is read back as
 * XML to count its user nodes, and a later wizard in the same test shows whether the stored page
 * is reopened. Other tests cover the closing buttons, a page that refuses to close, and the final
 * deactivations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using Sage.Windows.Forms.Controls.WizardComponent;
using Xunit;

namespace WizardComponent.Tests
{
	public class StatusStoreTests : IDisposable
	{
		/// <summary>
		/// A new GUID per instance keeps the folders apart. xUnit creates a new instance for each
		/// test, so each test has its own folder.
		/// </summary>
		private string _sFolder = Path.Combine(Path.GetTempPath(), "wiztest-" + Guid.NewGuid().ToString("N"));

		public StatusStoreTests()
		{
			Directory.CreateDirectory(_sFolder);
		}

		public void Dispose()
		{
			Directory.Delete(_sFolder, true);
		}

		/// <summary>
		/// Passing false for bStore leaves storage to the caller, for tests that set the folder
		/// another way or want nothing stored.
		/// </summary>
		private TestWizard CreateWizard(bool bStore = true)
		{
			TestWizard t = new TestWizard();
			t.Add(typeof(PageA));
			t.Add(typeof(PageB));
			if (bStore)
				t.StoreIn(_sFolder);
			return t;
		}

		/// <summary>
		/// The user nodes under the wizard's node in the status file.
		/// </summary>
		private XmlNodeList StoredUsers()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(_sFolder, "WizComponentProp.xml"));
			// Selects every child element of the Test element under SetupConfiguration, one per
			// user that has closed the wizard.
			return doc.SelectNodes("/SetupConfiguration/Test/*");
		}

		[Fact]
		public void ContentWindowCloseStoresThePageTheNextWizardStartsOn()
		{
			using (TestWizard t = CreateWizard())
			{
				t.Wizard.InitializeElements();
				// Nothing is written when the wizard starts.
				Assert.Equal(0, StoredUsers().Count);
				t.Click(t.Wizard.FrameControls.NextButtonContainer);
				t.Wizard.OnContentWindowClose();
				// Closing the content window asks the current page to deactivate with the Finish
				// direction and hides the page.
				Assert.Equal("Deactivate PageB Finish", TestPage.Log[TestPage.Log.Count - 1]);
				Assert.False(t.Page(1).Visible);
			}
			using (TestWizard t = CreateWizard())
			{
				t.Wizard.InitializeElements();
				// The second wizard starts on index 1, the page stored when the first wizard
				// closed.
				Assert.Equal(1, t.Wizard.CurrentElementIndex);
				Assert.True(t.Page(1).Visible);
				t.Click(t.Wizard.FrameControls.BackButtonContainer);
				t.Wizard.OnContentWindowClose();
			}
			XmlNodeList users = StoredUsers();
			Assert.Equal(1, users.Count);
			// There is still one user node, because the second close replaced the first one. It
			// now names PageA, the page active at that close.
			Assert.Equal(typeof(PageA).FullName, users[0].Attributes["LastActiveElementID"].Value);
		}

		[Fact]
		public void OlderStoreSettingsRestartAtTheLastPageUnlessTheFirstIsAlwaysShown()
		{
			// Three runs share one folder. Run 0 moves to page 1 and stores it, run 1 starts
			// there, and run 2 sets AlwaysShowFirstPage and starts on page 0.
			for (int nRun = 0; nRun < 3; nRun++)
			{
				using (TestWizard t = CreateWizard(false))
				{
					t.Wizard.SetConfigurationFolderPath(_sFolder);
					t.Wizard.SetWizardAbbreviation("Test");
					t.Wizard.AlwaysShowFirstPage = nRun == 2;
					t.Wizard.InitializeElements();
					Assert.Equal(nRun == 1 ? 1 : 0, t.Wizard.CurrentElementIndex);
					if (nRun == 0)
						t.Wizard.ForceElementActivation(1);
					t.Wizard.OnContentWindowClose();
				}
			}
		}

		[Theory]
		[InlineData("Finish", false)]
		[InlineData("Finish", true)]
		[InlineData("FinishLater", false)]
		[InlineData("FinishLater", true)]
		[InlineData("Cancel", false)]
		[InlineData("Cancel", true)]
		[InlineData("Close", false)]
		[InlineData("Close", true)]
		public void ClosingButtonsDeactivateTellTheClientStoreAndCloseTheParent(string sButton, bool bClientCancels)
		{
			using (TestWizard t = CreateWizard())
			{
				List<string> events = new List<string>();
				FrameControlsCancelEventHandler client = delegate(object sender, CancelEventArgs e)
				{
					events.Add(sButton);
					e.Cancel = bClientCancels;
				};
				// Subscribes by reflection to the event named after the button, such as
				// FinishClicked, so one theory covers all four buttons.
				typeof(WizardConfigurationComponent).GetEvent(sButton + "Clicked").AddEventHandler(t.Wizard, client);
				t.Wizard.CloseParent += delegate(object sender, EventArgs e) { events.Add("CloseParent " + ((CancelEventArgs)e).Cancel); };
				t.Wizard.InitializeElements();
				t.Click(t.Wizard.FrameControls.NextButtonContainer);

				// Invokes SimulateClickFinish, SimulateClickCancel and the others by name, each
				// with a fresh CancelEventArgs.
				typeof(WizardCommandButtonsFrame).GetMethod("SimulateClick" + sButton).Invoke(t.Wizard.FrameControls, new object[] { new CancelEventArgs() });

				// Only a cancelled Cancel stops everything. For the other buttons, CloseParent is
				// still raised carrying the client's Cancel flag, and the page is still
				// deactivated.
				bool bCancelStopsAll = bClientCancels && sButton == "Cancel";
				Assert.Equal(bCancelStopsAll ? new[] { sButton } : new[] { sButton, "CloseParent " + bClientCancels }, events);
				Assert.Equal(!bCancelStopsAll, TestPage.Log.Contains("Deactivate PageB Finish"));
				// When the client cancels, the page stays visible and nothing is stored.
				Assert.Equal(bClientCancels, t.Page(1).Visible);
				Assert.Equal(bClientCancels ? 0 : 1, StoredUsers().Count);
			}
		}

		[Fact]
		public void APageThatRefusesToCloseStopsFinishAndCanClose()
		{
			using (TestWizard t = CreateWizard())
			{
				bool bFinishClicked = false;
				t.Wizard.FinishClicked += delegate { bFinishClicked = true; };
				t.Wizard.InitializeElements();
				t.Page(0).AllowDeactivate = false;

				CancelEventArgs e = new CancelEventArgs();
				t.Wizard.FrameControls.SimulateClickFinish(e);
				// The page's refusal comes back through the event arguments, and FinishClicked is
				// never raised.
				Assert.True(e.Cancel);
				Assert.False(bFinishClicked);

				t.Wizard.CancelClicked += delegate(object sender, CancelEventArgs args) { args.Cancel = true; };
				// CanClose returns false once a CancelClicked handler cancels.
				Assert.False(t.Wizard.CanClose());
			}
		}

		[Fact]
		public void FinalDeactivationsStopAtTheFirstRefusingPageAndShowIt()
		{
			using (TestWizard t = CreateWizard(false))
			{
				t.Add(typeof(PageC));
				t.Wizard.InitializeElements();
				Assert.False(t.Wizard.IsDirty());
				// A disabled element with unsaved changes still makes the wizard dirty, but a
				// NotAvailable element does not count.
				t.Wizard.ElementPropertyCollection[1].ActiveElement = GlobalEnums.ActiveElementEnum.Disable;
				t.Page(1).IsDirty = true;
				Assert.True(t.Wizard.IsDirty());
				t.Wizard.ElementPropertyCollection[1].ActiveElement = GlobalEnums.ActiveElementEnum.NotAvailable;
				Assert.False(t.Wizard.IsDirty());

				t.Wizard.ElementPropertyCollection[1].ActiveElement = GlobalEnums.ActiveElementEnum.Enable;
				Assert.True(t.Wizard.ProcessFinalDeactivations());
				TestPage.Log.Clear();
				t.Page(1).AllowFinalDeactivate = false;
				Assert.False(t.Wizard.ProcessFinalDeactivations());
				// PageC gets no final call: processing stops at PageB, the first page to refuse,
				// and the wizard then shows that page.
				Assert.Equal(new[] { "Final PageA", "Final PageB" }, TestPage.Log.FindAll(s => s.StartsWith("Final")));
				Assert.Equal(1, t.Wizard.CurrentElementIndex);
				Assert.True(t.Page(1).Visible);
			}
		}
	}
}
