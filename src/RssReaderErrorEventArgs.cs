/*
 * Carries the text of an RSS reader error to event handlers.
 */
using System;

namespace RSSFeed
{
	public class RssReaderErrorEventArgs : EventArgs
	{
		private string message;
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
	}
}
