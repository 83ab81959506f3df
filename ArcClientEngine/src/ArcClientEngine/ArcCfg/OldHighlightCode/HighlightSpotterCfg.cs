#region

using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using Alerts;
using ArcShared.ArcUtils;

#endregion

namespace ArcClientEngine.ArcCfg.OldHighlightCode
{
    /// <summary>
    /// Settings entry that highlights spots by spotter call; all state lives in one LabelStyle
    /// value.
    /// </summary>
    public sealed class HighlightSpotterCfg
    {
        /// <summary>
        /// Read and written only through GetLabel, SetLabel and SpotColor, so label and color stay
        /// together.
        /// </summary>
        private DelegateInvoker.LabelStyle _data;

        internal HighlightSpotterCfg()
        {
        }

        /// <summary>
        /// Gets the callsign to which the settings are applied.
        /// </summary>
        internal string GetLabel()
        {
            return _data.Label;
        }

        /// <summary>
        /// Sets the callsign to which the settings are applied.
        /// </summary>
        internal void SetLabel(string value)
        {
            _data.Label = value;
        }

        /// <summary>
        /// Gets or sets the color of the highlight.
        /// </summary>
        /// <remarks>the converted property for <see cref="ColorXml" /></remarks>
        [XmlIgnore]
        internal Color SpotColor
        {
            get { return _data.Tint; }
            set { _data.Tint = value; }
        }

        /// <summary>
        /// Gets or sets the highlight color as XML text.
        /// </summary>
        [Browsable(false)]
        internal string ColorXml
        {
            // Only the text form is seen by the XML serializer; SpotColor is ignored, so the color
            // is saved through this string.
            get { return UtilsXml.SerializeColor(SpotColor); }
            set { SpotColor = UtilsXml.DeserializeColor(value); }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Concat turns a null label into an empty string, so ToString never returns null.
            return string.Concat(GetLabel());
        }

        [System.Security.SecuritySafeCritical]
        internal static string ColorToXmlText(Color color, int key1, char key2)
        {
            return UtilsXml.SerializeColor(color);
        }

        [System.Security.SecuritySafeCritical]
        internal static void PauseBriefly(int milliseconds, int key1, int key2)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Every occurrence of oldValue is replaced; an empty oldValue throws ArgumentException.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string ReplaceValue<T0, T1, T2>(T0 text, T1 oldValue, T2 newValue, char key1, int key2)
            where T0 : class
            where T1 : class
            where T2 : class
        {
            return ((string)(object)text).Replace((string)(object)oldValue, (string)(object)newValue);
        }

        /// <summary>
        /// Cursor is sealed, so it cannot be the constraint; the cast throws for any other type.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static void SetCursor<T0, T1>(T1 control, T0 cursor, int key1, char key2)
            where T0 : class
            where T1 : System.Windows.Forms.Control
        {
            control.Cursor = (System.Windows.Forms.Cursor)(object)cursor;
        }
    }
}
