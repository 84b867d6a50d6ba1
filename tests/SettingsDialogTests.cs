/*
 * Builds SettingsDialog directly in list mode, with a user feed and a list of two feedItems. Each
 * test shows the dialog without a modal loop and clicks its accept button to check which feed is
 * chosen and whether the dialog closes.
 */
using System.Collections;
using Xunit;

namespace RSSFeed.Tests
{
	public class SettingsDialogTests
	{
		readonly feedItem userFeed = new feedItem(0, "", "http://user.test/", 10, 10, false, "", false);
		readonly ArrayList feedLists = new ArrayList
		{
			new feedItem(1, "One", "http://one.test/", 5, 20, false, "First:", false),
			new feedItem(2, "Two", "http://two.test/", 15, 30, true, "Second:", false),
		};

		[Fact]
		public void ListModeSaveNeedsASelectedFeed()
		{
			// Id 9 matches no list entry, so nothing is selected, and accept leaves DialogResult
			// at None, which keeps the dialog open.
			using (SettingsDialog dialog = new SettingsDialog(false, userFeed, new feedItem(9, "", "", 10, 10, false, "", false), feedLists))
			{
				dialog.Show();
				dialog.AcceptButton.PerformClick();
				Assert.Equal(System.Windows.Forms.DialogResult.None, dialog.DialogResult);
			}
		}

		[Fact]
		public void StoredFeedIsSelectedAndAnotherCanBeSaved()
		{
			// Passing the first list entry selects index 0 and fills the info label with its link,
			// prefix and both delays with their units.
			using (SettingsDialog dialog = new SettingsDialog(false, userFeed, (feedItem)feedLists[0], feedLists))
			{
				dialog.Show();
				var list = (System.Windows.Forms.ComboBox)dialog.Controls.Find("cbFeedList", true)[0];
				string info = dialog.Controls.Find("openFeedInfo", true)[0].Text;

				Assert.Equal(0, list.SelectedIndex);
				Assert.Contains("http://one.test/", info);
				Assert.Contains("First:", info);
				Assert.Contains("Feed Delay: 5 Min", info);
				Assert.Contains("Text Delay: 20 Sec", info);

				list.SelectedIndex = 1;
				dialog.AcceptButton.PerformClick();
				Assert.Equal(System.Windows.Forms.DialogResult.OK, dialog.DialogResult);
				// Same checks reference identity: openFeed is the list's own object, not a copy.
				Assert.Same(feedLists[1], dialog.openFeed);
			}
		}
	}
}
