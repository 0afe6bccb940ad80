/*
 * Holds OCR text as a Line made of WordGroups, where each WordGroup carries its text and a
 * TextSourceInfo with page, rectangle in points, orientation, read type and confidence. A Line is
 * built either by a constructor or step by step through AddLine and AddWordGroup, which folds
 * consecutive size-less groups into one. Text rendering, page filtering, pixel rectangles and word
 * lookup all walk WordGroups in list order. Each class serializes a version number first and then
 * its fields in a fixed order, and Deserialize switches on that number, so each version's read
 * order must match the order it was written in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.Text
{
	/// <summary>
	/// A Line is a group of WordGroups, as recognized by OCR.
	/// </summary>
	public class Line : ISerializable
	{
		/// <summary>
		/// Order matters: Text, SelectionPx and SourceInfo all follow this list's order, and
		/// AddWordGroup only ever looks at its last element.
		/// </summary>
		public readonly List<WordGroup> WordGroups = new List<WordGroup>();
		public int WordGroupCount { get { return WordGroups.Count; } }

		public Line()
		{
		}

		/// <summary>
		/// An empty or null text gives a Line with no groups, so WordGroupCount is 0 and Text
		/// returns the prefix.
		/// </summary>
		public Line(string text, TextSourceInfo sourceInfo)
		{
			if (!string.IsNullOrEmpty(text))
				WordGroups.Add(new WordGroup(text, sourceInfo));
		}

		/// <summary>
		/// Unlike the constructor above, this one adds a group even when the text is empty or null.
		/// </summary>
		public Line(string text)
		{
			WordGroups.Add(new WordGroup(text));
		}

		public Line(WordGroup wordGroup)
		{
			WordGroups.Add(wordGroup);
		}

		/// <summary>
		/// The caller's list becomes this Line's list itself, so later changes through either
		/// reference show in both.
		/// </summary>
		public Line(List<WordGroup> wordGroups)
		{
			WordGroups = wordGroups;
		}


		#region ISerializable Members

		public Guid TypeId { get { return new Guid("{76522B7B-C850-4DEE-AF81-0080B69CA9C9}"); } }
		public string Label { get { return "Line"; } }
		public string Category { get { return "Settings"; } }

		/// <summary>
		/// Version 0 holds only the WordGroup array, each element read through
		/// WordGroup.Deserialize.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 0:
					return new Line(reader.ReadArray<WordGroup>().ToList());
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		/// <summary>
		/// Must mirror Deserialize: the version int first, then the array.
		/// </summary>
		public void Serialize(TextSerializer writer)
		{
			writer.Write(0); // Version
			writer.Write(WordGroups.ToArray());
		}

		#endregion

		/// <summary>
		/// Returns all characters of the line.
		/// Words are separated by a space.
		/// Words forming one line are separated by a space.
		/// </summary>
		/// <param name="trim"></param>
		/// <returns></returns>
		public string Text(bool trim)
		{
			return Text("", " ", trim);
		}

		/// <summary>
		/// Returns all characters of the line.
		/// Words are separated by a space.
		/// Words forming one line are separated by a tab (or a space).
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="tab"></param>
		/// <param name="trim"></param>
		/// <returns></returns>
		public string Text(string prefix = "", string tab = " ", bool trim = true)
		{
			// A separator goes only between two sized groups: beforeWord is empty for the first
			// group, and a size-less group neither gets nor passes on a separator. Example with
			// tab " ": sized "A" then sized "B" gives "A B"; sized "A" then size-less "b" gives
			// "Ab".
			StringBuilder sb = new StringBuilder();
			string beforeWord = string.Empty;
			foreach (WordGroup wordGroup in WordGroups)
			{
				sb.Append(wordGroup.Text(beforeWord));
				// HeightPt is 0 exactly when HasSize is false, so this is the same test
				// WordGroup.Text uses to decide whether to apply the prefix.
				beforeWord = (0.0f == wordGroup.HeightPt) ? string.Empty : tab;
			}
			string text = prefix + sb;
			// When trim is true, leading whitespace in the prefix is removed along with the rest.
			return trim ? text.Trim() : text;
		}

		public void AddLine(Line line)
		{
			foreach (WordGroup wordGroup in line.WordGroups)
			{
				AddWordGroup(wordGroup);
			}
		}

		/// <summary>
		/// A new group is kept separate if the list is empty or either side has a size; only when
		/// both the last group and the new one have zero height is the new text glued onto the last
		/// group. The merged group keeps the last group's SourceInfo, and the added object itself
		/// is not stored.
		/// </summary>
		public void AddWordGroup(WordGroup wordGroup)
		{
			if (WordGroups.Count == 0 || WordGroups[WordGroups.Count - 1].HasSize || wordGroup.HasSize)
				WordGroups.Add(wordGroup);
			else // group must consist of consecutive items with size information
				WordGroups[WordGroups.Count - 1].AppendText(wordGroup.Text(""));
		}

		public WordGroup[] PageWordGroups(int pageIndex)
		{
			// Groups with no source info keep PageIndex -1, so they match only a request for page
			// -1.
			return WordGroups.Where(wordGroup => pageIndex == wordGroup.SourceInfo.PageIndex).ToArray();
		}

		public Rectangle[] SelectionPx(float imageDpi, int pageIndex)
		{
			// Converts points to pixels as pt / 72 * dpi, rounding by adding 0.5 and truncating,
			// and treats Right and Bottom as inclusive. Example at 300 dpi: Left 36pt gives 150.5,
			// so 150; Right 72pt gives 300.5, so 300; the width is 300 - 150 + 1 = 151.
			return (from wordGroup in WordGroups
					where pageIndex == wordGroup.SourceInfo.PageIndex
					let leftPx = (int)(wordGroup.SourceInfo.RectanglePt.Left / 72f * imageDpi + 0.5f)
					let topPx = (int)(wordGroup.SourceInfo.RectanglePt.Top / 72f * imageDpi + 0.5f)
					let rightPx = (int)(wordGroup.SourceInfo.RectanglePt.Right / 72f * imageDpi + 0.5f)
					let bottomPx = (int)(wordGroup.SourceInfo.RectanglePt.Bottom / 72f * imageDpi + 0.5f)
					select new Rectangle(leftPx, topPx, rightPx - leftPx + 1, bottomPx - topPx + 1))
				.ToArray();
		}

		public bool ContainsWord(WordGroup wordGroup)
		{
			// The comparison ignores case and outer whitespace on both sides.
			string text = wordGroup.Text("").Trim().ToLower();
			// Text with a space is searched as a substring of each group's text; a single word
			// must equal one space-separated token, so "ab" does not match a group "abc d".
			if (text.Contains(" "))
				return WordGroups.Any(group => group.Text("").Trim().ToLower().Contains(text));
			else
				return WordGroups.Any(group => group.Text("").Trim().ToLower().Split(' ').Contains(text)); 
		}

		public TextSourceInfo SourceInfo()
		{
			// Returns the first sized group's info; if no group has a size, a fresh default with
			// PageIndex -1 and an empty rectangle.
			foreach (WordGroup wordGroup in WordGroups.Where(wordGroup => wordGroup.HasSize))
				return wordGroup.SourceInfo;
			return new TextSourceInfo();
		}
	}

	/// <summary>
	/// Describes where and how a piece of text was read: page index, rectangle in points,
	/// orientation, read type with optional extra info, and confidence.
	/// </summary>
	public class TextSourceInfo : ISerializable
	{
		#region ISerializable Members

		public Guid TypeId { get { return new Guid("{9B053736-65AD-4FA4-A302-6C0D5027B9B7}"); } }
		public string Label { get { return "Text Source Info"; } }
		public string Category { get { return "Settings"; } }

		public override bool Equals(object obj)
		{
			TextSourceInfo other = obj as TextSourceInfo;
			if (null == other)
				return false;
			// FontSize here is derived from RectanglePt.Height, not read from a field;
			// TextTypeInfo takes no part in equality.
			return other.PageIndex == PageIndex
				&& other.RectanglePt.Equals(RectanglePt)
				&& other.Orientation == Orientation
				&& other.ReadTextType == ReadTextType
				&& other.Confidence == Confidence
				&& other.FontSize == FontSize
				;
		}

		/// <summary>
		/// A source whose rectangle has zero height is ignored in favour of the other one; a and b
		/// on different pages or in different orientations give back a unchanged.
		/// </summary>
		public static TextSourceInfo Union(TextSourceInfo a, TextSourceInfo b)
		{
			if (0 == b.RectanglePt.Height)
				return a;
			if (0 == a.RectanglePt.Height)
				return b;
			if (a.PageIndex != b.PageIndex || a.Orientation != b.Orientation)
				return a;
			// Result is the bounding box of both rectangles, with a's type data and the lower
			// confidence. Example: a X=10 Width=20 (Right 30), b X=25 Width=15 (Right 40) give
			// X=10, Width=40-10=30.
			return new TextSourceInfo
			{
				PageIndex = a.PageIndex,
				RectanglePt = new RectangleF
				{
					X = Math.Min(a.RectanglePt.X, b.RectanglePt.X),
					Width = Math.Max(a.RectanglePt.Right, b.RectanglePt.Right) - Math.Min(a.RectanglePt.X, b.RectanglePt.X),
					Y = Math.Min(a.RectanglePt.Y, b.RectanglePt.Y),
					Height = Math.Max(a.RectanglePt.Bottom, b.RectanglePt.Bottom) - Math.Min(a.RectanglePt.Y, b.RectanglePt.Y),
				},
				Orientation = a.Orientation,
				ReadTextType = a.ReadTextType,
				TextTypeInfo = a.TextTypeInfo,
				Confidence = Math.Min(a.Confidence, b.Confidence),
			};
		}

		/// <summary>
		/// Hashing only PageIndex keeps equal objects on equal hashes, since Equals compares
		/// PageIndex too.
		/// </summary>
		public override int GetHashCode()
		{
			return PageIndex.GetHashCode();
		}

		/// <summary>
		/// Each later version appends fields to the previous layout; fields a version lacks keep
		/// their initial values (ReadTextType SetValue, Confidence 0, TextTypeInfo empty).
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();

			switch (version)
			{
				case 0:
					return new TextSourceInfo()
					{
						PageIndex = reader.ReadInt32(),
						RectanglePt = reader.ReadRectangleF(),
						Orientation = (Controls.Orientation)reader.ReadInt32(),
					};
				case 1:
					return new TextSourceInfo()
					{
						PageIndex = reader.ReadInt32(),
						RectanglePt = reader.ReadRectangleF(),
						Orientation = (Controls.Orientation)reader.ReadInt32(),
						ReadTextType = (TextType)reader.ReadInt32(),
						Confidence = reader.ReadInt32(),
					};
				case 2:
					return new TextSourceInfo()
					{
						PageIndex = reader.ReadInt32(),
						RectanglePt = reader.ReadRectangleF(),
						Orientation = (Controls.Orientation)reader.ReadInt32(),
						ReadTextType = (TextType)reader.ReadInt32(),
						Confidence = reader.ReadInt32(),
						m_DeprecatedFontSize = reader.ReadInt32(),
					};
				// In version 3 TextTypeInfo sits between ReadTextType and Confidence, not at the
				// end.
				case 3:
					return new TextSourceInfo()
					{
						PageIndex = reader.ReadInt32(),
						RectanglePt = reader.ReadRectangleF(),
						Orientation = (Controls.Orientation)reader.ReadInt32(),
						ReadTextType = (TextType)reader.ReadInt32(),
						TextTypeInfo = reader.ReadString(),
						Confidence = reader.ReadInt32(),
						m_DeprecatedFontSize = reader.ReadInt32(),
					};
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// Always writes the version 3 layout; the read order in case 3 must match these writes
			// one for one.
			writer.Write(3); // Version
			writer.Write(PageIndex);
			writer.Write(RectanglePt);
			writer.Write((int)Orientation);
			writer.Write((int)ReadTextType);
			writer.Write(TextTypeInfo);
			writer.Write(Confidence);
			// A placeholder int keeps the layout aligned with version 3 reads, which still consume
			// that slot.
			writer.Write(0); // FontSize, deprecated
		}

		#endregion


		public enum TextType
		{
			Printed,
			Written,
			Barcode,
			Mark,
			SetValue,
			PdfText,
		}

		/// <summary>
		/// The array is indexed by the enum's int value, so its entries must stay in the enum's
		/// declaration order; a value outside 0 to 5 throws IndexOutOfRangeException.
		/// </summary>
		public string ReadTextTypeLabel { get { return new string[] { "Printed", "Handwritten", "Barcode", "Mark", "Set value", "PDF text" }[(int)ReadTextType]; } }

		/// <summary>
		/// Takes the rectangle height divided by InflationFactor, rounded half up. Example: height
		/// 12pt gives 10.71 + 0.5, truncated to 11.
		/// </summary>
		public int FontSize { get { return (int)(RectanglePt.Height / InflationFactor + 0.5f); } }

		/// <summary>
		/// -1 marks a source with no page; PageWordGroups and SelectionPx compare against this
		/// value directly.
		/// </summary>
		public int PageIndex = -1;
		public RectangleF RectanglePt = new RectangleF();
		public Controls.Orientation Orientation;
		public TextType ReadTextType = TextType.SetValue;
		public string TextTypeInfo = "";
		public int Confidence = 0;
		public const float InflationFactor = 1.12f;
		private int m_DeprecatedFontSize = 0;
	}

	/// <summary>
	/// One piece of recognised text with its source info; a zero-height rectangle marks it as
	/// size-less, which decides how Line joins and spaces it.
	/// </summary>
	public class WordGroup : ISerializable
	{
		#region ISerializable Members

		public Guid TypeId { get { return new Guid("{00C1CF35-0C39-413F-BF83-09B73A34EE15}"); } }
		public string Label { get { return "Word Group"; } }
		public string Category { get { return "Settings"; } }

		#endregion

		public TextSourceInfo SourceInfo = new TextSourceInfo();
		/// <summary>
		/// Set only by the constructors and Deserialize.
		/// </summary>
		public float FirstCharSize { get; private set; } = 0.0f;
		private string m_Text;

		public WordGroup()
		{
		}

		/// <summary>
		/// Builds the rectangle from edge coordinates, so width is rightPt - leftPt and height is
		/// bottomPt - topPt, each converted to float.
		/// </summary>
		public WordGroup(string text, int pageIndex, double leftPt, double topPt, double rightPt, double bottomPt, Controls.Orientation orientation, float firstCharSize, TextSourceInfo.TextType textType, int confidence)
			: this(text, new TextSourceInfo
				{
					PageIndex = pageIndex,
					RectanglePt = new RectangleF(Convert.ToSingle(leftPt), Convert.ToSingle(topPt), Convert.ToSingle(rightPt - leftPt), Convert.ToSingle(bottomPt - topPt)),
					Orientation = orientation,
					ReadTextType = textType,
					Confidence = confidence,
				}, firstCharSize)
		{
		}

		/// <summary>
		/// Same as the previous constructor, but also fills TextTypeInfo.
		/// </summary>
		public WordGroup(string text, int pageIndex, double leftPt, double topPt, double rightPt, double bottomPt, Controls.Orientation orientation, float firstCharSize, TextSourceInfo.TextType textType, int confidence, string textTypeInfo)
			: this(text, new TextSourceInfo
			{
				PageIndex = pageIndex,
				RectanglePt = new RectangleF(Convert.ToSingle(leftPt), Convert.ToSingle(topPt), Convert.ToSingle(rightPt - leftPt), Convert.ToSingle(bottomPt - topPt)),
				Orientation = orientation,
				ReadTextType = textType,
				Confidence = confidence,
				TextTypeInfo = textTypeInfo,
			}, firstCharSize)
		{
		}

		public WordGroup(string text, TextSourceInfo sourceInfo = null, float firstCharSize = 0.0f)
		{
			m_Text = text;
			// A null sourceInfo becomes a default one, so SourceInfo is never null after this
			// constructor.
			SourceInfo = sourceInfo ?? new TextSourceInfo();
			FirstCharSize = firstCharSize;
		}

		public string Text(string prefix = "")
		{
			// The prefix is dropped for size-less groups, which is why Line.Text can pass a
			// separator to every group.
			return (HasSize ? prefix : string.Empty) + m_Text;
		}

		public void SetText(string text)
		{
			m_Text = text;
		}

		public void AppendText(string text)
		{
			m_Text += text;
		}

		public void ToUpper()
		{
			m_Text = m_Text.ToUpper();
		}

		/// <summary>
		/// Any nonzero height counts, including a negative one from a bottom edge above the top
		/// edge.
		/// </summary>
		public bool HasSize => 0 != HeightPt;

		public float WidthPt => SourceInfo.RectanglePt.Width;

		public float HeightPt => SourceInfo.RectanglePt.Height;


		/// <summary>
		/// Reads text, then the nested TextSourceInfo, then FirstCharSize, the order Serialize
		/// writes them in.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 0:
					return new WordGroup()
					{
						m_Text = reader.ReadString(),
						SourceInfo = reader.Read<TextSourceInfo>(),
						FirstCharSize = reader.ReadSingle(),
					};
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0); // Version
			writer.Write(m_Text);
			writer.Write(SourceInfo);
			writer.Write(FirstCharSize);
		}
	}
}
