// Stand-in for the Messenger client's add-in API (the host program is not rebuilt): only what the
// RSSFeed add-in uses, plus what the host program in stubs/Host needs to raise the client's events.
using System;

namespace Microsoft.Messenger
{
	/// <summary>
	/// Stand-in: the class that the host finds in an add-in assembly and calls when the user turns
	/// the add-in on.
	/// </summary>
	public interface IMessengerAddIn
	{
		void Initialize(MessengerClient client);
	}

	/// <summary>
	/// Stand-in: the client that the host hands to the add-in.
	/// </summary>
	public class MessengerClient
	{
		private AddInProperties addInProperties = new AddInProperties();

		public AddInProperties AddInProperties
		{
			get { return addInProperties; }
		}

		public event EventHandler Shutdown;
		public event EventHandler ShowOptionsDialog;

		/// <summary>
		/// The host raises Shutdown when the add-in is turned off or the client closes.
		/// </summary>
		public void RaiseShutdown()
		{
			if(Shutdown != null)
				Shutdown(this, EventArgs.Empty);
		}

		/// <summary>
		/// The host raises ShowOptionsDialog when the user picks the add-in's Options command.
		/// </summary>
		public void RaiseShowOptionsDialog()
		{
			if(ShowOptionsDialog != null)
				ShowOptionsDialog(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Stand-in: the add-in's view of the signed-in user. The host shows each personal status
	/// message that is set, so setting one raises PersonalStatusMessageChanged.
	/// </summary>
	public class AddInProperties
	{
		private string personalStatusMessage = "";

		public string Status = "Online";
		public string FriendlyName = "";

		public event EventHandler PersonalStatusMessageChanged;

		public string PersonalStatusMessage
		{
			get { return personalStatusMessage; }
			set
			{
				personalStatusMessage = value;
				if(PersonalStatusMessageChanged != null)
					PersonalStatusMessageChanged(this, EventArgs.Empty);
			}
		}
	}
}
