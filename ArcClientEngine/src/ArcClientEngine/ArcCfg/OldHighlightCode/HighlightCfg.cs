/*
 * Keeps the highlight settings as eight lists, one per kind of entry (ARRL sections, calls,
 * countries, counties, CQ zones, ITU zones, spotters and states), each reached through an internal
 * get/set pair and created empty by the constructor. Private static accessors read each entry
 * type's color member. The remaining static helpers each wrap one WinForms, ZedGraph, spot or TCP
 * call behind a pair of key arguments. The XOR of the two keys, less a fixed constant, must be
 * zero, or in the switch forms it picks a case. Any other value returns null, false or an empty
 * color, or does nothing.
 */
#region

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArcInterfaces.Io;
using ArcInterfaces.Spots;
using ArcShared.ArcIo.Tcp;
using ArcShared.ExtensionMethods;

#endregion

namespace ArcClientEngine.ArcCfg.OldHighlightCode {
  /// <summary>
  /// Lets a PropertyGrid show the object as an expandable node rather than a single text value.
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
  public sealed class HighlightCfg {
    /// <summary>
    /// The getters hand out the stored list itself, so a caller that adds or removes entries
    /// changes this config. The setters store any reference they are given, null included, so only
    /// the constructor guarantees a non-null list.
    /// </summary>
    private List<HighlightArrlSectionCfg> arrlSections;

    internal List<HighlightArrlSectionCfg> GetArrlSections() {
      return arrlSections;
    }

    internal void SetArrlSections(List<HighlightArrlSectionCfg> value) {
      arrlSections = value;
    }

    private List<HighlightCallCfg> calls;

    internal List<HighlightCallCfg> GetCalls() {
      return calls;
    }

    internal void SetCalls(List<HighlightCallCfg> value) {
      calls = value;
    }

    private List<HighlightCtyCfg> ctys;

    internal List<HighlightCtyCfg> GetCtys() {
      return ctys;
    }

    internal void SetCtys(List<HighlightCtyCfg> value) {
      ctys = value;
    }

    private List<HighlightCountyCfg> counties;

    internal List<HighlightCountyCfg> GetCounties() {
      return counties;
    }

    internal void SetCounties(List<HighlightCountyCfg> value) {
      counties = value;
    }

    private List<HighlightCqZoneCfg> cqZones;

    internal List<HighlightCqZoneCfg> GetCqZones() {
      return cqZones;
    }

    internal void SetCqZones(List<HighlightCqZoneCfg> value) {
      cqZones = value;
    }

    private List<HighlightItuZoneCfg> ituZones;

    internal List<HighlightItuZoneCfg> GetItuZones() {
      return ituZones;
    }

    internal void SetItuZones(List<HighlightItuZoneCfg> value) {
      ituZones = value;
    }

    private List<HighlightSpotterCfg> spotters;

    internal List<HighlightSpotterCfg> GetSpotters() {
      return spotters;
    }

    internal void SetSpotters(List<HighlightSpotterCfg> value) {
      spotters = value;
    }

    private List<HighlightStateCfg> states;

    internal List<HighlightStateCfg> GetStates() {
      return states;
    }

    internal void SetStates(List<HighlightStateCfg> value) {
      states = value;
    }

    /// <summary>
    /// Every list starts empty, so a fresh config has no highlights and each getter returns a
    /// usable list until a setter replaces it.
    /// </summary>
    internal HighlightCfg() {
      this.SetArrlSections(new List<HighlightArrlSectionCfg>());
      this.SetCalls(new List<HighlightCallCfg>());
      this.SetCtys(new List<HighlightCtyCfg>());
      this.SetCounties(new List<HighlightCountyCfg>());
      this.SetCqZones(new List<HighlightCqZoneCfg>());
      this.SetItuZones(new List<HighlightItuZoneCfg>());
      this.SetSpotters(new List<HighlightSpotterCfg>());
      this.SetStates(new List<HighlightStateCfg>());
    }

    /// <summary>
    /// Returns a fixed text whatever the lists hold, so a grid or debugger shows the same label for
    /// every instance.
    /// </summary>
    public override string ToString() {
      return "OldHighlightCfg\x0[] (7 items)";
    }

    /// <summary>
    /// Each entry type names its color differently: spotters use SpotColor, counties DisplayColor,
    /// ARRL sections BackColor, and the rest HighlightColor. These accessors hide that difference.
    /// </summary>
    private static Color GetCallColor(HighlightCallCfg entry) {
      return entry.HighlightColor;
    }

    private static Color GetCtyColor(HighlightCtyCfg entry) {
      return entry.HighlightColor;
    }

    private static Color GetSpotterColor(HighlightSpotterCfg entry) {
      return entry.SpotColor;
    }

    private static Color GetStateColor(HighlightStateCfg entry) {
      return entry.HighlightColor;
    }

    private static Color GetCountyColor(HighlightCountyCfg entry) {
      return entry.DisplayColor;
    }

    private static Color GetArrlSectionColor(HighlightArrlSectionCfg entry) {
      return entry.BackColor;
    }

    private static Color GetCqZoneColor(HighlightCqZoneCfg entry) {
      return entry.HighlightColor;
    }

    private static Color GetItuZoneColor(HighlightItuZoneCfg entry) {
      return entry.HighlightColor;
    }

