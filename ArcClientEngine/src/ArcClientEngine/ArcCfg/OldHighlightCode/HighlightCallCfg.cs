/*
 * Keeps one highlight entry: a display text and a colour held in a FilterViewer.ColorHolder, with
 * ColorName turning that colour into text and back through HighlightSpotterCfg.ColorToXmlText and
 * ClientCfg.ParseColor. Alongside it are static helpers that each read or set one Windows Forms or
 * DateTime value, join four strings, or pass a call on to UserInfo or UtilsVersion. Two nested
 * types hold connection data as plain fields. The display text is reached only through
 * GetDisplayText and SetDisplayText, and the static constructor registers the resource resolver
 * before the class is first used.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using ArcInterfaces;
using System.Windows.Forms;
using ArcClientEngine.ArcForms;
using System.Drawing;
using ArcShared.ArcUtils;

namespace ArcClientEngine.ArcCfg
{
    namespace OldHighlightCode
    {
        public sealed class HighlightCallCfg
        {
            private string m_DisplayText;

            /// <summary>
            /// Created with each instance, so HighlightColor can be read or set right after
            /// construction without a null check.
            /// </summary>
            private FilterViewer.ColorHolder m_colorSettings = new FilterViewer.ColorHolder();

            /// <summary>
            /// Runs once before the class is first used, registering the same resolver that
            /// ClientCty's static constructor registers.
            /// </summary>
            static HighlightCallCfg()
            {
                global::Alerts.ConnectSettings.RegisterResourceResolver();
            }

            internal HighlightCallCfg()
            {
            }

            /// <summary>
            /// Returns null until SetDisplayText has been called.
            /// </summary>
            internal string GetDisplayText()
            {
                return this.m_DisplayText;
            }

            internal void SetDisplayText(string value)
            {
                this.m_DisplayText = value;
            }

            /// <summary>
            /// The colour lives only in m_colorSettings; both accessors go straight through to its
            /// Value.
            /// </summary>
            [XmlIgnore]
            internal Color HighlightColor
            {
                get
                {
                    return this.m_colorSettings.Value;
                }
                set
                {
                    this.m_colorSettings.Value = value;
                }
            }

            /// <summary>
            /// Carries HighlightColor as text: the getter formats it with
            /// HighlightSpotterCfg.ColorToXmlText, and the setter replaces the colour with whatever
            /// ClientCfg.ParseColor returns for the string. Browsable(false) hides it from property
            /// grids.
            /// </summary>
            [Browsable(false)]
            internal string ColorName
            {
                get
                {
                    return HighlightSpotterCfg.ColorToXmlText(this.HighlightColor, 332, 'ť');
                }
                set
                {
                    this.HighlightColor = ClientCfg.ParseColor<string>(value, 206, 181);
                }
            }

            /// <summary>
            /// The result comes from UserInfo.DecodeString with fixed arguments, so it does not
            /// change with the display text or the colour.
            /// </summary>
            public override string ToString()
            {
                return UserInfo.DecodeString(null, 650259320, 8, null);
            }

            internal static DialogResult ReadDialogResult<T0>(T0 form, short key1, short key2)
                where T0 : Form
            {
                return form.DialogResult;
            }

            /// <summary>
            /// The parts are joined in parameter order (first, second, third, fourth), whatever the
            /// type-parameter order. Each cast throws InvalidCastException for a non-string
            /// argument. Null arguments pass the cast, and string.Concat treats them as empty, so
            /// "a", null, "b", "c" gives "abc".
            /// </summary>
            internal static string ConcatParts<T0, T1, T2, T3>(T2 first, T1 second, T0 third, T3 fourth, int key1, int key2)
                where T0 : class
                where T1 : class
                where T2 : class
                where T3 : class
            {
                return string.Concat((string)(object)first, (string)(object)second, (string)(object)third, (string)(object)fourth);
            }

            internal static int GetRowCount<T0>(T0 grid, char key1, char key2)
                where T0 : DataGridView
            {
                return grid.RowCount;
            }

            internal static void SetThrowException<T0>(T0 args, bool throwException, int key1, char key2)
                where T0 : DataGridViewDataErrorEventArgs
            {
                args.ThrowException = throwException;
            }

            /// <summary>
            /// Reads the minute component, 0 to 59, of the DateTime passed by ref; the value itself
            /// is not changed.
            /// </summary>
            internal static int GetMinute(ref DateTime time, int key1, short key2)
            {
                return time.Minute;
            }

            internal static string GetShortVersion(int key1, short key2)
            {
                return UtilsVersion.ShortVersion;
            }

            /// <summary>
            /// The name of the member the lambda reads, as UserInfo.GetObjProp gives it.
            /// </summary>
            internal static string GetObjProp<T0>(System.Linq.Expressions.Expression<Func<T0, object>> property)
            {
                return UserInfo.GetObjProp(property);
            }

            /// <summary>
            /// Holds fields only; a new record has null strings, zero numbers, false and
            /// DateTime.MinValue until they are assigned.
            /// </summary>
            internal sealed class ConnectSettingsRecord
            {
                internal string Label;
                internal int Size;
                internal string Path;
                internal bool IsActive;
                internal DateTime Timestamp;
                internal long ByteCount;
                internal string Note;

                internal ConnectSettingsRecord()
                {
                }
            }

            /// <summary>
            /// Because it is a struct, a ConnectionBundle is copied on assignment, so setting a
            /// field on one copy leaves the others as they were.
            /// </summary>
            internal struct ConnectionBundle
            {
                internal string Token;
                internal UserInfo User;
                internal DxEmailCfg EmailCfg;
                internal TelnetServerCfg TelnetCfg;
            }
        }
    }
}
