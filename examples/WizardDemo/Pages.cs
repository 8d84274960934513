/*
 * Defines the demo wizard's pages, which all share one DemoWorkingSet that the form hands over at
 * construction. Pages copy their input into that working set when the wizard leaves them
 * (Deactivate), and SummaryPage reads it back each time it is shown (Activate). Options ties the
 * two optional parts together: it records the Add notes tick and raises ElementStateChanged, and
 * NotesPage reports itself accessible only while that tick is set. NamePage is the only page that
 * can refuse a move, and only a move to Next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Windows.Forms.Controls.WizardComponent;

namespace WizardDemo
{
	/// <summary>
	/// What the user enters, handed to every page.
	/// </summary>
	public class DemoWorkingSet : WorkingSet
	{
		public string Name = "";
		public string Address = "";
		public bool AddNotes;
		public string Notes = "";
	}

	/// <summary>
	/// A page with a caption and one input control; it lets the wizard go on unless a subclass says otherwise.
	/// </summary>
	public class DemoPage : UserControl, IElement
	{
		protected DemoWorkingSet WorkingSet;
		protected Label Caption = new Label();
		protected Control Input;

		public DemoPage(DemoWorkingSet workingSet, string sCaption, Control input)
		{
			WorkingSet = workingSet;
			Input = input;
			Caption.Text = sCaption;
			Caption.Dock = DockStyle.Top;
			Caption.Height = 40;
			// Welcome and SummaryPage pass null, so they show only the caption.
			if (input != null)
			{
				input.Dock = DockStyle.Top;
				Controls.Add(input);
			}
			// The caption is added last so it docks first and takes the top edge, leaving the
			// input docked just below it.
			Controls.Add(Caption);
		}

		public string Description { get; set; }
		public bool IsDisplayElement { get { return true; } }
		public bool WasActivatedOnce { get; set; }
		public bool IsDirty { get { return false; } }
		public void OneTimeInitialization() {}
		public bool OneTimePreActivate() { return true; }
		/// <summary>
		/// Only Activate and Deactivate are virtual; the other lifecycle members always accept and
		/// subclasses cannot change them.
		/// </summary>
		public virtual bool Activate() { return true; }
		public virtual bool Deactivate(ElementDeactivationDirection eDirection) { return true; }
		public bool FinalDeactivate() { return true; }
	}

	public class Welcome : DemoPage
	{
		public Welcome(DemoWorkingSet workingSet) : base(workingSet, "Welcome. Use Next, Back or the steps on the left.", null) {}
	}

	public class Options : DemoPage, IElementEvents
	{
		public event ElementStatusChange ElementStateChanged;

		public Options(DemoWorkingSet workingSet) : base(workingSet, "Tick 'Add notes' to enable the Notes page.", new CheckBox())
		{
			Input.Text = "Add notes";
			((CheckBox)Input).CheckedChanged += delegate
			{
				// The working set is updated before the event fires, so a handler that asks
				// NotesPage.ElementCanBeAccessed already sees the new value.
				WorkingSet.AddNotes = ((CheckBox)Input).Checked;
				if (ElementStateChanged != null)
					ElementStateChanged(this);
			};
		}
	}

	public class NamePage : DemoPage
	{
		public NamePage(DemoWorkingSet workingSet) : base(workingSet, "Name:", new TextBox()) {}

		public override bool Deactivate(ElementDeactivationDirection eDirection)
		{
			// The trimmed name is stored even when the move is then refused.
			WorkingSet.Name = Input.Text.Trim();
			// Only Next needs a name: a blank entry such as "   " trims to "" and blocks Next,
			// while Previous and Finish still pass.
			bool bGoOn = eDirection != ElementDeactivationDirection.Next || WorkingSet.Name.Length > 0;
			// A refused move turns the caption red, and the next successful move restores the
			// normal text colour.
			Caption.ForeColor = bGoOn ? SystemColors.ControlText : Color.Red;
			return bGoOn;
		}
	}

	public class AddressPage : DemoPage
	{
		public AddressPage(DemoWorkingSet workingSet) : base(workingSet, "Address:", new TextBox()) {}

		public override bool Deactivate(ElementDeactivationDirection eDirection)
		{
			WorkingSet.Address = Input.Text.Trim();
			return true;
		}
	}

	public class NotesPage : DemoPage, IElementValidator
	{
		public NotesPage(DemoWorkingSet workingSet) : base(workingSet, "Notes:", new TextBox())
		{
			((TextBox)Input).Multiline = true;
			Input.Height = 120;
		}

		public bool ElementAllowedToExist() { return true; }
		/// <summary>
		/// Tracks the Add notes box on the Options page through the shared working set.
		/// </summary>
		public bool ElementCanBeAccessed() { return WorkingSet.AddNotes; }

		public override bool Deactivate(ElementDeactivationDirection eDirection)
		{
			// The notes are kept untrimmed and are stored even when Add notes is off; the summary
			// hides them in that case.
			WorkingSet.Notes = Input.Text;
			return true;
		}
	}

	public class SummaryPage : DemoPage, IElementTitle
	{
		public SummaryPage(DemoWorkingSet workingSet) : base(workingSet, "", null)
		{
			// Tall enough for the three summary lines written in Activate.
			Caption.Height = 120;
		}

		public string Title
		{
			// Reads the name stored when NamePage was last left, so it is "Summary for " followed
			// by nothing until then.
			get { return "Summary for " + WorkingSet.Name; }
		}

		public override bool Activate()
		{
			// Rebuilt on every activation, so changes made after going back appear when the page
			// is shown again.
			Caption.Text = string.Format("Name: {0}\nAddress: {1}\nNotes: {2}", WorkingSet.Name, WorkingSet.Address,
				WorkingSet.AddNotes ? WorkingSet.Notes : "(none)");
			return true;
		}
	}
}
