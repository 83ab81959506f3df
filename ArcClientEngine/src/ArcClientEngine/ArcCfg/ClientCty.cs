/*
 * Holds a download address and a set of small static helpers, each of which sets or reads one
 * Windows Forms, data, file-watcher or delegate value on the object passed in and returns that
 * value where there is one. The generic parameters only narrow the accepted type, and each result
 * comes from the first arguments alone, except in PickGridColor, where the two keys choose the
 * colour. SetDefaultUrl fills Url through HighlightCtyCfg.DecodeString, and the static constructor
 * registers the resource resolver before any of this runs.
 */
using System;
using ArcInterfaces;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ArcClientEngine.ArcCfg.OldHighlightCode;

namespace ArcClientEngine.ArcCfg
{
    public class ClientCty
    {
        /// <summary>
        /// Url wraps _ClientCtyUrl with no checks, so null or empty values are stored as given; it
        /// stays null until it is set or SetDefaultUrl runs.
        /// </summary>
        [Description("Download url")]
        public string Url
        {
            get
            {
                return _ClientCtyUrl;
            }
            set
            {
                _ClientCtyUrl = value;
            }
        }

        private string _ClientCtyUrl;

        /// <summary>
        /// Overwrites any Url already set with the string HighlightCtyCfg.DecodeString returns for
        /// the HighlightCallCfg type and these two fixed numbers.
        /// </summary>
        internal void SetDefaultUrl()
        {
            Url = HighlightCtyCfg.DecodeString(typeof(HighlightCallCfg), 1414816569, 7);
        }

        public ClientCty()
        {

        }

        /// <summary>
        /// Runs once, before the first instance or static member of the class is used, so the
        /// resolver is registered before SetDefaultUrl decodes anything.
        /// </summary>
        static ClientCty()
        {
            global::Alerts.ConnectSettings.RegisterResourceResolver();
        }

        /// <summary>
        /// The row comes from table.NewRow, so it has the table's columns but is not yet added to
        /// its Rows collection.
        /// </summary>
        internal static DataRow CreateRow<T0>(T0 table, int key1, short key2)
            where T0 : DataTable
        {
            return table.NewRow();
        }

        internal static void SetUseVisualStyleBackColor<T0>(T0 button, bool useVisualStyle, char key1, short key2)
            where T0 : ButtonBase
        {
            button.UseVisualStyleBackColor = useVisualStyle;
        }

        internal static void SetAnchor<T0>(T0 control, AnchorStyles anchor, char key1, char key2)
            where T0 : Control
        {
            control.Anchor = anchor;
        }

        internal static void SetAlternatingRowsStyle<T0, T1>(T0 grid, T1 style, char key1, int key2)
            where T0 : DataGridView
            where T1 : DataGridViewCellStyle
        {
            grid.AlternatingRowsDefaultCellStyle = style;
        }

        /// <summary>
        /// DynamicInvoke passes args in order to the delegate's target; an exception thrown by the
        /// target comes back wrapped in a TargetInvocationException.
        /// </summary>
        internal static object InvokeDelegate<T0>(T0 handler, object[] args, int key1, char key2)
            where T0 : Delegate
        {
            return handler.DynamicInvoke(args);
        }

        internal static void SetColumnHeadersHeightSizeMode<T0>(T0 grid, DataGridViewColumnHeadersHeightSizeMode mode, char key1, short key2)
            where T0 : DataGridView
        {
            grid.ColumnHeadersHeightSizeMode = mode;
        }

        internal static void SetNotifyFilter<T0>(T0 watcher, NotifyFilters filters, short key1, int key2)
            where T0 : FileSystemWatcher
        {
            watcher.NotifyFilter = filters;
        }

        internal static object GetConvertValue<T0>(T0 args, short key1, int key2)
            where T0 : ConvertEventArgs
        {
            return args.Value;
        }

        /// <summary>
        /// ImageList and ImageListStreamer are sealed, so they cannot be the constraints; the casts
        /// throw for any other types.
        /// </summary>
        internal static void SetImageStream<T0, T1>(T1 list, T0 stream, int key1, int key2)
            where T0 : class
            where T1 : class
        {
            ((ImageList)(object)list).ImageStream = (ImageListStreamer)(object)stream;
        }

        /// <summary>
        /// Grid style colours: key1 XOR key2 less 48 gives 0 highlight text, 1 control, 2 control
        /// text; any other pair gives Color.Empty.
        /// </summary>
        internal static System.Drawing.Color PickGridColor(char key1, int key2)
        {
            // For example, with key1 '0' (48) and key2 1, 1 XOR 48 is 49, and 49 less 48 is 1, so
            // SystemColors.Control is returned; key2 0 with the same key1 gives HighlightText.
            switch ((key2 ^ key1) - 48)
            {
                case 0:
                    return System.Drawing.SystemColors.HighlightText;
                case 1:
                    return System.Drawing.SystemColors.Control;
                case 2:
                    return System.Drawing.SystemColors.ControlText;
                default:
                    return System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Returns SystemColors.HighlightText for any keys, the same colour PickGridColor gives for
        /// case 0.
        /// </summary>
        internal static System.Drawing.Color GetHighlightTextColor(char key1, int key2)
        {
            return System.Drawing.SystemColors.HighlightText;
        }
    }
}
