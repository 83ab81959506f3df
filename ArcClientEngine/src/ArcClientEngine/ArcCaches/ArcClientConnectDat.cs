/*
 * Stores a connection's call, URL and port as plain properties; its text form is the call alone,
 * so controls that list these objects show that.
 */
namespace ArcClientEngine.ArcCaches
{
	public class ArcClientConnectDat
	{
		private string _call;
		private string _url;
		private int _port;

		public string Call
		{
			get { return _call; }
			set { _call = value; }
		}

		public string Url
		{
			get { return _url; }
			set { _url = value; }
		}

		public int Port
		{
			get { return _port; }
			set { _port = value; }
		}

		public ArcClientConnectDat()
		{
		}

		// Mono's ToolStripComboBox.SelectedIndex setter shows the item's ToString(), not DisplayMember.
		public override string ToString()
		{
			// Null until Call is set.
			return _call;
		}
	}
}
