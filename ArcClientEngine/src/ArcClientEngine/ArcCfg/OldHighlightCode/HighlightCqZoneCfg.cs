/*
 * Holds one highlight setting made of a title and a color, with the color serialized as text
 * rather than directly. The class also carries small static pass-through helpers: one concatenates
 * values, one sets a tree view's indent, one hands text to spot deserialization and one returns
 * the current application domain. Its nested holder types just group fields for other code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Spots;
using ArcShared.DgvUtils.DgvFilter;
using ArcShared.ExtensionMethods;

namespace ArcClientEngine.ArcCfg.OldHighlightCode
{
	public sealed class HighlightCqZoneCfg
	{
		private string title;

		private Color highlightColor;

		[SpecialName]
		internal string GetTitle()
		{
			return title;
		}

		[SpecialName]
		internal void SetTitle(string value)
		{
			title = value;
		}

		/// <summary>
		/// Excluded from XML serialization; the color is stored through ColorName instead, and both
		/// properties read and write the same field.
		/// </summary>
		[XmlIgnore]
		internal Color HighlightColor
		{
			get
			{
				return highlightColor;
			}
			set
			{
				highlightColor = value;
			}
		}

		/// <summary>
		/// Hidden from property grids. The getter turns the color into text and the setter parses
		/// text back into a color.
		/// </summary>
		[Browsable(false)]
		internal string ColorName
		{
			get
			{
				return HighlightSpotterCfg.ColorToXmlText(HighlightColor, 857, 'Ͱ');
			}
			set
			{
				HighlightColor = ClientCfg.ParseColor<string>(value, 90, 33);
			}
		}

		internal HighlightCqZoneCfg()
		{
		}

		/// <summary>
		/// Returns the same fixed text for every instance, whatever the title is.
		/// </summary>
		public override string ToString()
		{
			return UserInfo.DecodeString(null, 650259314, 2, null);
		}

		static HighlightCqZoneCfg()
		{
			global::Alerts.ConnectSettings.RegisterResourceResolver();
		}

		/// <summary>
		/// Joins the values in the order first, second, third, which is not the order of the type
		/// parameters. The key arguments are ignored.
		/// </summary>
		internal static string ConcatValues<T0, T1, T2>(T2 first, T0 second, T1 third, short key1, int key2)
		{
			return string.Concat(first, second, third);
		}

		internal static void SetTreeIndent<T0>(T0 treeView, int indent, short key1, char key2) where T0 : TreeView
		{
			treeView.Indent = indent;
		}

		/// <summary>
		/// The text is cast to string through object, so at runtime it must be a string or null.
		/// Any other type throws InvalidCastException.
		/// </summary>
		internal static void DeserializeSpot<T0, T1>(T1 spot, T0 text, char key1, int key2) where T0 : class where T1 : DxSpot
		{
			DxSpotExt.DeserializeClient(spot, (string)(object)text);
		}

		internal static AppDomain GetCurrentDomain(char key1, char key2)
		{
			return AppDomain.CurrentDomain;
		}

		internal sealed class FormServices
		{
			internal IContainer Container;

			internal ArcClientObjMgr ObjectManager;

			internal BindingSource Bindings;

			internal DgvFilterManager FilterManager;

			internal string Label;

			internal FormServices()
			{
			}
		}

		internal sealed class StringListHolder
		{
			internal List<string> Items;

			internal StringListHolder()
			{
			}
		}

		internal sealed class DataSetHolder
		{
			internal DataSet DataSet;

			internal DataSetHolder()
			{
			}
		}

		/// <summary>
		/// With auto layout the runtime picks the field order, so this struct cannot be used where
		/// a fixed memory layout is needed, such as interop marshaling.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct FlaggedText
		{
			internal bool Flag;

			internal string Text;
		}
	}
}
