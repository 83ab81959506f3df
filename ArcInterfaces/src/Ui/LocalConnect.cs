/*
 * Sealed holder for a local connection's call, Guid and UI connect type, all settable.
 */
#region Using Directives

using System;

#endregion

namespace ArcInterfaces.Ui
{
    public sealed class LocalConnect
    {
        /// <summary>
        /// Stores the arguments as given, with no null or empty checks.
        /// </summary>
        public LocalConnect(string call, Guid id, UiConnectType type)
        {
            Call = call;
            Id = id;
            Type = type;
        }

        public string Call { get; set; }

        public Guid Id { get; set; }

        public UiConnectType Type { get; set; }
    }
}
