namespace RSSFeed
{
  /// <summary>
  /// The signature of a method chosen to handle error events that occur while reading an xml file.
  /// </summary>
  public delegate void RssReaderErrorEventHandler(object sender, RssReaderErrorEventArgs e);

}
