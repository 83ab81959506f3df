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
  [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
  public sealed class HighlightCfg {
    private List<HighlightArrlSectionCfg> arrlSections;

    internal List<HighlightArrlSectionCfg> GetArrlSections() {
      return arrlSections;
    }

    /// <summary>
    /// Stores the caller's list itself, so later edits to that list show up here; the other setters
    /// do the same.
    /// </summary>
    internal void SetArrlSections(List<HighlightArrlSectionCfg> arg0) {
      arrlSections = arg0;
    }

    private List<HighlightCallCfg> calls;

    internal List<HighlightCallCfg> GetCalls() {
      return calls;
    }

    internal void SetCalls(List<HighlightCallCfg> arg0) {
      calls = arg0;
    }

    private List<HighlightCtyCfg> ctys;

    internal List<HighlightCtyCfg> GetCtys() {
      return ctys;
    }

    internal void SetCtys(List<HighlightCtyCfg> arg0) {
      ctys = arg0;
    }

    private List<HighlightCountyCfg> counties;

    internal List<HighlightCountyCfg> GetCounties() {
      return counties;
    }

    internal void SetCounties(List<HighlightCountyCfg> arg0) {
      counties = arg0;
    }

    private List<HighlightCqZoneCfg> cqZones;

    internal List<HighlightCqZoneCfg> GetCqZones() {
      return cqZones;
    }

    internal void SetCqZones(List<HighlightCqZoneCfg> arg0) {
      cqZones = arg0;
    }

    private List<HighlightItuZoneCfg> ituZones;

    internal List<HighlightItuZoneCfg> GetItuZones() {
      return ituZones;
    }

    internal void SetItuZones(List<HighlightItuZoneCfg> arg0) {
      ituZones = arg0;
    }

    private List<HighlightSpotterCfg> spotters;

    internal List<HighlightSpotterCfg> GetSpotters() {
      return spotters;
    }

    internal void SetSpotters(List<HighlightSpotterCfg> arg0) {
      spotters = arg0;
    }

    private List<HighlightStateCfg> states;

    internal List<HighlightStateCfg> GetStates() {
      return states;
    }

    internal void SetStates(List<HighlightStateCfg> arg0) {
      states = arg0;
    }

    /// <summary>
    /// Every list starts empty, so the getters return null only after a setter is given null.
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

    public override string ToString() {
      var ect = "OldHighlightCfg\x0[] (7 items)";
      return ect;
    }

    private static Color GetCallColor(HighlightCallCfg arg0) {
      return arg0.HighlightColor;
    }

    private static Color GetCtyColor(HighlightCtyCfg arg0) {
      return arg0.HighlightColor;
    }

    private static Color GetSpotterColor(HighlightSpotterCfg arg0) {
      return arg0.SpotColor;
    }

    private static Color GetStateColor(HighlightStateCfg arg0) {
      return arg0.HighlightColor;
    }

    private static Color GetCountyColor(HighlightCountyCfg arg0) {
      return arg0.DisplayColor;
    }

    private static Color GetArrlSectionColor(HighlightArrlSectionCfg arg0) {
      return arg0.BackColor;
    }

    private static Color GetCqZoneColor(HighlightCqZoneCfg arg0) {
      return arg0.HighlightColor;
    }

    private static Color GetItuZoneColor(HighlightItuZoneCfg arg0) {
      return arg0.e_;
    }

    internal static string[] SplitText<T0>(T0 arg0, char[] arg1, int arg2, char arg3) where T0 : class {
      // Acts only when arg2 XOR arg3 equals 81; any other pair returns null. arg0 must be a string
      // or null, or the cast throws, and a null arg0 makes Split throw.
      if ((arg2 ^ arg3) - 81 != 0) return null;
      return ((string)(object)arg0).Split(arg1);
    }

    /// <summary>
    /// The getters and setters below all follow one pattern: they act only when the XOR of their
    /// two key arguments equals the constant shown, and otherwise return null, false or nothing.
    /// </summary>
    internal static ZedGraph.XAxis GetXAxis<T0>(T0 arg0, char arg1, short arg2) where T0 : ZedGraph.GraphPane {
      if ((arg2 ^ arg1) - 50 != 0) return null;
      return arg0.XAxis;
    }

    internal static ZedGraph.Symbol GetSymbol<T0>(T0 arg0, char arg1, int arg2) where T0 : ZedGraph.LineItem {
      if ((arg1 ^ arg2) - 53 != 0) return null;
      return arg0.Symbol;
    }

    internal static Color PickColor(char arg0, int arg1) {
      // The XOR of the two keys, less 52, picks the colour: a result of 0 gives blue, 1 gives the
      // window colour, and anything else gives Color.Empty.
      switch ((arg1 ^ arg0) - 52) {
        case 0:
          return Color.Blue;
        case 1:
          return SystemColors.Window;
        default:
          return default(Color);
      }
    }

    internal static void ApplyControlText<T0, T1>(T0 arg0, T1 arg1, char arg2, char arg3) where T0 : Control
      where T1 : class {
      // There is no default branch, so key pairs other than these two leave the control unchanged.
      switch ((arg2 ^ arg3) - 45) {
        case 0:
          arg0.Name = (string)(object)arg1;
          break;
        case 1:
          arg0.Text = (string)(object)arg1;
          break;
      }
    }

    internal static void SetColumnWidth<T0>(T0 arg0, int arg1, int arg2, int arg3) where T0 : DataGridViewColumn {
      if ((arg3 ^ arg2) - 69 != 0) return;
      arg0.Width = arg1;
    }

    internal static string FormatValue<T0>(ref int arg0, T0 arg1, short arg2, int arg3) where T0 : class {
      // A null format string gives the general numeric format.
      if ((arg2 ^ arg3) - 9 != 0) return null;
      return arg0.ToString((string)(object)arg1);
    }

    internal static bool IsBandVisible<T0>(T0 arg0, short arg1, char arg2) where T0 : DataGridViewBand {
      if ((arg2 ^ arg1) - 52 != 0) return false;
      return arg0.Visible;
    }

    internal static void ClearGridSelection<T0>(T0 arg0, char arg1, short arg2) where T0 : DataGridView {
      if ((arg1 ^ arg2) - 32 != 0) return;
      arg0.ClearSelection();
    }

    internal static string ExtractSpotText<T0>(T0 arg0, int arg1, short arg2) where T0 : DxSpot {
      // The XOR of the two keys, less 32, picks the field (0 to 4); any other result returns null.
      switch ((arg1 ^ arg2) - 32) {
        case 0:
          return arg0.Spotter;
        case 1:
          return arg0.SpotterCty;
        case 2:
          return arg0.Comment;
        case 3:
          return arg0.Mode;
        case 4:
          return DxSpotExt.GetUserString(arg0);
        default:
          return null;
      }
    }

    internal static void StartServer<T0>(T0 arg0, short arg1, short arg2) where T0 : TcpServer {
      if ((arg1 ^ arg2) - 8 != 0) return;
      arg0.Start();
    }

    internal static string GetClassName<T0>(T0 arg0, short arg1, char arg2) where T0 : UserCmdCfg {
      if ((arg2 ^ arg1) - 52 != 0) return null;
      return arg0.ClassName;
    }

    /// <summary>
    /// The name of the member the lambda reads, as UserInfo.GetObjProp gives it.
    /// </summary>
    internal static string GetObjProp<T0>(System.Linq.Expressions.Expression<System.Func<T0, object>> property) {
      return UserInfo.GetObjProp(property);
    }

    internal sealed class HighlightSettings {
      internal string Label;

      internal HighlightSettings() {
      }
    }

    // Type tokens only: the hidden-string calls pass them as their type argument.
    internal sealed class ColorEntry { }
    internal sealed class ColorSetting { }
    internal sealed class HighlightCfgEntry { }
    internal sealed class DotSoundFileToken { }
    internal sealed class SlashSoundFileToken { }
    internal sealed class CloseButtonTextToken { }
  }
}
