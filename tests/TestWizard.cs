using System;
using System.Windows.Forms;
using Sage.Windows.Forms.CommonLayoutControls;
using Sage.Windows.Forms.Controls.WizardComponent;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WizardComponent.Tests
{
	/// <summary>
	/// A shown form holding a FrameLayoutControl that hosts a WizardConfigurationComponent, as a
	/// client joins them.
	/// </summary>
	public sealed class TestWizard : IDisposable
	{
		public Form Form = new Form();
		public FrameLayoutControl Host = new FrameLayoutControl();
		public WizardConfigurationComponent Wizard = new WizardConfigurationComponent();

		public TestWizard(bool bPreview = false, bool bShowButtons = true)
		{
			TestPage.Log.Clear();
			ValidatorPage.AllowedToExist = true;
			Host.ShowFrameControlArea = bShowButtons;
			Host.Dock = DockStyle.Fill;
			Form.ClientSize = Host.Size;
			Form.Controls.Add(Host);
			Form.Show();
			Wizard.PreviewMode = bPreview;
			Wizard.WizardHost = Host;
		}

		/// <summary>
		/// The tree of the navigation bar.
		/// </summary>
		public TreeView Tree
		{
			get { return Find<TreeView>(Wizard.NavigationBar); }
		}

		public static T Find<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				T found = (c as T) ?? Find<T>(c);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Has the wizard keep its status in the folder, under the id "Test".
		/// </summary>
		public void StoreIn(string sFolder)
		{
			Wizard.InformationRequestedForStoringStatus += delegate(object sender, InfoForStoringWizardStatusEventArgs e)
			{
				e.WizardStatusStoragePath = sFolder;
				e.WizardId = "Test";
			};
		}

		/// <summary>
		/// Adds an element made by class name from this test assembly.
		/// </summary>
		public WizardElementProperties Add(Type pageType, string sTitle = "", string sDescription = "")
		{
			WizardElementProperties props = new WizardElementProperties();
			props.ElementFullClassName = pageType.FullName;
			props.AssemblyName = "WizardComponent.Tests.dll";
			props.LinkText = pageType.Name + " link";
			props.ElementTitle = sTitle;
			props.ElementDescription = sDescription;
			Wizard.ElementPropertyCollection.Add(props);
			return props;
		}

		public TestPage Page(int nIndex)
		{
			return (TestPage)Wizard.ElementPropertyCollection[nIndex].ElementReference;
		}

		public void Click(Control button)
		{
			((Button)button).PerformClick();
			Application.DoEvents();
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
