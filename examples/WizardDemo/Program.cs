/*
 * Hosts the wizard in a form. DemoForm places a FrameLayoutControl, hands it to
 * WizardConfigurationComponent as host, attaches handlers and then calls InitializeElements.
 * Through those handlers the wizard gets the configuration file, wizard id and working set, and
 * the folder for storing its status. Closing is coordinated through _bClosing, so the wizard is
 * asked once whether the form may close, whether the close starts from the wizard or from the
 * close box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Sage.Formatting;
using Sage.Windows.Forms.CommonLayoutControls;
using Sage.Windows.Forms.Controls.WizardComponent;

namespace WizardDemo
{
	/// <summary>
	/// Knows one custom token, {UserName}.
	/// </summary>
	public class UserNameFormatter : IStringFormatter
	{
		public string GetTokenValue(string sToken)
		{
			// Any other token gets null, and StringFormatHelper then leaves that token in the text
			// as written.
			return (sToken == "UserName") ? Environment.UserName : null;
		}
	}

	/// <summary>
	/// A client form: a FrameLayoutControl filled by a WizardConfigurationComponent read from WizardDemo.xml.
	/// </summary>
	public class DemoForm : Form
	{
		private FrameLayoutControl layout = new FrameLayoutControl();
		private WizardConfigurationComponent wizard = new WizardConfigurationComponent();
		private DemoWorkingSet workingSet = new DemoWorkingSet();
		private string _sStatusFolder;
		/// <summary>
		/// Set before the form closes itself, so OnFormClosing does not ask the wizard a second
		/// time.
		/// </summary>
		private bool _bClosing = false;

		public DemoForm(string sStatusFolder)
		{
			_sStatusFolder = sStatusFolder;
			Text = "Wizard Demo";
			// The client area takes the layout's own size before the layout is docked to fill it.
			ClientSize = layout.Size;
			layout.Dock = DockStyle.Fill;
			Controls.Add(layout);

			wizard.WizardHost = layout;
			wizard.ApplicationTitle = "Wizard Demo";
			wizard.SetCustomTokenReplacer(new UserNameFormatter());
			wizard.InitializationInformationRequested += OnInitializationInformationRequested;
			wizard.InformationRequestedForStoringStatus += OnInformationRequestedForStoringStatus;
			wizard.CloseParent += OnCloseParent;
			wizard.ElementActivated += delegate(int nIndex) { Console.WriteLine("ElementActivated " + nIndex); };
			wizard.OnDeactivationFailed += delegate(int nIndex) { Console.WriteLine("OnDeactivationFailed " + nIndex); };
			wizard.HelpClicked += delegate { Console.WriteLine("HelpClicked"); };
			wizard.FinishClicked += delegate { Console.WriteLine("FinishClicked"); };
			wizard.FinishLaterClicked += delegate { Console.WriteLine("FinishLaterClicked"); };
			wizard.CancelClicked += delegate { Console.WriteLine("CancelClicked"); };
			wizard.CloseClicked += delegate { Console.WriteLine("CloseClicked"); };
			// Called after every handler is attached, so events raised during initialization reach
			// them.
			wizard.InitializeElements();
		}

		private void OnInitializationInformationRequested(object sender, WizardInitializationEventArgs e)
		{
			// The configuration file is read from the application folder, whatever the working
			// directory is.
			e.WizardConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WizardDemo.xml");
			e.WizardId = "Demo";
			e.WorkingSetReference = workingSet;
			e.ShowApplicationHeader = e.ShowNavigationArea = e.ShowImageArea = e.ShowDescriptionArea = e.ShowButtonArea = e.ShowStatusArea = true;
		}

		private void OnInformationRequestedForStoringStatus(object sender, InfoForStoringWizardStatusEventArgs e)
		{
			// Creates the status folder if it is absent; an existing folder is left as it is.
			Directory.CreateDirectory(_sStatusFolder);
			e.WizardStatusStoragePath = _sStatusFolder;
			e.WizardId = "Demo";
		}

		private void OnCloseParent(object sender, EventArgs e)
		{
			Console.WriteLine("CloseParent");
			// The event arguments must be CancelEventArgs, or the cast throws. A cancelled request
			// or a close already under way leaves the form open.
			if (((CancelEventArgs)e).Cancel == false && _bClosing == false)
			{
				_bClosing = true;
				Close();
			}
		}

		/// <summary>
		/// The close box asks the wizard first; when the wizard itself closes the form, it has been asked already.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (_bClosing == false)
			{
				_bClosing = true;
				// If the wizard refuses, e.Cancel becomes true and _bClosing goes back to false,
				// so the next click on the close box asks the wizard again.
				e.Cancel = !wizard.CanClose();
				_bClosing = !e.Cancel;
			}
			base.OnFormClosing(e);
		}

		[STAThread]
		public static void Main(string[] args)
		{
			// A first command-line argument replaces the default status folder under the user's
			// application data.
			string sStatusFolder = (args.Length > 0) ? args[0] : Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			Application.Run(new DemoForm(sStatusFolder));
		}
	}
}