    internal static string[] SplitText<T0>(T0 text, char[] separators, int key1, char key2) where T0 : class {
      // Acts only when key1 XOR key2 equals 81; any other pair returns null. text must be a string
      // or null, or the cast throws, and a null text makes Split throw.
      if ((key1 ^ key2) - 81 != 0) return null;
      return ((string)(object)text).Split(separators);
    }

    /// <summary>
    /// Returns the pane's X axis only when key1 XOR key2 is 50, for example 'b' (98) with 80;
    /// otherwise it returns null.
    /// </summary>
    internal static ZedGraph.XAxis GetXAxis<T0>(T0 pane, char key1, short key2) where T0 : ZedGraph.GraphPane {
      if ((key2 ^ key1) - 50 != 0) return null;
      return pane.XAxis;
    }

    /// <summary>
    /// Needs key1 XOR key2 to be 53 before it returns the line's symbol; any other pair gives null.
    /// </summary>
    internal static ZedGraph.Symbol GetSymbol<T0>(T0 line, char key1, int key2) where T0 : ZedGraph.LineItem {
      if ((key1 ^ key2) - 53 != 0) return null;
      return line.Symbol;
    }

    /// <summary>
    /// The XOR less 52 picks the color: key1 '4' (52) with key2 0 gives Blue, and with key2 1 gives
    /// 53, so SystemColors.Window. Any other result returns default(Color), which is Color.Empty.
    /// </summary>
    internal static Color PickColor(char key1, int key2) {
      switch ((key2 ^ key1) - 52) {
        case 0:
          return Color.Blue;
        case 1:
          return SystemColors.Window;
        default:
          return default(Color);
      }
    }

    /// <summary>
    /// A result of 45 sets the control's Name and 46 sets its Text. text must be a string or null,
    /// and other key pairs leave the control untouched.
    /// </summary>
    internal static void ApplyControlText<T0, T1>(T0 control, T1 text, char key1, char key2) where T0 : Control
      where T1 : class {
      switch ((key1 ^ key2) - 45) {
        case 0:
          control.Name = (string)(object)text;
          break;
        case 1:
          control.Text = (string)(object)text;
          break;
      }
    }

    /// <summary>
    /// The width changes only when the keys XOR to 69; otherwise the column keeps its width.
    /// </summary>
    internal static void SetColumnWidth<T0>(T0 column, int width, int key1, int key2) where T0 : DataGridViewColumn {
      if ((key2 ^ key1) - 69 != 0) return;
      column.Width = width;
    }

    /// <summary>
    /// value is passed by reference but only read. A null format makes int.ToString use its general
    /// format.
    /// </summary>
    internal static string FormatValue<T0>(ref int value, T0 format, short key1, int key2) where T0 : class {
      if ((key1 ^ key2) - 9 != 0) return null;
      return value.ToString((string)(object)format);
    }

    /// <summary>
    /// A false result means either a failed key check or a hidden band, and callers cannot tell the
    /// two apart.
    /// </summary>
    internal static bool IsBandVisible<T0>(T0 band, short key1, char key2) where T0 : DataGridViewBand {
      if ((key2 ^ key1) - 52 != 0) return false;
      return band.Visible;
    }

    /// <summary>
    /// Clears the selection only for an XOR of 32.
    /// </summary>
    internal static void ClearGridSelection<T0>(T0 grid, char key1, short key2) where T0 : DataGridView {
      if ((key1 ^ key2) - 32 != 0) return;
      grid.ClearSelection();
    }

    /// <summary>
    /// The XOR less 32 picks one of five spot texts. For example, key1 32 with key2 2 gives 34,
    /// which is offset 2, so the comment. Offsets 0 to 4 give spotter, spotter country, comment,
    /// mode and the user string; anything else gives null.
    /// </summary>
    internal static string ExtractSpotText<T0>(T0 spot, int key1, short key2) where T0 : DxSpot {
      switch ((key1 ^ key2) - 32) {
        case 0:
          return spot.Spotter;
        case 1:
          return spot.SpotterCty;
        case 2:
          return spot.Comment;
        case 3:
          return spot.Mode;
        case 4:
          return DxSpotExt.GetUserString(spot);
        default:
          return null;
      }
    }

    /// <summary>
    /// Starts the server only when the keys XOR to 8; other pairs return without starting it.
    /// </summary>
    internal static void StartServer<T0>(T0 server, short key1, short key2) where T0 : TcpServer {
      if ((key1 ^ key2) - 8 != 0) return;
      server.Start();
    }

    internal static string GetClassName<T0>(T0 command, short key1, char key2) where T0 : UserCmdCfg {
      if ((key2 ^ key1) - 52 != 0) return null;
      return command.ClassName;
    }

    /// <summary>
    /// The name of the member the lambda reads, as UserInfo.GetObjProp gives it.
    /// </summary>
    internal static string GetObjProp<T0>(System.Linq.Expressions.Expression<System.Func<T0, object>> property) {
      return UserInfo.GetObjProp(property);
    }

    /// <summary>
    /// Label has no initializer, so it is null until a caller assigns it.
    /// </summary>
    internal sealed class HighlightSettings {
      internal string Label;

      internal HighlightSettings() {
      }
    }

    // Type tokens only: the hidden-string calls pass them as their type argument.
    internal sealed class GridStateIndexFormatToken { }
    internal sealed class WwvColumnNameToken { }
    internal sealed class StockAnnFilterToken { }
    internal sealed class DotSoundFileToken { }
    internal sealed class SlashSoundFileToken { }
    internal sealed class CloseButtonTextToken { }
  }
}
