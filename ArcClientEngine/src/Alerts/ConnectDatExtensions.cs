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

		[System.Security.SecuritySafeCritical]
		internal static void ClearNodes<T0>(T0 nodes, int key1, char key2) where T0 : System.Windows.Forms.TreeNodeCollection
		{
			nodes.Clear();
		}

		/// <summary>
		/// key1 XOR key2 less 90 picks the colour: 0 red (error text), 1 the highlight colour
		/// (grid selection), 2 transparent (image list); any other pair gives Color.Empty.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		internal static System.Drawing.Color PickColor(int key1, int key2)
		{
			switch ((key1 ^ key2) - 90)
			{
				case 0:
					return System.Drawing.Color.Red;
				case 1:
					return System.Drawing.SystemColors.Highlight;
				case 2:
					return System.Drawing.Color.Transparent;
				default:
					return System.Drawing.Color.Empty;
			}
		}

		/// <summary>
		/// The constraint is only class, so the cast throws for any type other than PrecisionTimer.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		internal static void StartTimer<T0>(T0 timer, int key1, char key2) where T0 : class
		{
			((ArcShared.ArcUtils.PrecisionTimer)(object)timer).Start();
		}

		[System.Security.SecuritySafeCritical]
		internal static void AddClickHandler<T0, T1>(T0 control, T1 handler, int key1, char key2) where T0 : System.Windows.Forms.Control where T1 : class
		{
			control.Click += (System.EventHandler)(object)handler;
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
