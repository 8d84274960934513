/*
 * Navigation tests drive a shown wizard as a user would: button clicks through TestWizard.Click,
 * tree clicks by moving the real cursor over a node and invoking the tree's protected OnClick, and
 * F1 through OnHelpRequested. Each test adds pages from the test assembly, calls
 * InitializeElements, and then checks which page is visible, the current index, the order of
 * activations and the state of the command buttons. TestPage.Log records each Deactivate call with
 * its direction, so a test can tell whether a page was asked before the wizard moved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Sage.Windows.Forms.Controls.WizardComponent;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WizardComponent.Tests
{
	public class NavigationTests
	{
		/// <summary>
		/// Calls a protected On... method of a control, as Windows Forms does for the user's input.
		/// </summary>
		private static void Raise(Control control, string sMethod, EventArgs e)
		{
			// Finds the non-public instance method by name and exact argument type, which reaches
			// the protected handler. DoEvents then runs any messages the handler queued before the
			// caller asserts.
			control.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
			Application.DoEvents();
		}

		/// <summary>
		/// Puts the pointer over the node and clicks the tree, as a user does.
		/// </summary>
		private static void ClickNode(TreeView tree, TreeNode node)
		{
			Rectangle bounds = node.Bounds;
			// The point is two pixels in from the node's left edge and halfway down. ClickNode
			// passes no node to OnClick, so the cursor has to be over the node before the click is
			// raised.
			Cursor.Position = tree.PointToScreen(new Point(bounds.Left + 2, bounds.Top + bounds.Height / 2));
			Application.DoEvents();
			Raise(tree, "OnClick", EventArgs.Empty);
		}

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

		[Fact]
		public void NextAndBackPassOverDisabledAndNonDisplayElements()
		{
			using (TestWizard t = new TestWizard())
			{
				List<int> activated = new List<int>();
				t.Add(typeof(PageA));
				t.Add(typeof(HiddenStep));
				// Index 1 is a step with no page and index 2 is disabled, so Next from page 0 is
				// expected to land on index 3.
				t.Add(typeof(PageB)).ActiveElement = GlobalEnums.ActiveElementEnum.Disable;
				t.Add(typeof(PageC));
				t.Wizard.ElementActivated += delegate(int nIndex) { activated.Add(nIndex); };
				t.Wizard.InitializeElements();
				WizardCommandButtonsFrame buttons = t.Wizard.FrameControls;
				Assert.False(buttons.FinishButtonContainer.Enabled);

				t.Click(buttons.NextButtonContainer);
				Assert.Equal(3, t.Wizard.CurrentElementIndex);
				// The hidden step at index 1 is activated on the way but never shown, and the
				// disabled page at index 2 is not activated at all.
				Assert.Equal(new[] { 0, 1, 3 }, activated);
				Assert.Contains("Deactivate PageA Next", TestPage.Log);
				Assert.True(t.Page(3).Visible);
				Assert.False(t.Page(1).Visible || t.Page(2).Visible);
				// Index 3 is the last element, so Next is off and Finish is on.
				Assert.False(buttons.NextButtonContainer.Enabled);
				Assert.True(buttons.FinishButtonContainer.Enabled && buttons.BackButtonContainer.Enabled);

				t.Click(buttons.BackButtonContainer);
				// Back passes over index 2 and the non-display step at index 1 and returns
				// straight to 0. Index 0 is activated again, but the step is not.
				Assert.Equal(0, t.Wizard.CurrentElementIndex);
				Assert.Equal(new[] { 0, 1, 3, 0 }, activated);
				Assert.Contains("Deactivate PageC Previous", TestPage.Log);
				Assert.True(t.Page(0).Visible);
			}
		}

		[Fact]
		public void APageThatRefusesOrAClientThatCancelsKeepsTheWizardWhereItIs()
		{
			using (TestWizard t = new TestWizard())
			{
				int nFailed = -1;
				bool bCancel = true;
				t.Add(typeof(PageA));
				t.Add(typeof(PageB));
				t.Wizard.OnDeactivationFailed += delegate(int nIndex) { nFailed = nIndex; };
				// bCancel is read at each click, so the same handler first cancels Next and later
				// lets it through.
				t.Wizard.NextClicked += delegate(object sender, CancelEventArgs e) { e.Cancel = bCancel; };
				t.Wizard.BackClicked += delegate(object sender, CancelEventArgs e) { e.Cancel = true; };
				t.Wizard.InitializeElements();

				t.Click(t.Wizard.FrameControls.NextButtonContainer);
				Assert.Equal(0, t.Wizard.CurrentElementIndex);
				// A cancelled NextClicked stops the move before the page is asked to deactivate.
				Assert.DoesNotContain("Deactivate PageA Next", TestPage.Log);

				bCancel = false;
				t.Page(0).AllowDeactivate = false;
				t.Click(t.Wizard.FrameControls.NextButtonContainer);
				// The page refuses Deactivate, so OnDeactivationFailed reports index 0 and the
				// wizard stays where it is.
				Assert.Equal(0, nFailed);
				Assert.Equal(0, t.Wizard.CurrentElementIndex);
				Assert.True(t.Page(0).Visible);

				t.Page(0).AllowDeactivate = true;
				t.Click(t.Wizard.FrameControls.NextButtonContainer);
				t.Click(t.Wizard.FrameControls.BackButtonContainer);
				// BackClicked always cancels, so after Next the wizard remains at index 1.
				Assert.Equal(1, t.Wizard.CurrentElementIndex);
			}
		}

		[Fact]
		public void ClickOnANavigationLinkActivatesItsPage()
		{
			using (TestWizard t = new TestWizard())
			{
				t.Add(typeof(PageA));
				WizardElementProperties second = t.Add(typeof(PageB));
				// Both sub-level pages share the parent text "Group", so the tree gets a single
				// "Group" node at index 1 with the two pages as its children.
				second.SubLevelElement = true;
				second.ParentLinkText = "Group";
				WizardElementProperties third = t.Add(typeof(PageC));
				third.SubLevelElement = true;
				third.ParentLinkText = "Group";
				t.Wizard.InitializeElements();
				TreeView tree = t.Tree;

				second.NavigationLinkObject.LinkEnabled = false;
				Assert.False(((TreeNodeAdv)tree.Nodes[1].Nodes[0]).Enabled);
				// Clicking the group node while its first child is disabled activates the next
				// enabled child, page 2.
				ClickNode(tree, tree.Nodes[1]);
				Assert.Equal(2, t.Wizard.CurrentElementIndex);
				Assert.True(t.Page(2).Visible);
				Assert.False(t.Page(0).Visible);

				ClickNode(tree, tree.Nodes[0]);
				Assert.Equal(0, t.Wizard.CurrentElementIndex);
				Assert.True(t.Page(0).Visible);

				second.NavigationLinkObject.LinkEnabled = true;
				second.NavigationLinkObject.LinkText = "Renamed";
				Assert.Equal("Renamed", tree.Nodes[1].Nodes[0].Text);
				// With the first child enabled again, the same group click goes to page 1.
				ClickNode(tree, tree.Nodes[1]);
				Assert.Equal(1, t.Wizard.CurrentElementIndex);
			}
			// A second wizard with the command buttons hidden checks that a tree click still
			// navigates.
			using (TestWizard t = new TestWizard(false, false))
			{
				t.Add(typeof(PageA));
				t.Add(typeof(PageB));
				t.Wizard.InitializeElements();
				ClickNode(t.Tree, t.Tree.Nodes[1]);
				Assert.True(t.Page(1).Visible);
			}
		}

		[Fact]
		public void ForceElementActivationShowsThePageAndUpdatesTheButtons()
		{
			using (TestWizard t = new TestWizard())
			{
				t.Add(typeof(PageA));
				t.Add(typeof(PageB));
				t.Add(typeof(PageC), "Third title");
				t.Wizard.InitializeElements();

				// Jumps to index 2 without passing through Next. The title given to Add is shown,
				// and because this is the last page, Next is off and Finish is on.
				t.Wizard.ForceElementActivation(2);
				Assert.Equal(2, t.Wizard.CurrentElementIndex);
				Assert.True(t.Page(2).Visible);
				Assert.False(t.Page(0).Visible);
				Assert.Equal("Third title", t.Wizard.ContentDescription.ContentTitle);
				Assert.False(t.Wizard.FrameControls.NextButtonContainer.Enabled);
				Assert.True(t.Wizard.FrameControls.FinishButtonContainer.Enabled);
			}
		}

		[Fact]
		public void UpdateCommandButtonsDisplayOverridesTheButtons()
		{
			using (TestWizard t = new TestWizard())
			{
				t.Add(typeof(PageA));
				t.Add(typeof(PageB));
				t.Wizard.UpdateCommandButtonsDisplay += delegate(object sender, WizardButtonDisplayEventArgs e)
				{
					// The handler receives the values the wizard worked out for the first page:
					// Back shown but off, Next on and Finish off. Changes the handler makes are
					// then applied to the buttons.
					Assert.True(e.ShowBack && e.EnableNext && e.ShowFinishLater);
					Assert.False(e.EnableBack || e.EnableFinish);
					e.EnableBack = true;
					e.ShowHelp = false;
				};
				t.Wizard.InitializeElements();
				Assert.True(t.Wizard.FrameControls.BackButtonContainer.Enabled);
				Assert.False(t.Wizard.FrameControls.HelpButtonContainer.Visible);
				Assert.True(t.Wizard.FrameControls.NextButtonContainer.Enabled);
			}
		}

		[Fact]
		public void HelpButtonAndF1RaiseHelpClicked()
		{
			using (TestWizard t = new TestWizard())
			{
				int nHelp = 0;
				t.Add(typeof(PageA));
				t.Wizard.HelpClicked += delegate { nHelp++; };
				t.Wizard.InitializeElements();

				t.Click(t.Wizard.FrameControls.HelpButtonContainer);
				Assert.Equal(1, nHelp);
				// Windows passes F1 up from the focused control to these hosts (Mono does not pass it up).
				HelpEventArgs f1 = new HelpEventArgs(Point.Empty);
				Raise(t.Wizard.ContentHost, "OnHelpRequested", f1);
				Assert.Equal(2, nHelp);
				// Handled is set, so F1 goes no further.
				Assert.True(f1.Handled);
				// The button frame raises HelpClicked on F1 as well.
				Raise(t.Wizard.FrameControls, "OnHelpRequested", new HelpEventArgs(Point.Empty));
				Assert.Equal(3, nHelp);
			}
		}
	}
}
