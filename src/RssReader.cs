/*
 * Reads an RSS document into an RssFeed through one public call, GetFeed. GetFeed loads the whole
 * document, copies the channel's own fields, then adds one RssItem for each item child, keeping
 * document order. Any exception, including a missing channel, is caught and its message stored in
 * ErrorMessage, so callers always get a feed back and must check ErrorMessage. The reader is
 * closed on both paths.
 */
using System;
using System.Xml;

namespace RSSFeed
{
  #region RSS READER

  /// <summary>
  /// Reads an RSS 2.0 document, from an http address or a file path, into an RssFeed.
  /// </summary>
  public class RssReader
  {
    public static RssFeed GetFeed(string Url)
    {
      RssFeed feed = new RssFeed();
      // Set before the try so that a failed load still returns an empty, non-null item collection;
      // the tests assert Empty on it.
      feed.Items = new RssItems();

      XmlTextReader reader = null;
      try
      {
        reader = new XmlTextReader(Url);
        // With no resolver, external DTDs and entities are not fetched while the feed loads.
        reader.XmlResolver = null;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(reader);

        // The indexer returns the root's first child element named channel, whatever the root
        // element is called; the root's name is never checked.
        XmlNode channel = xmlDoc.DocumentElement["channel"];
        if (channel == null)
          throw new XmlException("No channel element in " + Url);

        feed.Title = getText(channel, "title");
        feed.Description = getText(channel, "description");
        feed.Link = getText(channel, "link");
        feed.Language = getText(channel, "language");
        feed.Copyright = getText(channel, "copyright");
        feed.Webmaster = getText(channel, "webMaster");
        feed.PubDate = getText(channel, "pubDate");
        feed.LastBuildDate = getText(channel, "lastBuildDate");
        feed.Category = getText(channel, "category");
        feed.Generator = getText(channel, "generator");
        feed.Ttl = getText(channel, "ttl");
        feed.Rating = getText(channel, "rating");
        feed.Skiphours = getText(channel, "skipHours");
        feed.Skipdays = getText(channel, "skipDays");
        feed.ManagingEditor = getText(channel, "managingEditor");

        // Only direct children named exactly "item" become items; the name comparison is
        // case-sensitive, and siblings such as title are skipped.
        foreach (XmlNode node in channel.ChildNodes)
        {
          if (node.Name == "item")
          {
            RssItem item = new RssItem();
            item.Title = getText(node, "title");
            item.Description = getText(node, "description");
            item.Link = getText(node, "link");
            item.Author = getText(node, "author");
            item.Comments = getText(node, "comments");
            item.Pubdate = getText(node, "pubDate");
            item.Guid = getText(node, "guid");
            feed.Items.Add(item);
          }
        }
      }
      catch (Exception ex)
      {
        // Only the message is kept, and fields assigned before the failure keep their values.
        feed.ErrorMessage = ex.Message;
      }
      finally
      {
        if (reader != null)
          reader.Close();
      }

      return feed;
    }

    // The text of the first child element with this name; empty when there is none.
    private static string getText(XmlNode node, string name)
    {
      XmlElement child = node[name];
      // InnerText joins all descendant text, so a skipHours holding one hour element with 1 yields
      // "1", as the tests expect.
      return child == null ? "" : child.InnerText;
    }
  }
  #endregion
}
