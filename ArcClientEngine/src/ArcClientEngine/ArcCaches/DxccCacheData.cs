using System.ComponentModel;
using System.Windows.Forms;
using Alerts;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcForms;
using ArcInterfaces.Spots;

namespace ArcClientEngine.ArcCaches 
{
    /// <summary>
    /// One fixed-width country record split into string fields; nothing is converted to numbers.
    /// </summary>
    public sealed class DxccCacheData
    {
        private string _entityName;
        private string _country;
        private string _continent;
        private string _cqZone;
        private string _ituZone;
        private string _latitude;
        private string _longitude;
        private string _timeOffset;
        /// <summary>
        /// Ten of the fields live in this struct (Prefix to Category) rather than in their
        /// own members.
        /// </summary>
        private DxSpotRateGraph.DxccTextFields _fields;

        internal void SetEntityName(string value)
        {
            _entityName = value;
        }

        internal string GetEntityName()
        {
            return _entityName;
        }

        internal void SetPrefix(string value)
        {
            _fields.Prefix = value;
        }

        internal string GetPrefix()
        {
            return _fields.Prefix;
        }

        internal void SetComment(string value)
        {
            _fields.Comment = value;
        }

        internal string GetComment()
        {
            return _fields.Comment;
        }

        internal void SetNotes(string value)
        {
            _fields.Notes = value;
        }

        internal string GetNotes()
        {
            return _fields.Notes;
        }

        internal void SetCountry(string value)
        {
            _country = value;
        }

        internal string GetCountry()
        {
            return _country;
        }

        internal void SetMarker(string value)
        {
            _fields.Marker = value;
        }

        internal string GetMarker()
        {
            return _fields.Marker;
        }

        internal void SetContinent(string value)
        {
            _continent = value;
        }

        internal string GetContinent()
        {
            return _continent;
        }

        internal void SetCqZone(string value)
        {
            _cqZone = value;
        }

        internal string GetCqZone()
        {
            return _cqZone;
        }

        internal void SetName(string value)
        {
            _fields.Name = value;
        }

        internal string GetName()
        {
            return _fields.Name;
        }

        internal void SetOwner(string value)
        {
            _fields.Owner = value;
        }

        internal string GetOwner()
        {
            return _fields.Owner;
        }

        internal void SetSource(string value)
        {
            _fields.Source = value;
        }

        internal string GetSource()
        {
            return _fields.Source;
        }

        internal void SetItuZone(string value)
        {
            _ituZone = value;
        }

        internal string GetItuZone()
        {
            return _ituZone;
        }

        internal void SetRegion(string value)
        {
            _fields.Region = value;
        }

        internal string GetRegion()
        {
            return _fields.Region;
        }

        internal void SetLatitude(string value)
        {
            _latitude = value;
        }

        internal string GetLatitude()
        {
            return _latitude;
        }

        internal void SetLongitude(string value)
        {
            _longitude = value;
        }

        internal string GetLongitude()
        {
            return _longitude;
        }

        internal void SetStatus(string value)
        {
            _fields.Status = value;
        }

        internal string GetStatus()
        {
            return _fields.Status;
        }

        internal void SetCategory(string value)
        {
            _fields.Category = value;
        }

        internal string GetCategory()
        {
            return _fields.Category;
        }

        internal void SetTimeOffset(string value)
        {
            _timeOffset = value;
        }

        internal string GetTimeOffset()
        {
            return _timeOffset;
        }

        /// <summary>
        /// The record must be at least 127 characters long, or Substring throws
        /// ArgumentOutOfRangeException. Column 31 and columns 38 to 44 are never read.
        /// </summary>
        internal DxccCacheData(string data) 
        {
            // The entity name is columns 0 to 30, trimmed.
            SetEntityName(data.Substring(0, 31).Trim());
            // The prefix is columns 32 to 37, trimmed and then normalized.
            SetPrefix(DxFilters.NormalizeText(data.Substring(32, 6).Trim(), 915, 1009));
            // The replacement runs on the already normalized prefix, so swapping these two steps
            // could change the result.
            SetPrefix(HighlightSpotterCfg.ReplaceValue(GetPrefix(), WxFilters.DecodeString(8, typeof(BuddyCache), 1134378634), ConnectSettings.LookupString(1, 'ß', 1697220994), 'ϥ', 926));
            // From here each field is a single untrimmed character, taken at columns 45, 52, 58
            // and so on, 5 to 7 apart; a blank column stays a space.
            SetComment(data.Substring(45, 1));
            SetNotes(data.Substring(52, 1));
            SetCountry(data.Substring(58, 1));
            SetMarker(data.Substring(64, 1));
            SetContinent(data.Substring(70, 1));
            SetCqZone(data.Substring(76, 1));
            SetName(data.Substring(81, 1));
            SetOwner(data.Substring(86, 1));
            SetSource(data.Substring(91, 1));
            SetItuZone(data.Substring(96, 1));
            SetRegion(data.Substring(101, 1));
            SetLatitude(data.Substring(106, 1));
            SetLongitude(data.Substring(111, 1));
            SetStatus(data.Substring(116, 1));
            SetCategory(data.Substring(121, 1));
            SetTimeOffset(data.Substring(126, 1));
        }

