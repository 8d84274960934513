/*
 * Tests of how the wizard is built. They cover pages added in code, pages read from the
 * Data/Wizard.xml settings file, host areas shown or hidden by the initialization handler,
 * validators, preview mode, token replacement and the header. Most tests add elements through
 * TestWizard.Add, optionally hook InitializationInformationRequested, call InitializeElements, and
 * then inspect the created pages, the navigation tree and the host's display flags.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Sage.AOF;
using Sage.Formatting;
using Sage.Windows.Forms.Controls.WizardComponent;
using Xunit;

namespace WizardComponent.Tests
{
	public class WizardBuildTests
	{
		/// <summary>
		/// The path is resolved from the test run's base directory, so the file has to sit in a
		/// Data folder next to the binaries.
		/// </summary>
		private static readonly string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wizard.xml");

		/// <summary>
		/// Knows the token {User}.
		/// </summary>
		private class UserFormatter : IStringFormatter
		{
			/// <summary>
			/// Returns null for any other token; the wizard then leaves that token as written, as
			/// {Unknown} shows below.
			/// </summary>
			public string GetTokenValue(string sToken) { return (sToken == "User") ? "Ada" : null; }
		}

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
				// The wizard creates one link per element, carrying the LinkText set by Add.
				Assert.Equal(2, t.Wizard.NavigationBar.NavigationLinks.Count);
				Assert.Equal("PageB link", t.Wizard.NavigationBar.NavigationLinks[1].LinkText);
				Assert.Equal("First title", t.Wizard.ContentDescription.ContentTitle);
				Assert.Equal("First description", t.Wizard.ContentDescription.ContentDescription);
				// On the first page, Back is disabled and Next is enabled.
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
					// ShowStatusArea starts as true; setting it to false in the handler hides the
					// host's status bar.
					Assert.True(e.ShowStatusArea);
					e.ShowStatusArea = false;
				};
				t.Wizard.InitializeElements();
				Assert.False(t.Host.ShowStatusBarArea);
			}
		}

		[Fact]
		public void WizardConfiguredFromSettingsFile()
		{
			WorkingSet workingSet = new WorkingSet();
			using (TestWizard t = new TestWizard())
			{
				t.Wizard.InitializationInformationRequested += delegate(object sender, WizardInitializationEventArgs e)
				{
					e.WizardConfigurationFile = SettingsFile;
					e.WizardId = "Test";
					e.WorkingSetReference = workingSet;
					e.ShowNavigationArea = e.ShowApplicationHeader = e.ShowDescriptionArea = e.ShowButtonArea = true;
					e.ShowImageArea = false;
				};
				t.Wizard.InitializeElements();

				// The file's Test section lists three elements, and the page built for index 1
				// receives the working set given in the handler.
				Assert.Equal(3, t.Wizard.ElementPropertyCollection.Count);
				Assert.IsType<PageC>(t.Page(2));
				Assert.Same(workingSet, t.Page(1).WorkingSet);
				// Element 1 carries its own application title in the file.
				Assert.Equal("Own application title", t.Wizard.ElementPropertyCollection[1].GetPerElementApplicationTitle());
				Assert.Equal("Start title", t.Wizard.ContentDescription.ContentTitle);
				Assert.Equal("Start description", t.Wizard.ContentDescription.ContentDescription);

				TreeView tree = t.Tree;
				// The last two elements are sub-level under Group, so the tree has two top nodes
				// and the second has two children.
				Assert.Equal(new[] { "Start", "Group" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
				Assert.Equal(new[] { "Second", "Third" }, new[] { tree.Nodes[1].Nodes[0].Text, tree.Nodes[1].Nodes[1].Text });

				// ShowNavigationArea also turns on the navigation image area.
				Assert.True(t.Host.ShowNavigationBar && t.Host.ShowNavigationImageArea && t.Host.ShowApplicationHeaderBar);
				Assert.True(t.Host.ShowContentDescriptionArea && t.Host.ShowFrameControlArea);
				Assert.False(t.Host.ShowImageArea);
			}
		}

		[Fact]
		public void SettingsFileReaderRules()
		{
			WizardConfigurationComponent wizard = new WizardConfigurationComponent();

			// A missing file gives an empty collection rather than an error.
			wizard.AssignConfigurationFile(Path.Combine(Path.GetTempPath(), "no-such-wizard.xml"), "Test");
			Assert.Empty(wizard.ElementPropertyCollection);

			wizard.AssignConfigurationFile(SettingsFile, "Test");
			Assert.Equal("Start", wizard.ElementPropertyCollection[0].LinkText);
			Assert.Equal(3, wizard.ElementPropertyCollection.Count);
			Assert.True(wizard.ElementPropertyCollection[2].SubLevelElement);

			// An id whose section has no elements also leaves the collection empty, replacing the
			// three elements loaded before.
			wizard.AssignConfigurationFile(SettingsFile, "Empty");
			Assert.Empty(wizard.ElementPropertyCollection);

			// The BadFlag section holds a flag value that cannot be parsed, which surfaces as a
			// FormatException.
			Assert.Throws<FormatException>(() => wizard.AssignConfigurationFile(SettingsFile, "BadFlag"));
		}

		[Fact]
		public void ElementDescriptionOfTheElementWinsElseTheConfiguredOneIsPushedIn()
		{
			WizardElementProperties own = new WizardElementProperties();
			own.AssemblyName = "WizardComponent.Tests.dll";
			own.ElementFullClassName = typeof(TitledPage).FullName;
			own.ElementDescription = "Configured";
			// The page has its own description, so that description replaces the configured one,
			// even in the properties object.
			Assert.Equal("Own {User} description", own.GetIElementObject().Description);
			Assert.Equal("Own {User} description", own.ElementDescription);

			WizardElementProperties configured = new WizardElementProperties();
			configured.AssemblyName = "WizardComponent.Tests.dll";
			configured.ElementFullClassName = typeof(PageA).FullName;
			configured.ElementDescription = "Configured";
			// A page without a description of its own receives the configured text.
			Assert.Equal("Configured", configured.GetIElementObject().Description);
		}

		[Fact]
		public void EndInitInitializesUnlessDelayed()
		{
			using (TestWizard t = new TestWizard())
			{
				t.Add(typeof(PageA));
				t.Wizard.DelayInitialization = true;
				t.Wizard.EndInit();
				// While DelayInitialization is set, EndInit creates no page; once it is cleared,
				// EndInit initializes and shows page 0.
				Assert.Null(t.Page(0));

				t.Wizard.DelayInitialization = false;
				t.Wizard.EndInit();
				Assert.True(t.Page(0).Visible);
			}
		}

		[Fact]
		public void ValidatorsDecideWhetherAnElementExistsAndCanBeAccessed()
		{
			using (TestWizard t = new TestWizard())
			{
				ValidatorPage.AllowedToExist = false;
				t.Add(typeof(PageA));
				t.Add(typeof(ValidatorPage));
				// No class has this name. The wizard reports it in a message box, which blocks
				// InitializeElements until the box is closed.
				t.Add(typeof(PageB)).ElementFullClassName = "WizardComponent.Tests.MissingPage";
				// The message box that reports the missing class is closed as a user closes it.
				Timer timer = new Timer();
				// The tick runs inside the message box's loop and closes the first open form other
				// than the test's own.
				timer.Tick += delegate { foreach (Form form in Application.OpenForms) if (form != t.Form) { form.Close(); break; } };
				timer.Start();
				t.Wizard.InitializeElements();
				timer.Dispose();
				// The refused validator page and the missing class both become NotAvailable and
				// get no link, and the refused page is never initialized.
				Assert.Equal(GlobalEnums.ActiveElementEnum.NotAvailable, t.Wizard.ElementPropertyCollection[1].ActiveElement);
				Assert.Equal(GlobalEnums.ActiveElementEnum.NotAvailable, t.Wizard.ElementPropertyCollection[2].ActiveElement);
				Assert.Equal(1, t.Wizard.NavigationBar.NavigationLinks.Count);
				Assert.DoesNotContain("Init ValidatorPage", TestPage.Log);
			}
			using (TestWizard t = new TestWizard())
			{
				t.Add(typeof(PageA));
				t.Add(typeof(ValidatorPage));
				t.Wizard.InitializeElements();
				ValidatorPage validator = (ValidatorPage)t.Page(1);
				TreeNode node = t.Tree.Nodes[1];

				validator.CanBeAccessed = false;
				// A state change from any page makes the wizard ask the validator again. Refused
				// access disables the element, greys its node and turns Next off, because no
				// enabled page follows it.
				t.Page(0).RaiseStateChanged();
				Assert.Equal(GlobalEnums.ActiveElementEnum.Disable, t.Wizard.ElementPropertyCollection[1].ActiveElement);
				Assert.False(((Syncfusion.Windows.Forms.Tools.TreeNodeAdv)node).Enabled);
				Assert.False(t.Wizard.FrameControls.NextButtonContainer.Enabled);

				validator.CanBeAccessed = true;
				t.Page(0).RaiseStateChanged();
				Assert.True(((Syncfusion.Windows.Forms.Tools.TreeNodeAdv)node).Enabled);
				Assert.True(t.Wizard.FrameControls.NextButtonContainer.Enabled);
			}
		}

		[Fact]
		public void PreviewModeShowsPagesReadOnlyAndStoresNothing()
		{
			string sFolder = Path.Combine(Path.GetTempPath(), "wiztest-" + Guid.NewGuid().ToString("N"));
			using (TestWizard t = new TestWizard(true))
			{
				bool bCloseClicked = false;
				t.Add(typeof(PageA));
				t.StoreIn(sFolder);
				t.Wizard.CloseClicked += delegate { bCloseClicked = true; };
				t.Wizard.InitializeElements();

				Assert.False(t.Host.ContentAreaControl.Enabled);
				t.Host.ContentAreaControl.Enabled = true;
				// Even with the content area enabled again, the text box stays disabled, while the
				// rich text box stays enabled but read-only.
				Assert.False(t.Page(0).Input.Enabled);
				Assert.True(t.Page(0).Notes.Enabled && t.Page(0).Notes.ReadOnly);
				WizardCommandButtonsFrame buttons = t.Wizard.FrameControls;
				Assert.True(buttons.CloseButtonContainer.Visible);
				Assert.False(buttons.CancelButtonContainer.Visible || buttons.FinishLaterButtonContainer.Visible);
				Assert.False(buttons.FinishButtonContainer.Enabled);

				// CanClose raises CloseClicked and writes no status, so the store folder is never
				// created.
				Assert.True(t.Wizard.CanClose());
				Assert.True(bCloseClicked);
				Assert.False(Directory.Exists(sFolder));
			}
		}

		[Fact]
		public void CustomTokensAreReplacedInLinksTitlesAndDescriptions()
		{
			using (TestWizard t = new TestWizard())
			{
				t.Wizard.SetCustomTokenReplacer(new UserFormatter());
				// {User} is replaced in the link, the title and the description, while the unknown
				// token stays as written.
				t.Add(typeof(PageA), "Title {User}", "Description {User} {Unknown}").LinkText = "Link {User}";
				t.Add(typeof(TitledPage));
				t.Wizard.InitializeElements();
				Assert.Equal("Link Ada", t.Tree.Nodes[0].Text);
				Assert.Equal("Title Ada", t.Wizard.ContentDescription.ContentTitle);
				Assert.Equal("Description Ada {Unknown}", t.Wizard.ContentDescription.ContentDescription);

				t.Wizard.ForceElementActivation(1);
				// A page's own title keeps its token, but the page's own description has the token
				// replaced.
				Assert.Equal("Own {User} title", t.Wizard.ContentDescription.ContentTitle);
				Assert.Equal("Own Ada description", t.Wizard.ContentDescription.ContentDescription);
			}
		}

		[Fact]
		public void HeaderShowsTheApplicationTitleOrThePagesOwnAndTheLayoutImage()
		{
			using (TestWizard t = new TestWizard())
			{
				Bitmap image = new Bitmap(4, 4);
				t.Wizard.ApplicationTitle = "Application";
				t.Wizard.ImageforLayoutImage = image;
				t.Add(typeof(PageA));
				// Page B's header shows its own application title while that page is active, and
				// going back restores the wizard's title.
				t.Add(typeof(PageB)).SetPerElementApplicationTitle("Page B application");
				t.Wizard.InitializeElements();
				Assert.Equal("Application", t.Wizard.ApplicationHeader.ApplicationTitle);
				Assert.Same(t.Wizard.ApplicationHeader, t.Host.HeaderAreaControl);
				// The layout image is passed on as the same Bitmap instance.
				Assert.Same(image, ((Sage.Windows.Forms.CommonLayoutControls.LayoutImageControl)t.Host.ImageAreaControl).LayoutImage);

				t.Click(t.Wizard.FrameControls.NextButtonContainer);
				Assert.Equal("Page B application", t.Wizard.ApplicationHeader.ApplicationTitle);
				t.Click(t.Wizard.FrameControls.BackButtonContainer);
				Assert.Equal("Application", t.Wizard.ApplicationHeader.ApplicationTitle);
			}
		}
	}
}
