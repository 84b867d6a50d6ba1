/*
 * Renders an RssFeed as text by plain string substitution. Channel fields replace their %Name%
 * placeholders in a page template. Each item's fields then fill a prefix and a suffix template,
 * and these pieces are joined and inserted at %Items%. The only state kept between calls is the
 * MaxItems cap, so one instance can render many feeds.
 */
using System;

namespace RSSFeed
{
  #region RSS HTML MAKER

  public class RssHtmlMaker
  {
    /// <summary>
    /// Zero means no limit; GetHtmlContents clamps the count to the number of items in the feed.
    /// </summary>
    private int maxItems = 0;
    public int MaxItems
    {
      get { return this.maxItems; }
      set { this.maxItems = value; }
    }
    /// <summary>
    /// A null field passed to String.Replace removes its placeholder, so unset fields leave nothing
    /// behind. Items are inserted last, so placeholder text inside item values is not touched by
    /// the channel replacements.
    /// </summary>
    public string GetHtmlContents(RssFeed Feed, string Template, string ItemPrefix, string ItemSuffix)
    {
      string ReturnTemplate = Template;

      ReturnTemplate = ReturnTemplate.Replace("%Title%", Feed.Title);
      ReturnTemplate = ReturnTemplate.Replace("%Description%", Feed.Description);
      ReturnTemplate = ReturnTemplate.Replace("%Link%", Feed.Link);
      ReturnTemplate = ReturnTemplate.Replace("%Language%", Feed.Language);
      ReturnTemplate = ReturnTemplate.Replace("%Copyright%", Feed.Copyright);
      ReturnTemplate = ReturnTemplate.Replace("%Webmaster%", Feed.Webmaster);
      ReturnTemplate = ReturnTemplate.Replace("%PubDate%", Feed.PubDate);
      ReturnTemplate = ReturnTemplate.Replace("%LastBuildDate%", Feed.LastBuildDate);
      ReturnTemplate = ReturnTemplate.Replace("%Category%", Feed.Category);
      ReturnTemplate = ReturnTemplate.Replace("%Generator%", Feed.Generator);
      ReturnTemplate = ReturnTemplate.Replace("%Ttl%", Feed.Ttl);
      ReturnTemplate = ReturnTemplate.Replace("%Rating%", Feed.Rating);
      ReturnTemplate = ReturnTemplate.Replace("%Skiphours%", Feed.Skiphours);
      ReturnTemplate = ReturnTemplate.Replace("%Skipdays%", Feed.Skipdays);
      ReturnTemplate = ReturnTemplate.Replace("%ManagingEditor%", Feed.ManagingEditor);

      string ItemContents = "";
      string Curprefix = ""; //current item Prefix or Suffix
      int itemCount = maxItems;
      // For example, with 12 items, a MaxItems of 0 renders 12, 5 renders 5 and 20 renders 12. A
      // negative cap is not clamped, so the loop runs zero times. Feed.Items must be non-null
      // here.
      if ( itemCount == 0 || itemCount > Feed.Items.Count) itemCount = Feed.Items.Count;
      for (int i = 0; i < itemCount; i++)
      {
        // The prefix and suffix get the same item substitutions, so an item can be wrapped, e.g.
        // prefix <a href="%Link%">%Title% and suffix </a>.
        Curprefix = ItemPrefix;

        Curprefix = Curprefix.Replace("%Title%", Feed.Items[i].Title);
        Curprefix = Curprefix.Replace("%Description%", Feed.Items[i].Description);
        Curprefix = Curprefix.Replace("%Link%", Feed.Items[i].Link);
        Curprefix = Curprefix.Replace("%Author%", Feed.Items[i].Author);
        Curprefix = Curprefix.Replace("%Comments%", Feed.Items[i].Comments);
        Curprefix = Curprefix.Replace("%Pubdate%", Feed.Items[i].Pubdate);
        Curprefix = Curprefix.Replace("%Guid%", Feed.Items[i].Guid);

        ItemContents += Curprefix;

        Curprefix = ItemSuffix;

        Curprefix = Curprefix.Replace("%Title%", Feed.Items[i].Title);
        Curprefix = Curprefix.Replace("%Description%", Feed.Items[i].Description);
        Curprefix = Curprefix.Replace("%Link%", Feed.Items[i].Link);
        Curprefix = Curprefix.Replace("%Author%", Feed.Items[i].Author);
        Curprefix = Curprefix.Replace("%Comments%", Feed.Items[i].Comments);
        Curprefix = Curprefix.Replace("%Pubdate%", Feed.Items[i].Pubdate);
        Curprefix = Curprefix.Replace("%Guid%", Feed.Items[i].Guid);

        ItemContents += Curprefix;
      }

      // If the template has no %Items% placeholder, the rendered items are dropped.
      ReturnTemplate = ReturnTemplate.Replace("%Items%", ItemContents);

      return ReturnTemplate;
    }
  }
  #endregion
}
