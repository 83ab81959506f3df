/*
 * Holds the Dx, Ann and Wx filter sets that make up the filter part of the client configuration,
 * shown as one expandable entry in a property grid. Reset refills each set through its own
 * populate method. The static generic helpers each wrap one member access: setting a ZedGraph
 * label's text, joining strings, writing a DataRow cell, loading a resource, styling a
 * DataGridView and its link column, reading a TCP client's IoCfg and reading a spot's Skimmer
 * flag.
 */
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ArcClientEngine.ArcCfg.Filters;
using ArcInterfaces.Io;
using ArcInterfaces.Spots;
using ArcShared.ArcIo.Tcp;

namespace ArcClientEngine.ArcCfg
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid open this object into child rows for Dx, Ann
    /// and Wx, while ReadOnly(true) stops the grid from replacing those instances.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FilterCfg
    {
        [System.ComponentModel.Description("DX Filter")]
        [System.ComponentModel.ReadOnly(true)]
        public DxFilters Dx { get; set; }

        [System.ComponentModel.Description("Ann Filter")]
        [System.ComponentModel.ReadOnly(true)]
        public AnnFilters Ann { get; set; }

        [System.ComponentModel.Description("Ann Filter")]
        [System.ComponentModel.ReadOnly(true)]
        public WxFilters Wx { get; set; }

        public FilterCfg()
        {
            // The sets are created here so the properties are never null after construction, and
            // Reset only has to fill them.
            Dx = new DxFilters();
            Ann = new AnnFilters();
            Wx = new WxFilters();
        }

        public override string ToString()
        {
            return @"";
        }

        internal void Reset()
        {
            Dx.PopulateFilters();
            // AnnFilters is filled through AddDefaultFilters, while the Dx and Wx sets use
            // PopulateFilters.
            Ann.AddDefaultFilters();
            Wx.PopulateFilters();
        }

        internal static void SetLabelText<T0, T1>(T1 label, T0 text, int key, int check)
            where T0 : class
            where T1 : ZedGraph.Label
        {
            // `as string` gives null for a non-string, so the label text becomes null instead of
            // throwing.
            label.Text = text as string;
        }

        internal static string JoinText<T0, T1>(T1 first, T0 second, char key, int check)
            where T0 : class
            where T1 : class
        {
            // string.Concat treats null as empty, so a non-string argument drops out: "ab" plus a
            // non-string gives "ab".
            return string.Concat(first as string, second as string);
        }

        internal static void SetRowValue<T0, T1, T2>(T0 row, T1 column, T2 value, int key, int check)
            where T0 : DataRow
            where T1 : class
        {
            row[column as string] = value;
        }

        internal static object LoadResource<T0, T1>(T1 manager, T0 name, int key, int check)
            where T0 : class
            where T1 : ResourceManager
        {
            return manager.GetObject(name as string);
        }

        internal static void ApplyCellStyles<T0, T1>(T1 grid, T0 style, int key, short check)
            where T0 : DataGridViewCellStyle
            where T1 : DataGridView
        {
            grid.ColumnHeadersDefaultCellStyle = style;
            // One style object is shared by headers, cells and row headers, so a later change to
            // it shows in all three.
            grid.DefaultCellStyle = style;
            grid.RowHeadersDefaultCellStyle = style;
        }

        internal static void ApplyLinkColors<T0>(T0 column, Color color, short key, char check)
            where T0 : DataGridViewLinkColumn
        {
            column.ActiveLinkColor = color;
            column.LinkColor = color;
        }

        internal static IIoDeviceCfg GetIoDeviceCfg<T0>(T0 client, int key, short check)
            where T0 : TcpClient
        {
            return client.IoCfg;
        }

        internal static string JoinThreeStrings<T0, T1, T2>(T0 first, T2 second, T1 third, int key, char check)
            where T0 : class
            where T1 : class
            where T2 : class
        {
            return string.Concat(first as string, second as string, third as string);
        }

        internal static bool IsSkimmerSpot<T0>(T0 spot, int key, int check)
            where T0 : DxSpot
        {
            return spot.Skimmer;
        }
    }
}
