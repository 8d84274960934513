/*
 * Tests for three small helper types: the button-colouring helper, the link collection used both
 * as a non-generic IList and through its typed members, and the two change events of a link. Each
 * test builds its objects directly, with no wizard or form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Sage.Windows.Forms.Controls.WizardComponent;
using Xunit;

namespace WizardComponent.Tests
{
	public class HelperTests
	{
		[Fact]
		public void ButtonBackgroundWrapsColourPartsAsBytesAndGreysDisabledButtons()
		{
			Button button = new Button();
			// Each colour part is reduced to a byte: 256 wraps to 0, -1 to 255 and 300 to 44 (300
			// minus 256), so the expected colour is (0, 255, 44).
			GlobalUIHelpers.SetButtonBackground(button, 256, -1, 300);
			Assert.Equal(Color.FromArgb(0, 255, 44).ToArgb(), button.BackColor.ToArgb());

			button.Enabled = false;
			// Once the button is disabled, the parts passed in are ignored and a fixed grey is
			// expected instead.
			GlobalUIHelpers.SetButtonBackground(button, 10, 20, 30);
			Assert.Equal(Color.FromArgb(223, 219, 217).ToArgb(), button.BackColor.ToArgb());

			Label label = new Label();
			Color before = label.BackColor;
			// A control that is not a Button is left with the colour it had.
			GlobalUIHelpers.SetButtonBackground(label, 10, 20, 30);
			Assert.Equal(before, label.BackColor);
		}

		[Fact]
		public void LinkCollectionSharesStorageBetweenIListAndTypedMembers()
		{
			NavigationLinkCollection links = new NavigationLinkCollection();
			IList list = links;
			NavigationLink first = new NavigationLink();
			NavigationLink second = new NavigationLink();

			list.Add(first);
			links.Insert(0, second);
			Assert.Same(first, links[1]);
			Assert.Equal(0, list.IndexOf(second));
			Assert.Equal(2, ((ICollection)links).Count);
			list.Remove(second);
			Assert.False(links.Contains(second));
			// The collection refuses a set through the IList indexer, and adding an object that is
			// not a link fails on the cast.
			Assert.Throws<NotSupportedException>(() => list[0] = second);
			Assert.Throws<InvalidCastException>(() => list.Add("not a link"));
			Assert.Throws<ArgumentOutOfRangeException>(() => links[5]);

			foreach (NavigationLink link in links)
				Assert.Same(first, link);
			NavigationLink[] copy = new NavigationLink[1];
			links.CopyTo(copy, 0);
			Assert.Same(first, copy[0]);
		}

		[Fact]
		public void LinkRaisesStatusChangedOnEverySetAndTextChangedOnlyOnAChange()
		{
			NavigationLink link = new NavigationLink();
			int nStatus = 0, nText = 0;
			link.LinkStatusChanged += delegate { nStatus++; };
			link.LinkTextChanged += delegate(object sender) { Assert.Equal("Text", ((NavigationLink)sender).LinkText); nText++; };

			link.LinkEnabled = true;
			link.LinkEnabled = true;
			link.LinkText = "Text";
			link.LinkText = "Text";
			// LinkStatusChanged fires on both sets of the same value, giving 2, while
			// LinkTextChanged fires only when the text differs, giving 1; the text handler already
			// sees the new text on the sender.
			Assert.Equal(2, nStatus);
			Assert.Equal(1, nText);
		}
	}
}
