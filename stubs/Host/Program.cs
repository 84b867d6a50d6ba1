// Stand-in host (the Messenger client is not rebuilt): turns the RSSFeed add-in on, prints each
// personal status message that it sets, and raises the client's events from standard input.
using System;
using Microsoft.Messenger;

namespace Host
{
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			MessengerClient client = new MessengerClient();
			client.AddInProperties.PersonalStatusMessageChanged += delegate
			{
				Console.WriteLine("Status: " + client.AddInProperties.PersonalStatusMessage);
			};

			new RSSFeed.AddIn().Initialize(client);

			string line;
			while((line = Console.ReadLine()) != null && line.Trim() != "quit")
			{
				if(line.Trim() == "options")
					client.RaiseShowOptionsDialog();
			}
			client.RaiseShutdown();
		}
	}
}
