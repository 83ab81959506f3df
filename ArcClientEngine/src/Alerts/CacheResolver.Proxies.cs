/*
 * Each helper XORs its key with its salt and acts only when the result hits a fixed value. The
 * nested types hold weather and announcement filter lists.
 */
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcForms;
using ArcInterfaces.Filters;
using ArcInterfaces.Spots;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using ArcShared.ExtensionMethods;

namespace Alerts
{
	internal sealed partial class CacheResolver
	{
		[SecuritySafeCritical]
		static CacheResolver()
		{
			// Runs once before the type is first used, so this registration comes before the path
			// lookup in the instance constructor.
			ConnectSettings.RegisterResourceResolver();
		}

		[SecuritySafeCritical]
		internal static string GetExceptionMessage<TException>(TException exception, char key, char salt) where TException : Exception
		{
			if ((key ^ salt) - 46 == 0)
			{
				return exception.Message;
			}
			return null;
		}

		[SecuritySafeCritical]
		internal static byte ReadSpotValue<TSpot>(TSpot spot, char key, char salt) where TSpot : DxSpot
		{
			// Picks a field by key XOR salt: 52 gives ItuZone, 53 SpotterItuZone, 54 SkimWpm and
			// 55 SkimDb. For example, key 53 with salt 0 reads SpotterItuZone, and any other
			// result returns 16.
			switch ((key ^ salt) - 52)
			{
			case 0:
				return spot.ItuZone;
			case 1:
				return spot.SpotterItuZone;
			case 2:
				return spot.SkimWpm;
			case 3:
				return spot.SkimDb;
			default:
				return 16;
			}
		}

		[SecuritySafeCritical]
		internal static void DeserializeAnnSpot<TValue, TSpot>(TSpot spot, TValue value, int key, short salt) where TValue : class where TSpot : AnnWxSpot
		{
			if ((salt ^ key) - 54 == 0)
			{
				// The cast through object throws InvalidCastException when value is a non-null
				// object that is not a string.
				AnnWxSpotExt.DeserializeClient(spot, (string)(object)value);
			}
		}

		[StructLayout(LayoutKind.Auto)]
		internal struct WxFilterState
		{
			internal string Label;

			internal List<WxFilter> WxFilters;
		}

		internal sealed class AnnFilterList
		{
			internal List<AnnFilter> Filters;
		}
	}
}
