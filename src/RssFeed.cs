/*
 * Serializable value types that carry one RSS channel's text fields, its item collection and an
 * error message, plus one item's fields; RssHtmlMaker copies these strings into template
 * placeholders.
 */
using System;
using System.Xml.Serialization;

namespace RSSFeed
{
  #region Structure and Class Definitions ...

  [Serializable]
  public struct RssFeed
  {
    
    // string values
    public string Title;
    public string Description;
    public string Link;
    public string Language;
    public string Copyright;
    public string Webmaster;
    public string PubDate;
    public string LastBuildDate;
    public string Category;
    public string Generator;
    public string Ttl;
    public string Rating;
    public string Skiphours;
    public string Skipdays;
    public string ManagingEditor;

    // collection of RssItems
    public RssItems Items;

    // error message goes here...
    public string ErrorMessage;  
  }

  [Serializable]
  public struct RssItem
  {
    public string Title;
    public string Description;
    public string Link;
    public string Author;
    public string Comments;
    /// <summary>
    /// Spelled Pubdate, unlike the channel's PubDate, and RssHtmlMaker matches it with the
    /// %Pubdate% placeholder.
    /// </summary>
    public string Pubdate;
    public string Guid;
  }
  #endregion

}
