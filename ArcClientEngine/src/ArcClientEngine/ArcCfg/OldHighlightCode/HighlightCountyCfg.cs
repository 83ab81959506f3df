#region

using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using ArcShared.ArcUtils;

#endregion

namespace ArcClientEngine.ArcCfg.OldHighlightCode
{
    /// <summary>
    /// Settings entry that highlights spots by county code, with its own highlight color.
    /// </summary>
    public sealed class HighlightCountyCfg
    {
        /// <summary>
        /// the county code to which the settings are applied
        /// </summary>
        private string _countyCode;

        /// <summary>
        /// Starts as the default Color until DisplayColor or DisplayColorText is set.
        /// </summary>
        private Color _highlightColor;

        internal HighlightCountyCfg()
        {
        }

        /// <summary>
        /// Gets the county code to which the settings are applied.
        /// </summary>
        internal string GetText()
        {
            return _countyCode;
        }

        /// <summary>
        /// Sets the county code to which the settings are applied.
        /// </summary>
        internal void SetText(string value)
        {
            // Stored as given; no trimming, case change or null check is applied.
            _countyCode = value;
        }

        /// <summary>
        /// Gets or sets the color of the highlight.
        /// </summary>
        /// <value>
        /// The color of the highlight.
        /// </value>
        /// <remarks>the converted property for <see cref="DisplayColorText" /></remarks>
        [XmlIgnore]
        internal Color DisplayColor
        {
            get { return _highlightColor; }
            set { _highlightColor = value; }
        }

        /// <summary>
        /// Gets or sets the highlight color as XML text.
        /// </summary>
        [Browsable(false)]
        internal string DisplayColorText
        {
            // The XML serializer sees only this text form, because DisplayColor carries XmlIgnore;
            // saving and loading the color go through here.
            get { return UtilsXml.SerializeColor(DisplayColor); }
            set { DisplayColor = UtilsXml.DeserializeColor(value); }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Concat turns a null county code into an empty string, so list displays never show
            // null.
            return string.Concat(GetText());
        }

        [System.Security.SecuritySafeCritical]
        internal static void ConfigureWatcherPath<T0, T1>(T0 watcher, T1 folder, char key1, char key2)
            where T0 : System.IO.FileSystemWatcher
            where T1 : class
        {
            watcher.Path = (string)(object)folder;
        }

        [System.Security.SecuritySafeCritical]
        internal static System.DateTime GetUtcTimestamp(int key1, char key2)
        {
            return System.DateTime.UtcNow;
        }
    }
}
