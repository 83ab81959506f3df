namespace App.Spots
{
	using System.Security;
	using ArcClientEngine.ArcCfg;

	/// <summary>
	/// UI side of Alerts.ConnectSettings: the resource hook and two config look-ups for the DX
	/// filter wizard.
	/// </summary>
	internal static class ResourceBootstrap
	{
		/// <summary>
		/// Both parts live in one assembly, so the UI hook shares the engine's registration: the
		/// ResourceResolve handler (which resolves nothing) is added to the app domain only once.
		/// </summary>
		[SecuritySafeCritical]
		internal static void RegisterResourceResolver()
		{
			global::Alerts.ConnectSettings.RegisterResourceResolver();
		}

		/// <summary>
		/// The operator's continent, used by the wizard's origin filter.
		/// </summary>
		[SecuritySafeCritical]
		internal static string GetContinent<T0>(T0 info, int key1, char key2) where T0 : UserInfo
		{
			return info.Cont;
		}

		[SecuritySafeCritical]
		internal static FilterCfg GetFilterCfg<T0>(T0 cfg, char key1, char key2) where T0 : ClientCfg
		{
			return cfg.Filters;
		}
	}
}
