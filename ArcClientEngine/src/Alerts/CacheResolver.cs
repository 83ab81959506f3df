/*
 * Supplies cache objects by name from a single Spring XML object factory. The constructor loads
 * that factory from a file whose path comes from ConnectSettings. Each getter then asks the
 * factory for a named object and casts it to its cache type.
 */
using Spring.Core.IO;
using Spring.Objects.Factory.Xml;
using Spring.Objects.Factory;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcForms;

namespace Alerts
{
    internal sealed partial class CacheResolver
	{
		internal CacheObject LoadObject(string name)
		{
			// The caller supplies the name here, and the cast throws InvalidCastException if the
			// object under that name is not a CacheObject.
			return (CacheObject)this.factoryHolder.Factory.GetObject(name);
		}

		internal CacheResolver()
		{
			IResource resource;
			// The static constructor has already run by now, so ConnectSettings has made its
			// registration before this lookup.
			resource = new FileSystemResource(ConnectSettings.LookupString(5, 'º', 1697222605));
			this.factoryHolder.Factory = new XmlObjectFactory(resource);
		}

		internal DxCache GetDxCache()
		{
			// Each getter resolves its object name again on every call. It relies on the XML file
			// defining an object with that name and type, and a mismatch surfaces as an exception
			// from the factory or the cast.
			return (DxCache)factoryHolder.Factory.GetObject(WxFilters.DecodeString(8, typeof(CtyHdgDistCache), 1134377916));
		}

		internal DxccCache GetDxccCache()
		{
			return (DxccCache)factoryHolder.Factory.GetObject(ConnectSettings.LookupString(7, 'Ú', 1697222442));
		}

		internal BuddyCache GetBuddyCache()
		{
			return (BuddyCache)factoryHolder.Factory.GetObject(UserInfo.DecodeString(null, 650259082, 2, null));
		}

		internal AnnCache GetAnnCache()
		{
			return (AnnCache)factoryHolder.Factory.GetObject(HighlightCtyCfg.DecodeString(typeof(HighlightCtyCfg), 1414815799, 7));
		}

		internal ArcConnectsCache GetArcConnectsCache()
		{
			return (ArcConnectsCache)factoryHolder.Factory.GetObject(WxFilters.DecodeString(0, typeof(SessionHandler), 1134377892));
		}

		internal CtyHdgDistCache GetCtyHdgDistCache()
		{
			return (CtyHdgDistCache)factoryHolder.Factory.GetObject(ConnectSettings.LookupString(5, 'É', 1697222430));
		}

		internal CtyCache GetCtyCache()
		{
			return (CtyCache)factoryHolder.Factory.GetObject(UserInfo.DecodeString(null, 650259093, 8, null));
		}

		internal WxCache GetWxCache()
		{
			return (WxCache)factoryHolder.Factory.GetObject(HighlightCtyCfg.DecodeString(typeof(WwvCache), 1414815819, 8));
		}

		internal WwvCache GetWwvCache()
		{
			return (WwvCache)factoryHolder.Factory.GetObject(WxFilters.DecodeString(8, typeof(AnnWindow), 1134377863));
		}

		internal MultimediaCache GetMultimediaCache()
		{
			return (MultimediaCache)factoryHolder.Factory.GetObject(ConnectSettings.LookupString(8, '\u001C', 1697222523));
		}

		/// <summary>
		/// The field initializer creates this before the constructor body runs, so the constructor
		/// only assigns its Factory.
		/// </summary>
		private FactoryHolders.FactoryHolder factoryHolder = new FactoryHolders.FactoryHolder();
	}
}