        internal string BuildToolTip(string call) 
        {
            // The call and its separator are added only when the call is not empty; otherwise the
            // line starts with an empty string.
            var callPart = SkimmerSpotRateGraph.GetTextLength(call, 121, '~') > 0 ? call + UserInfo.DecodeText(null, 650259428, 4, null) : string.Empty;

            // The order of these pieces fixes the start of the output line; the entity name comes
            // after the prefix.
            var pieces = new[] {callPart, DxFilters.FormatText(GetPrefix(), 110, 51), HighlightCtyCfg.DecodeString(typeof(DxEmailCfg), 1414817321, 7), GetEntityName(), ConnectSettings.LookupString(3, '0', 1697222150)};
            var text = string.Concat(pieces);
            // Each later field is followed by its own separator, so the field order below decides
            // the layout.
            text += WxFilters.DecodeString(2, typeof(ToolTipSeparatorToken), 1134378364);
            // The comment and CQ zone fields are not written into this line.
            text += GetNotes();
            text += UserInfo.DecodeText(null, 650259704, 8, null);
            text += GetCountry();
            text += UserInfo.DecodeText(null, 650259700, 4, null);
            text += GetMarker();
            text += UserInfo.DecodeText(null, 650259704, 8, null);
            text += GetContinent();
            text += UserInfo.DecodeText(null, 650259700, 4, null);
            text += GetName();
            text += UserInfo.DecodeText(null, 650259700, 4, null);
            text += GetOwner();
            text += UserInfo.DecodeText(null, 650259697, 1, null);
            text += GetSource();
            text += UserInfo.DecodeText(null, 650259696, 0, null);
            text += GetItuZone();
            text += UserInfo.DecodeText(null, 650259696, 0, null);
            text += GetRegion();
            text += UserInfo.DecodeText(null, 650259696, 0, null);
            text += GetLatitude();
            text += UserInfo.DecodeText(null, 650259699, 3, null);
            text += GetLongitude();
            text += UserInfo.DecodeText(null, 650259698, 2, null);
            text += GetStatus();
            text += UserInfo.DecodeText(null, 650259704, 8, null);
            text += GetCategory();
            text += UserInfo.DecodeText(null, 650259700, 4, null);
            return text + GetTimeOffset();
        }

        internal static string GetSpotterOrForecast<T>(T spot, char key1, int key2) where T : WwvSpot
        {
            string result = null;
            var flag1 = 0;

            // Minus binds tighter than XOR and flag1++ yields 0, so the value is (key2 ^ key1) -
            // 'q'. WwvCache's Spotter column ('\u0004', 117) gives 0 and selects Spotter, its
            // Forecast column ('υ', 951) gives 1 and selects Forecast.
            switch ((key2 ^ key1) - 'q' ^ flag1++)
            {
                case 0:
                    result = spot.Spotter;
                    break;

                case 1:
                    result = spot.Forecast;
                    break;
            }
            // Any other combination returns null.
            return result;
        }

        internal static DataGridViewCellStyle GetDefaultCellStyle<T>(T band, int key1, short key2) where T : DataGridViewBand
        {
            object result = null;
            var flag1 = 0;

            // Uses the same selector rule; only 0 matches, and every other value casts null to the
            // style type.
            switch ((key2 ^ key1) - 'q' ^ flag1++)
            {
                case 0:
                    result = band.DefaultCellStyle;
                    break;
            }
            return (DataGridViewCellStyle) result;
        }

        internal static string GetControlText<T>(T control, char key1, int key2) where T : Control
        {
            object result = null;
            var flag1 = 0;

            switch ((key2 ^ key1) - 'q' ^ flag1++)
            {
                case 0:
                    result = control.Text;
                    break;
            }
            // When no case matches, the as cast also returns null.
            return result as string;
        }

        /// <summary>
        /// Pairs a component container with a filter type.
        /// </summary>
        internal sealed class ComponentState
        {
            internal IContainer Components;
            internal FilterType Filter;
        }
    }
}
