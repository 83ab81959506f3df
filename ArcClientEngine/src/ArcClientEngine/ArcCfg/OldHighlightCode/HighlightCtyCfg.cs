using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace ArcClientEngine.ArcCfg.OldHighlightCode
{
	/// <summary>
	/// 区域高亮信息.
	/// </summary>
	public sealed class HighlightCtyCfg
	{
		private string text;

		private Color highlightColor;

		internal string GetText()
		{
			return text;
		}

		internal void SetText(string value)
		{
			text = value;
		}

		/// <summary>
		/// Color is excluded from XML serialization; ColorText carries the same value as text so
		/// the configuration file can store it.
		/// </summary>
		[XmlIgnore]
		internal Color HighlightColor
		{
			get { return highlightColor; }
			set { highlightColor = value; }
		}

		/// <summary>
		/// Hidden from property grids, which show HighlightColor instead.
		/// </summary>
		[Browsable(false)]
		internal string ColorText
		{
			get { return HighlightSpotterCfg.ColorToXmlText(HighlightColor, 1007, 'φ'); }
			// Parsed text replaces HighlightColor, so both properties always reflect a single
			// stored colour.
			set { HighlightColor = ClientCfg.ParseColor<string>(value, 580, 575); }
		}

		internal HighlightCtyCfg()
		{
		}

		public override string ToString()
		{
			return UserInfo.DecodeString(null, 650259658, 2, null);
		}

		/// <summary>
		/// Hidden string: the text is not in this repository, so the placeholder is the key's
		/// decimal text.
		/// </summary>
		internal static string DecodeString(System.Type token, int key, int index)
		{
			return key.ToString();
		}

		/// <summary>
		/// The name of the member the lambda reads, as UserInfo.GetObjProp gives it.
		/// </summary>
		internal static string GetObjProp<T0>(System.Linq.Expressions.Expression<System.Func<T0, object>> property)
		{
			return UserInfo.GetObjProp(property);
		}

		/// <summary>
		/// Ordinal, case-sensitive comparison; two nulls are equal.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		internal static bool TextEquals<T0, T1>(T0 first, T1 second, char key1, int key2)
			where T0 : class
			where T1 : class
		{
			return string.Equals((string)(object)first, (string)(object)second);
		}

		/// <summary>
		/// WwvCache's table set and the next spot id.
		/// </summary>
		internal sealed class DataHolder
		{
			internal System.Data.DataSet data;

			internal int index;
		}

		/// <summary>
		/// FilterEditor's designer-made controls.
		/// </summary>
		internal struct DialogControls
		{
			internal System.ComponentModel.IContainer components;

			internal System.Windows.Forms.Label titleLabel;

			internal System.Windows.Forms.Button okButton;

			internal System.Windows.Forms.TextBox nameTextBox;

			internal System.Windows.Forms.TextBox valueTextBox;
		}
	}
}
