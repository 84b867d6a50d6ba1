/*
 * Tests RssReader, RssHtmlMaker and RssItems against feed.xml beside the test assembly. The
 * assembly attribute turns off parallel test runs, so AddInTests, which share one registry key and
 * this feed file, never overlap.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RSSFeed.Tests
{
	public class RssTests
	{
		/// <summary>
		/// BaseDirectory keeps the path independent of the working directory.
		/// </summary>
		public static readonly string FeedPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feed.xml");

		[Fact]
		public void GetFeedReadsChannelAndItemsInOrder()
		{
			RssFeed feed = RssReader.GetFeed(FeedPath);

			Assert.True(string.IsNullOrEmpty(feed.ErrorMessage));
			Assert.Equal("Test feed", feed.Title);
			Assert.Equal("http://feed.test/", feed.Link);
			Assert.Equal("web@feed.test", feed.Webmaster);
			Assert.Equal("1", feed.Skiphours);
			// A channel element that is absent reads as "", not null.
			Assert.Equal("", feed.Language);
			Assert.Equal(3, feed.Items.Count);
			Assert.Equal(new[] { "Title 1", "Title 2", "Title 3" }, new[] { feed.Items[0].Title, feed.Items[1].Title, feed.Items[2].Title });
			Assert.Equal("Text 2", feed.Items[1].Description);
			Assert.Equal("a2@feed.test", feed.Items[1].Author);
			Assert.Equal("g1", feed.Items[0].Guid);
			// An item without a guid also gets "".
			Assert.Equal("", feed.Items[2].Guid);
		}

		[Fact]
		public void GetFeedSetsErrorMessageForMissingOrMalformedDocument()
		{
			string malformed = Path.GetTempFileName();
			File.WriteAllText(malformed, "<rss><channel><title>x</channel></rss>");

			// A missing file and a document with an unclosed title must both end in ErrorMessage
			// with no items.
			foreach (string url in new[] { Path.Combine(Path.GetTempPath(), "no-such-feed.xml"), malformed })
			{
				RssFeed feed = RssReader.GetFeed(url);
				Assert.False(string.IsNullOrEmpty(feed.ErrorMessage));
				Assert.Empty(feed.Items);
			}
			File.Delete(malformed);
		}

		[Fact]
		public void HtmlMakerFillsTemplateAndItems()
		{
			RssHtmlMaker maker = new RssHtmlMaker();
			RssFeed feed = RssReader.GetFeed(FeedPath);

			maker.MaxItems = 2;
			// MaxItems 2 keeps only the first two items. Each item yields the third argument
			// filled in, then the fourth, and together they replace %Items%.
			Assert.Equal("Test feed|web@feed.test|<Title 1>http://feed.test/1;<Title 2>http://feed.test/2;",
				maker.GetHtmlContents(feed, "%Title%|%Webmaster%|%Items%", "<%Title%>", "%Link%;"));

			// MaxItems 0 places no limit, so all three descriptions appear.
			maker.MaxItems = 0;
			Assert.Equal("Text 1Text 2Text 3", maker.GetHtmlContents(feed, "%Items%", "", "%Description%"));
		}

		[Fact]
		public void RemoveTakesOnlyAnIndexInRange()
		{
			RssItems items = new RssItems();
			items.Add(new RssItem { Title = "a" });
			items.Add(new RssItem { Title = "b" });

			// An index equal to Count and a negative index are both rejected, and the list is left
			// unchanged.
			Assert.False(items.Remove(2));
			Assert.False(items.Remove(-1));
			Assert.Equal(2, items.Count);
			Assert.True(items.Remove(0));
			Assert.Equal("b", ((RssItem)Assert.Single(items)).Title);
		}
	}
}
