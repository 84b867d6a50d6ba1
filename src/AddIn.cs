/*
 * Shows items from an RSS feed as the messenger client's personal status message, rotating through
 * them on two timers. Initialize first hooks the shutdown and options events. It then loads
 * settings from the current user's registry, reads an XML list of offered feeds, fetches the feed
 * and starts the timers. The feed timer reloads the feed every FeedDelay minutes through
 * updateFeed, and the text timer calls updateText every TextDelay seconds to show the next item.
 * userDefined picks whether userFeed or openFeed supplies the link, delays, prefix and display
 * choices, and tel holds the next item's position in sequential mode.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;
using Microsoft.Messenger;

namespace RSSFeed
{
	public class AddIn : Microsoft.Messenger.IMessengerAddIn
	{
		/// <summary>
		/// Set in Initialize; every status change is written through its AddInProperties.
		/// </summary>
		public MessengerClient m_client = null;
		public System.Timers.Timer feedTim;
		public System.Timers.Timer textTim;
		public RssFeed feed;
		/// <summary>
		/// Index of the next item shown in sequential mode; reset to 0 after the options change so
		/// a new feed starts at its first item.
		/// </summary>
		public int tel;
		public bool autoReply;
		public bool debug = false;
	
		/// <summary>
		/// userFeed holds the feed typed in by the user, openFeed the one chosen from the list;
		/// userDefined decides which of the two is used.
		/// </summary>
		public feedItem userFeed;
		public feedItem openFeed;
		public Boolean userDefined = true;
		/// <summary>
		/// Location of the XML feed list; a value stored in the registry replaces it.
		/// </summary>
		public string feedList = "http://www.mideno.example/feedlist.asp";
		public System.Collections.ArrayList feedLists;

		public void Initialize(MessengerClient client) 
		{	
			m_client = client;
			
			showDebug("Debug: Initialize" + m_client.AddInProperties.Status);

			m_client.AddInProperties.FriendlyName = "RSS Feed";
			m_client.Shutdown += new EventHandler(m_client_Shutdown);
			m_client.ShowOptionsDialog += new EventHandler(m_client_ShowOptionsDialog);
		
			// Both feeds start with the same defaults, so every setting has a value to write to
			// the registry when nothing is stored yet.
			userFeed = new feedItem( 0,"Default",
				"http://www.mideno.example/feed.asp",
				10,10,true,"",false);

			openFeed = new feedItem( 0,"Default",
				"http://www.mideno.example/feed.asp",
				10,10,true,"",false);

			feedLists = new System.Collections.ArrayList();

			showDebug("Debug: get settings");
			// Settings must load before getFeedLists, because the stored openFeed.Id decides which
			// list item becomes openFeed.
			getRegistrySettings();
			
			showDebug("Debug: get feedlist");
			getFeedLists(feedList,openFeed.Id);

			// The timers must exist before updateFeed, which stops and starts them.
			feedTim = new System.Timers.Timer();
			textTim = new System.Timers.Timer();
			feed = new RssFeed();
			
			feedTim.Elapsed += new System.Timers.ElapsedEventHandler(feedTim_Elapsed);
			textTim.Elapsed += new System.Timers.ElapsedEventHandler(textTim_Elapsed);
			updateFeed();
			// updateFeed leaves the feed timer stopped when a fetch fails; starting it here again
			// means a reload is still tried later.
			startFeedTimer();
		}

		private void m_client_Shutdown(object sender, EventArgs e)
		{
			showDebug("Shutdown");
			stopFeedTimer();
			stopTextTimer();
		}

		private void m_client_ShowOptionsDialog(object sender, System.EventArgs e) 
		{
			showDebug("Debug: showoptiondialog");

			// Stopping the feed timer keeps it from starting a reload while the dialog is open.
			SettingsDialog options = new SettingsDialog(userDefined,userFeed,openFeed,feedLists);

			stopFeedTimer();
			
			if(options.ShowDialog() == DialogResult.OK)
			{
				showDebug("Debug: dialog ok");
				userFeed = options.userFeed;
				openFeed = options.openFeed;
				userDefined = options.userDefinedFeed;

				// On OK the new values are saved and the feed is reloaded from its first item; on
				// cancel only the feed timer restarts, with unchanged settings.
				setRegistrySettings();
				
				tel = 0;
				updateFeed();
			}
			
			startFeedTimer();

		}

		/// <summary>
		/// For each value, a stored entry overrides the field and a missing one is written with the
		/// field's current value, so after the first run the key holds a full set. Booleans written
		/// with SetValue are stored as the strings "True" or "False" and read back by comparing
		/// with "True"; delays and the id are stored as integers and cast back.
		/// </summary>
		private void getRegistrySettings()
		{
			RegistryKey rkAddIn = Registry.CurrentUser.OpenSubKey(@"Software\Mideno\MSN_RSS_ADD-in",true);
			if(rkAddIn == null)
			{
				rkAddIn = Registry.CurrentUser.CreateSubKey(@"Software\Mideno\MSN_RSS_ADD-in");			
			}

			if(rkAddIn.GetValue("feedList") != null)
				feedList = rkAddIn.GetValue("feedList").ToString();
			else
				rkAddIn.SetValue("feedList",feedList);

			if(rkAddIn.GetValue("userDefined") != null)
				userDefined = rkAddIn.GetValue("userDefined").ToString() == "True";
			else
				rkAddIn.SetValue("userDefined",userDefined);

			if(rkAddIn.GetValue("userFeedLink") != null)
				userFeed.Link = rkAddIn.GetValue("userFeedLink").ToString();
			else
				rkAddIn.SetValue("userFeedLink",userFeed.Link);

			if(rkAddIn.GetValue("userFeedTextDelay") != null)
				userFeed.TextDelay = (int)rkAddIn.GetValue("userFeedTextDelay");
			else
				rkAddIn.SetValue("userFeedTextDelay",userFeed.TextDelay);
			
			if(rkAddIn.GetValue("userFeedFeedDelay") != null)
				userFeed.FeedDelay = (int)rkAddIn.GetValue("userFeedFeedDelay");
			else
				rkAddIn.SetValue("userFeedFeedDelay",userFeed.FeedDelay);
			
			if(rkAddIn.GetValue("userFeedPrefix") != null)
				userFeed.Prefix = rkAddIn.GetValue("userFeedPrefix").ToString();
			else
				rkAddIn.SetValue("userFeedPrefix",userFeed.Prefix);
			
			if(rkAddIn.GetValue("userFeedRandom") != null)
				userFeed.Random = rkAddIn.GetValue("userFeedRandom").ToString() == "True";
			else
				rkAddIn.SetValue("userFeedRandom",userFeed.Random);
			
			if(rkAddIn.GetValue("userUseDescription") != null)
				userFeed.UseDescription = rkAddIn.GetValue("userUseDescription").ToString() == "True";
			else
				rkAddIn.SetValue("userUseDescription",userFeed.UseDescription);
			
			if(rkAddIn.GetValue("openFeedId") != null)
				openFeed.Id = (int)rkAddIn.GetValue("openFeedId");
			else
				rkAddIn.SetValue("openFeedId",openFeed.Id);
			
			if(rkAddIn.GetValue("autoReply") != null)
				autoReply = rkAddIn.GetValue("autoReply").ToString() == "True";
			else
				rkAddIn.SetValue("autoReply",false);
			
			rkAddIn.Close();
		}

		/// <summary>
		/// Loads the XML from cFeedlist, finds the document-level element named feedlist and
		/// appends a feedItem for each item child to feedLists. An item whose id equals cId becomes
		/// openFeed, which restores the stored choice; when none match, openFeed keeps its
		/// defaults. With duplicate ids, the last match wins.
		/// </summary>
		public void getFeedLists(string cFeedlist, int cId)
		{
			System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(cFeedlist);
			// With no resolver, no external resources such as DTDs are fetched while loading.
			reader.XmlResolver = null;
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			
			try
			{
				xmlDoc.Load(reader);

				System.Xml.XmlNode feedlist = null;

				// Document level can also hold a declaration or comments, so the root element is
				// found by its name.
				for(int n = 0; n < xmlDoc.ChildNodes.Count;n++)
				{
					if(xmlDoc.ChildNodes[n].Name == "feedlist")
					{
						feedlist = xmlDoc.ChildNodes[n];
					}
				}

				if(feedlist != null)
				{
					for(int x = 0; x < feedlist.ChildNodes.Count;x++)
					{
						
						switch(feedlist.ChildNodes[x].Name)
						{
							case "item":

								string title = "";
								string link = "";
								string prefix = "";
				
								// Defaults for anything an item leaves out.
								int id = 0;
								int feedDelay = 10;
								int textDelay = 10;
						
								bool random = false;
								bool usedescription = false;
						
								for(int t = 0; t < feedlist.ChildNodes[x].ChildNodes.Count;t++)
								{
									switch(feedlist.ChildNodes[x].ChildNodes[t].Name)
									{
										case "title":
											title = feedlist.ChildNodes[x].ChildNodes[t].InnerText;
											break;
										case "link":
											link = feedlist.ChildNodes[x].ChildNodes[t].InnerText;
											break;
										case "settings":
											prefix = feedlist.ChildNodes[x].ChildNodes[t].Attributes["prefix"].Value;
											// If any of the three numeric attributes is missing or
											// not an integer, all three fall back together:
											// feedDelay="5" with textDelay="x" ends as 10, 10 and
											// 0.
											try
											{
												feedDelay = int.Parse(feedlist.ChildNodes[x].ChildNodes[t].Attributes["feedDelay"].Value);
												textDelay = int.Parse(feedlist.ChildNodes[x].ChildNodes[t].Attributes["textDelay"].Value);
												id = int.Parse(feedlist.ChildNodes[x].ChildNodes[t].Attributes["id"].Value);
											}
											catch
											{
												feedDelay = 10;
												textDelay = 10;
												id = 0;
											}

											// Only the exact lowercase text "true" turns these on.
											random = feedlist.ChildNodes[x].ChildNodes[t].Attributes["random"].Value == "true";
											usedescription = feedlist.ChildNodes[x].ChildNodes[t].Attributes["usedescription"].Value == "true";
											break;
									}//end switch
									
								}//end for

								feedItem item = new feedItem(id,title,link,feedDelay,textDelay,random,prefix,usedescription);

								if(id == cId)
									openFeed = item;
								
								feedLists.Add(item);
								break;
						
						
						}//end switch
					}//end for x
					
				}
				else
				{
					// Shown when no feedlist root exists; the catch below shows the same message
					// for load or parse failures, and the finally block closes the reader in every
					// case.
					System.Windows.Forms.MessageBox.Show("Fout in feedlist\r\n","Rss Fout",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					
				}
				
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Fout in feedlist\r\n","Rss Fout",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				
			}
			finally
			{
				reader.Close();
			}
		}

		/// <summary>
		/// Writes the values the options dialog can change, so the next Initialize restores them.
		/// </summary>
		public void setRegistrySettings()
		{
			RegistryKey rkAddIn = Registry.CurrentUser.OpenSubKey(@"Software\Mideno\MSN_RSS_ADD-in",true);
			if(rkAddIn == null)
			{
				rkAddIn = Registry.CurrentUser.CreateSubKey(@"Software\Mideno\MSN_RSS_ADD-in");			
			}

			rkAddIn.SetValue("feedList",feedList);
			rkAddIn.SetValue("userDefined",userDefined);
			rkAddIn.SetValue("userFeedLink",userFeed.Link);
			rkAddIn.SetValue("userFeedTextDelay",userFeed.TextDelay);
			rkAddIn.SetValue("userFeedFeedDelay",userFeed.FeedDelay);
			rkAddIn.SetValue("userFeedPrefix",userFeed.Prefix);
			rkAddIn.SetValue("userFeedRandom",userFeed.Random);
			rkAddIn.SetValue("userUseDescription",userFeed.UseDescription);
			rkAddIn.SetValue("openFeedId",openFeed.Id);
			
			rkAddIn.Close();
		}
		
		
		private void feedTim_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			updateFeed();
		}

		private void startFeedTimer()
		{
			showDebug("Debug: startTimer");

			if(userDefined)
			{
				// FeedDelay is in minutes: 10 gives 10 × 1000 × 60 = 600000 ms.
				feedTim.Interval = userFeed.FeedDelay*1000*60;
			}
			else
			{
				feedTim.Interval = openFeed.FeedDelay*1000*60;
			}

			feedTim.Start();
		}
		private void stopFeedTimer()
		{
			feedTim.Stop();
		}
		/// <summary>
		/// Stops both timers first so no tick reads the feed while it is replaced. The feed timer
		/// restarts only after a fetch with no ErrorMessage, and the text timer only when there are
		/// at least two items, since a single item never changes. After an empty link or an
		/// exception, a message box appears and both timers stay stopped until startFeedTimer is
		/// called again.
		/// </summary>
		private void updateFeed()
		{
			showDebug("Debug: updateFeed");

			string link = "";
			
			stopTextTimer();
			stopFeedTimer();

			try
			{
				
				if(userDefined)
				{
					if(userFeed.Link != "")	
					{
						link = userFeed.Link;
					}
				}
				else
				{
					if(openFeed.Link != "")
					{
						link = openFeed.Link;
					}
				}

				if(link != "")
				{
					feed = RssReader.GetFeed(link);
					if(feed.ErrorMessage == null || feed.ErrorMessage == "")
					{
						// Shows an item at once instead of waiting a full text delay.
						updateText();
						startFeedTimer();
						if(feed.Items.Count > 1)
						{
							startTextTimer();
						}
	
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Error getting feed\r\n","Rss Fout",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
			catch
			{
				
				System.Windows.Forms.MessageBox.Show("Error getting feed:\r\n" + feed.ErrorMessage,"Rss Fout",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
			}

			
		}
		
		
		
		private void textTim_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			showDebug("Debug: updateText");

			updateText();

		}

		private void startTextTimer()
		{
			

			if(userDefined)
			{
				// TextDelay is in seconds: 10 gives 10000 ms.
				textTim.Interval = userFeed.TextDelay*1000;
			}
			else
			{
				textTim.Interval = openFeed.TextDelay*1000;
			}

			textTim.Start();
		}
		private void stopTextTimer()
		{
			textTim.Stop();
		}
		/// <summary>
		/// Picks an item index, takes its title or description and writes it to the status,
		/// prefixed when a prefix is set.
		/// </summary>
		private void updateText()
		{
			int n;

			bool random;
			string prefix;
			bool usedescription;

			// A feed with no items leaves the status message as it is.
			if(feed.Items.Count == 0)
				return;

			if(userDefined)
			{
				random = userFeed.Random;
				prefix = userFeed.Prefix;
				usedescription = userFeed.UseDescription;
			}
			else
			{
				random = openFeed.Random;
				prefix = openFeed.Prefix;
				usedescription = openFeed.UseDescription;
			}

			if(random)
			{
				Random rnd = new Random();
				// Any index from 0 to Count - 1, so the same item can repeat.
				n = rnd.Next(feed.Items.Count);
			}
			else
			{
				// A reload can bring fewer items than the index has reached; showing then starts
				// again from the first item.
				if(tel >= feed.Items.Count)
					tel = 0;
				// With 3 items, successive calls show 0, 1, 2, 0, because tel wraps right after
				// the increment.
				n = tel;
				tel += 1;
				if(tel >= feed.Items.Count)
					tel = 0;
			}

			string text;

			if(usedescription)
			{
				text = feed.Items[n].Description;
			}
			else
			{
				text = feed.Items[n].Title; 
			}
			
				
				// A prefix of "News" with the text "Hello" gives "News Hello".
				if(prefix != "")
				{
					m_client.AddInProperties.PersonalStatusMessage = prefix + " " + text;
				}
				else
				{
					m_client.AddInProperties.PersonalStatusMessage = text;
				}
		}
		
		/// <summary>
		/// Message boxes appear only when debug is true; it defaults to false.
		/// </summary>
		private void showDebug(string text)
		{
			if(debug)
			{
				System.Windows.Forms.MessageBox.Show(text,"Debug");
			}
		}
	}
}
