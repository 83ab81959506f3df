using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Spots;
using ArcShared.DgvUtils.DgvFilter;

namespace ArcClientEngine.ArcCfg
{
    /// <summary>
    /// The station's position and zones, set from the settings dialog and the country lookup.
    /// </summary>
    public class UserInfo
    {
        [Description("Latitude, north positive")]
        public float Latitude { get; set; }

        [Description("Longitude, east positive")]
        public float Longitude { get; set; }

        [Description("Continent")]
        public string Cont { get; set; } = string.Empty;

        [Description("Country")]
        public string Cty { get; set; } = string.Empty;

        [Description("CQ zone")]
        public string CqZone { get; set; } = string.Empty;

        [Description("ITU zone")]
        public string ItuZone { get; set; } = string.Empty;

        [Description("Message")]
        public string Message { get; set; } = string.Empty;

        /// <summary>
        /// Hidden text: gives only the placeholder made from the key, its decimal text.
        /// </summary>
        internal static string DecodeString(object token, int key, int salt, object unused)
        {
            return key.ToString();
        }

        /// <summary>
        /// Hidden text: the key's decimal text, like DecodeString.
        /// </summary>
        internal static string DecodeText(object token, int key, int salt, object unused)
        {
            return key.ToString();
        }

        /// <summary>
        /// The program's assembly, whose folder holds the data files; the key arguments are not
        /// read. Null when called from unmanaged code.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static object GetEntryAssembly(int key1, int key2)
        {
            return Assembly.GetEntryAssembly();
        }

        /// <summary>
        /// The program's own assembly (the connects file sits beside it, as ClientCfg.xml does);
        /// unlike the entry assembly it is there too when a host such as a test runner loads it.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static object GetOwnAssembly(int key1, int key2)
        {
            return typeof(UserInfo).Assembly;
        }

        /// <summary>
        /// The name of the property the lambda reads, e.g. "Message" for d => d.Message.
        /// </summary>
        internal static string GetObjProp<T>(Expression<Func<T, object>> property)
        {
            // A value-type property arrives wrapped in a conversion to object.
            var convert = property.Body as UnaryExpression;
            return ((MemberExpression)(convert != null ? convert.Operand : property.Body)).Member.Name;
        }

        /// <summary>
        /// A WWV value chosen by key1 XOR key2 minus 36: 0 the solar flux, 1 the K index; any other
        /// pair gives null.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string GetSfiOrK(WwvSpot spot, char key1, char key2)
        {
            switch ((key1 ^ key2) - 36)
            {
                case 0:
                    return spot.Sfi;
                case 1:
                    return spot.K;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The WWV window's object manager and column filter manager.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct ArcClientObjMgrRef
        {
            internal ArcClientObjMgr Om;
            internal DgvFilterManager FilterManager;
        }
    }
}
