using System.ComponentModel;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcObjs;

namespace Alerts
{
	internal static class ConnectDatExtensions
	{
		/// <summary>
		/// Sets all three connection fields in one call; a null connectDat throws before any field
		/// changes. Values are stored unchecked.
		/// </summary>
		public static void ApplyConnection(this ArcClientConnectDat connectDat, string call, string url, int port)
		{
			connectDat.Call = call;
			connectDat.Url = url;
			connectDat.Port = port;
		}

		internal sealed class ComponentContext
		{
			internal IContainer Components;
			internal ArcClientObjMgr ObjectManager;

			internal ComponentContext()
			{
			}
		}
	}
}
