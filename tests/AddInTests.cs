/*
 * Drives AddIn through the stub client the way a host would. The constructor records every status
 * message set on the client and writes a temporary feed list with two entries. Start replaces the
 * registry key with the given settings and calls Initialize. Dispose raises Shutdown to stop the
 * add-in's timers, then deletes the key and the file. Several tests depend on real timer delays,
 * measured in seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Messenger;
using Microsoft.Win32;
using Xunit;

namespace RSSFeed.Tests
{
	public class AddInTests : IDisposable
	{
		const string KeyName = @"Software\Mideno\MSN_RSS_ADD-in";

		readonly MessengerClient client = new MessengerClient();
		readonly List<string> messages = new List<string>();
		readonly string feedListPath = Path.GetTempFileName();

		public AddInTests()
		{
			client.AddInProperties.PersonalStatusMessageChanged += delegate
			{
				// Timer callbacks can set the status from other threads while a test reads the
				// list, hence this lock and the one at the assertion.
				lock (messages) messages.Add(client.AddInProperties.PersonalStatusMessage);
			};
			// The entry with id 7 is the one that openFeedId 7 selects; its prefix "Listed:" shows
			// up as "Listed: Title 1", so a space follows a non-empty prefix.
			File.WriteAllText(feedListPath, "<feedlist><item><title>Other</title><link>none</link>"
				+ "<settings prefix=\"\" feedDelay=\"10\" textDelay=\"10\" id=\"3\" random=\"false\" usedescription=\"false\"/></item>"
				+ "<item><title>Listed</title><link>" + RssTests.FeedPath + "</link>"
				+ "<settings prefix=\"Listed:\" feedDelay=\"10\" textDelay=\"60\" id=\"7\" random=\"false\" usedescription=\"false\"/></item></feedlist>");
		}

		public void Dispose()
		{
			client.RaiseShutdown();
			// With false as the second argument, a missing key raises no exception, so cleanup
			// works even if Start never ran.
			Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
			File.Delete(feedListPath);
		}

		// Stores the given settings, as a user would have them, and turns the add-in on as the host does.
		AddIn Start(params object[] settings)
		{
			Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
			{
				key.SetValue("feedList", feedListPath);
				// Settings are name/value pairs; an odd count would index past the end. An int
				// value is stored as a DWORD and a string as a string value.
				for (int i = 0; i < settings.Length; i += 2)
					key.SetValue((string)settings[i], settings[i + 1]);
			}
			AddIn addIn = new AddIn();
			addIn.Initialize(client);
			return addIn;
		}

		AddIn StartUserFeed(string link, string prefix, int textDelay, bool useDescription)
		{
			// Booleans are stored as the strings "True" and "False" that bool.ToString produces.
			return Start("userDefined", "True", "userFeedLink", link, "userFeedPrefix", prefix, "userFeedTextDelay", textDelay,
				"userFeedFeedDelay", 10, "userFeedRandom", "False", "userUseDescription", useDescription.ToString());
		}

		[Fact]
		public void InitializeShowsFirstItemOfStoredListFeedAndStoresAllSettings()
		{
			// openFeedId 7 chooses the second list entry, not the first.
			AddIn addIn = Start("userDefined", "False", "openFeedId", 7);

			Assert.Equal("RSS Feed", client.AddInProperties.FriendlyName);
			Assert.Equal("Listed", addIn.openFeed.Name);
			Assert.Equal(RssTests.FeedPath, addIn.openFeed.Link);
			Assert.Equal("Listed: Title 1", client.AddInProperties.PersonalStatusMessage);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
			{
				// Every setting must be written back, even those Start did not supply, such as
				// autoReply.
				foreach (string name in new[] { "feedList", "userDefined", "userFeedLink", "userFeedTextDelay", "userFeedFeedDelay",
					"userFeedPrefix", "userFeedRandom", "userUseDescription", "openFeedId", "autoReply" })
					Assert.NotNull(key.GetValue(name));
			}
		}

		[Fact]
		public void ShutdownStopsTheRotation()
		{
			StartUserFeed(RssTests.FeedPath, "News", 1, false);
			client.RaiseShutdown();
			// 2.5 seconds spans two 1-second text delays, so a timer still running would have
			// added "News Title 2".
			Thread.Sleep(2500);

			Assert.Equal(new[] { "News Title 1" }, messages);
		}

		[Fact]
		public void TextTimerRotatesThroughItemsAndWraps()
		{
			StartUserFeed(RssTests.FeedPath, "News", 1, false);
			// Polls in 100 ms steps for up to 10 seconds. The three items come in order, then the
			// fourth message wraps back to the first.
			for (int waited = 0; messages.Count < 4 && waited < 10000; waited += 100)
				Thread.Sleep(100);

			lock (messages)
				Assert.Equal(new[] { "News Title 1", "News Title 2", "News Title 3", "News Title 1" }, messages.Take(4));
		}

		[Fact]
		public void TimedReloadGoesOnAfterAnEmptyFeedAndAFeedWithFewerItems()
		{
			string path = Path.GetTempFileName();
			File.Copy(RssTests.FeedPath, path, true);
			AddIn addIn = StartUserFeed(path, "News", 60, false);

			foreach (string items in new[] { "", "<item><title>Only</title></item>" })
			{
				File.WriteAllText(path, "<rss><channel>" + items + "</channel></rss>");
				// Shortening the feed timer forces a reload within 100 ms, while the 60-second
				// text delay keeps rotation out. The empty feed adds no message, and the one-item
				// feed then shows "News Only".
				addIn.feedTim.Interval = 100;
				Thread.Sleep(1000);
			}
			File.Delete(path);

			Assert.Equal(new[] { "News Title 1", "News Only" }, messages);
		}

		[Fact]
		public void EmptyPrefixAddsNoSpaceAndDescriptionCanBeShown()
		{
			// With an empty prefix the text is "Text 1", not " Text 1"; usedescription true shows
			// each item's description instead of its title.
			StartUserFeed(RssTests.FeedPath, "", 10, true);

			Assert.Equal("Text 1", client.AddInProperties.PersonalStatusMessage);
		}

		[Fact]
		public void SavingOptionsStoresUserFeedAndShowsItsFirstItem()
		{
			// The link does not exist, so a "Title 1" status can only come from the settings saved
			// below.
			StartUserFeed(Path.Combine(Path.GetTempPath(), "no-such-feed.xml"), "Old", 10, false);
			EventHandler save = null;
			// RaiseShowOptionsDialog does not return until the dialog closes, so the input comes
			// from an Application.Idle handler. The handler runs in the dialog's message loop and
			// detaches itself first so it fires only once.
			save = delegate
			{
				Application.Idle -= save;
				Form dialog = Application.OpenForms.OfType<SettingsDialog>().Single();
				dialog.Controls.Find("feedUrl", true)[0].Text = RssTests.FeedPath;
				dialog.Controls.Find("pre", true)[0].Text = "Saved";
				dialog.AcceptButton.PerformClick();
			};
			Application.Idle += save;

			client.RaiseShowOptionsDialog();

			Assert.Equal("Saved Title 1", client.AddInProperties.PersonalStatusMessage);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
			{
				Assert.Equal(RssTests.FeedPath, key.GetValue("userFeedLink"));
				Assert.Equal("Saved", key.GetValue("userFeedPrefix"));
				Assert.Equal("True", key.GetValue("userDefined"));
			}
		}
	}
}
