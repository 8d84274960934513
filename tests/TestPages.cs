/*
 * Pages for the wizard tests, which the wizard creates from their full class names. TestPage
 * implements the element interfaces with answers a test sets on the instance, and adds a line to
 * the shared static Log for each call so tests can check order and direction. TestWizard clears
 * the Log and resets ValidatorPage.AllowedToExist when it is built. The subclasses differ only in
 * name or by one interface: a step without a page, a page with its own title and description, and
 * a page that can refuse to exist or to be entered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sage.Windows.Forms.Controls.WizardComponent;

namespace WizardComponent.Tests
{
	/// <summary>
	/// A wizard page of the test assembly: what it answers is set on the instance, and every call
	/// the wizard makes is written to Log.
	/// </summary>
	public class TestPage : UserControl, IElement, IElementEvents
	{
		/// <summary>
		/// Static, so it is shared by every page of every wizard.
		/// </summary>
		public static List<string> Log = new List<string>();
		public bool AllowDeactivate = true, AllowFinalDeactivate = true, AllowActivate = true;
		public TextBox Input = new TextBox();
		public RichTextBox Notes = new RichTextBox();

		/// <summary>
		/// Keeps the working-set object the wizard passes in, so tests can compare it with the one
		/// they supplied.
		/// </summary>
		public TestPage(object workingSet)
		{
			WorkingSet = workingSet;
			Description = "";
			Controls.Add(Input);
			Controls.Add(Notes);
		}

		public object WorkingSet { get; private set; }
		public string Description { get; set; }
		public virtual bool IsDisplayElement { get { return true; } }
		public bool WasActivatedOnce { get; set; }
		public bool IsDirty { get; set; }
		public event ElementStatusChange ElementStateChanged;

		public void RaiseStateChanged()
		{
			// Raises the event with this page as the sender, which makes the wizard check its
			// elements again.
			ElementStateChanged(this);
		}

		public void OneTimeInitialization() { Log.Add("Init " + GetType().Name); }
		public bool OneTimePreActivate() { return true; }
		public bool Activate() { Log.Add("Activate " + GetType().Name); return AllowActivate; }
		public bool Deactivate(ElementDeactivationDirection eDirection) { Log.Add("Deactivate " + GetType().Name + " " + eDirection); return AllowDeactivate; }
		public bool FinalDeactivate() { Log.Add("Final " + GetType().Name); return AllowFinalDeactivate; }
	}

	public class PageA : TestPage { public PageA(object workingSet) : base(workingSet) {} }
	public class PageB : TestPage { public PageB(object workingSet) : base(workingSet) {} }
	public class PageC : TestPage { public PageC(object workingSet) : base(workingSet) {} }

	/// <summary>
	/// A step that does its work without a page.
	/// </summary>
	public class HiddenStep : TestPage
	{
		public HiddenStep(object workingSet) : base(workingSet) {}
		public override bool IsDisplayElement { get { return false; } }
	}

	/// <summary>
	/// A page with its own title and description.
	/// </summary>
	public class TitledPage : TestPage, IElementTitle
	{
		public TitledPage(object workingSet) : base(workingSet) { Description = "Own {User} description"; }
		/// <summary>
		/// The token stays in the text because the tests expect the page's own title to be shown
		/// unreplaced.
		/// </summary>
		public string Title { get { return "Own {User} title"; } }
	}

	public class ValidatorPage : TestPage, IElementValidator
	{
		/// <summary>
		/// Static because tests set it before the wizard creates the page. TestWizard's constructor
		/// resets it to true.
		/// </summary>
		public static bool AllowedToExist = true;
		public bool CanBeAccessed = true;
		public ValidatorPage(object workingSet) : base(workingSet) {}
		public bool ElementAllowedToExist() { return AllowedToExist; }
		public bool ElementCanBeAccessed() { return CanBeAccessed; }
	}
}
