/*
 * Keeps a feed's items in a non-generic CollectionBase list that boxes each RssItem. It exposes a
 * typed read-only indexer, Add, and a Remove that checks the index first. feedItem is a separate
 * plain holder for one feed's name, link, delays, random flag, prefix and description flag, all
 * set at once by its constructor.
 */
using System;
using System.Collections.Generic;

namespace RSSFeed
{
  [Serializable]
  public class RssItems : System.Collections.CollectionBase
  {
    public RssItem this[int item]
    {
      // Unboxes a copy of the stored struct, and an index out of range throws from the underlying
      // list.
      get { return this.getItem(item); }
    }

    public void Add(RssItem rssItem)
    {
      this.List.Add(rssItem);
    }

    /// <summary>
    /// Returns false instead of throwing for a negative index or one at or past Count, e.g. index 3
    /// with 3 items.
    /// </summary>
    public bool Remove(int index)
    {
      // Check to see if there is an item at the supplied index.
      if (index > Count - 1 || index < 0)
      {
        // If no item exists return false.
        return false;
      }
      else
      {
        // Remove the item at the specified index of the collection.
        List.RemoveAt(index);
        return true;
      }
    }

    private RssItem getItem(int Index)
    {
      return (RssItem)this.List[Index];
    }
  }

  public class feedItem
  {
    private string _name;
    private string _link;
    private int _feedDelay;
    private int _textDelay;
    private bool _random;
    private bool _useDescription;
    private int _id;
    private string _prefix;

    public int Id
    {
      get { return _id; }
      set { _id = value; }
    }

    public string Prefix
    {
      get { return _prefix; }
      set { _prefix = value; }
    }

    public int FeedDelay
    {
      get { return _feedDelay; }
      set { _feedDelay = value; }
    }
    public int TextDelay
    {
      get { return _textDelay; }
      set { _textDelay = value; }
    }
    public bool Random
    {
      get { return _random; }
      set { _random = value; }
    }
    public string Link
    {
      get { return _link; }
      set { _link = value; }
    }
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
    public bool UseDescription
    {
      get { return _useDescription; }
      set { _useDescription = value; }
    }
    /// <summary>
    /// Here fdelay and tdelay become FeedDelay and TextDelay, and prefix comes before
    /// useDescription.
    /// </summary>
    public feedItem(int id,string name, string link, int fdelay, int tdelay, bool random,string prefix, bool useDescription)
    {
      _id = id;
      _name = name;
      _link = link;
      _feedDelay = fdelay;
      _textDelay = tdelay;
      _random = random;
      _prefix = prefix;
      _useDescription = useDescription;
    }
  }
}
