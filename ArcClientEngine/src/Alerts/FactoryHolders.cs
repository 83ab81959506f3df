using System;
using Spring.Objects.Factory;

namespace Alerts
{
    /// <summary>
    /// Small holders: CacheResolver's object factory and SpotRefresher's start time.
    /// </summary>
    internal sealed class FactoryHolders
    {
        internal sealed class FactoryHolder
        {
            internal IObjectFactory Factory;
        }

        internal struct TimeState
        {
            internal DateTime StartTime;
        }
    }
}
