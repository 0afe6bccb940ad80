/*
 * Configures and runs a field whose value is delimited text, treated as a table of rows and typed
 * columns. Settings are written with a version tag and read back by Deserialize, which accepts
 * versions 0 through 4. CreateField builds the FieldCsv control, stores the values and validity it
 * works on, and re-raises the control's events. Members that use m_Control without a null check
 * need CreateField to have run and Close not yet. Preprocess and Error both parse the value into
 * rows: the first lets each enabled column rewrite cells and feed sibling columns, the second
 * records the first failing cell in ErrorCell.
 */
using System;
using System.Drawing;
using System.Linq;
using EvlaNia.Controls;
using System.Windows.Forms;
using System.Collections.Generic;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.Actions.Validate.Fields.Csv.Column;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.Properties;
using EvlaNia.Text;
using Database = EvlaNia.Actions.Validate.Fields.Csv.Column.CsvColumnDatabase;
using Date = EvlaNia.Actions.Validate.Fields.Csv.Column.CsvColumnDate;
using Number = EvlaNia.Actions.Validate.Fields.Csv.Column.CsvColumnNumber;

using CsvText = EvlaNia.Actions.Extract.Format.CSV.Types.CsvText;
namespace EvlaNia.Actions.Validate.Fields.Csv
{
	/// <summary>
	/// One instance serves first as a settings holder edited by Setup and persisted by Serialize,
	/// and after CreateField as the live wrapper around its FieldCsv control.
	/// </summary>
	public class ValidateCsv : IValidateField, ISerializable
	{
		/// <summary>
		/// Each of these events is raised from the handler CreateField attaches to the FieldCsv
		/// event of the same name, with this object as sender and the control's arguments passed
		/// on.
		/// </summary>
		public event EventHandler FocusChanged;
		public event EventHandler RowChanged;
		public event EventHandler ColumnChanged;
		public event EventHandler ValueChanged;
		public event EventHandler HighlightChanged;
		public event EventHandler CheckChanged;

		public string FieldLabel { get; set; }
		public int PageNumber { get; set; }

		// Deprecated, saved for deserialization
		private bool m_DeprecatedAllowExtractText;
		private int m_DeprecatedDefaultTool;
		private ExtractTextSettings m_DeprecatedExtractTextSettings;

		/// <summary>
		/// Null until CreateField and again after Close; Value, DocumentIndex, FocusDocument,
		/// DontHide, ExtractedText and CheckCellValidity read it without a null check.
		/// </summary>
		private FieldCsv m_Control;
		private IDictionary<Guid, object> m_Share;
		private ServerInfo m_ServerInfo;
		private Guid m_WorkflowId;
		/// <summary>
		/// Holds the result of DeepCopy on the values given to CreateField, and is the dictionary
		/// handed to the control.
		/// </summary>
		private IDictionary<Guid, FieldValue> m_FieldValues;
		private FieldValue m_FieldValue;
		/// <summary>
		/// Last validity result; while it is NotChecked, the first accepted HasBeenFocused
		/// assignment promotes it to Valid.
		/// </summary>
		private Validity m_Valid;

		public bool AllowExtractText
		{
			get
			{
				// Reads the setting of the column the control is currently on, so the answer
				// changes as the user moves between columns; with no control it is false.
				return (null != m_Control) && Columns[m_Control.ColumnIndex].AllowExtractText;
			}
		}

		public int DefaultTool
		{
			get
			{
				if (null != m_Control)
				{
					return Columns[m_Control.ColumnIndex].DefaultTool;
				}
				return 0;
			}
		}

		public ExtractTextSettings ExtractTextSettings
		{
			get
			{
				if (null != m_Control)
				{
					return Columns[m_Control.ColumnIndex].ExtractTextSettings;
				}
				// Without a control a new default settings object is returned on each call.
				return new ExtractTextSettings();
			}
		}

		public bool Required { get; }

		public Guid TypeId
		{
			// Builds the same Guid from one fixed text on every call, so all instances report one
			// type id.
			get { return new Guid("{5E61FEDD-7347-45D5-BC0D-73AD8E18F716}"); }
		}

		public string Label
		{
			get { return "CSV"; }
		}

		public override string ToString()
		{
			return Name;
		}

		public string Category
		{
			get { return "Validation"; }
		}

		public string Name { get; set; }

		public Guid[] FieldIds
		{
			// Only a single id is kept; the getter wraps it in a one-element array.
			get { return new[] { m_FieldId }; }
			set
			{
				// The value must hold at least one element; extra elements are ignored, and an
				// empty id also clears Name and FieldLabel.
				m_FieldId = value[0];
				if (Guid.Empty == m_FieldId)
				{
					Name = FieldLabel = string.Empty;
				}
			}
		}

		public bool Enabled { get; set; }

		public string Description { get; set; }

		public string Settings(Field[] fields)
		{
			Name = Field.IdToLabel(fields, m_FieldId, Name);
			var settings = new List<string>();

			return String.Join(", ", settings);
		}

		public string ErrorText { get; private set; }

		/// <summary>
		/// X is the column index and Y the row index of the cell that failed; (-1, -1) means no
		/// cell is recorded.
		/// </summary>
		private Point m_ErrorCell = new Point(-1, -1);

		public Point ErrorCell
		{
			get
			{
				return m_ErrorCell;
			}
			// Also pushes the cell to the control when one exists, so its highlight follows the
			// stored value.
			private set
			{
				if (null != m_Control)
				{
					m_Control.ErrorCell = value;
				}
				m_ErrorCell = value;
			}
		}

		public void ClearField()
		{
			m_FieldId = Guid.Empty;
			Name = FieldLabel = string.Empty;
		}

		/// <summary>
		/// new Guid() is Guid.Empty, so the chained constructor's FieldIds assignment clears Name
		/// and FieldLabel.
		/// </summary>
		public ValidateCsv()
			: this(new Guid())
		{
		}

		public ImageSelection ImageSelection = new ImageSelection();

		public FieldView View { get; set; } = FieldView.InputManualNavigation;

		public ScaleMode ZoomType = ScaleMode.FitHorizontal;
		public int FontSize = 12;

		/// <summary>
		/// Used by Error to build a one-line placeholder when the value is empty and passed to the
		/// control; parsing itself detects the delimiter from the first line of the value.
		/// </summary>
		public string Delimiter = ",";
		public bool AlwaysCheck = false;

		public bool HighlightWidth = true;
		public Actions.Validate.Fields.Csv.Column.ICsvColumn[] Columns = new ICsvColumn[0];

		/// <summary>
		/// Not written by Serialize, so it stays true after Deserialize; it is only passed to the
		/// control.
		/// </summary>
		public bool EnsureOneLine = true;

		public int LineCount = 5;

		/// <summary>
		/// Deserialize assigns this directly rather than through FieldIds, so reading an empty id
		/// does not clear Name or FieldLabel.
		/// </summary>
		public Guid m_FieldId = Guid.Empty;
		/// <summary>
		/// Cleared while the Value setter runs so that change events raised by a programmatic
		/// assignment do not mark the field as focused.
		/// </summary>
		private bool m_AllowHasBeenFocused = true;
		/// <summary>
		/// Returned by FieldData when no control exists; CreateField replaces it with the data it
		/// is given.
		/// </summary>
		private IFieldData m_FieldData = new FieldDataCsv();

		public static void WriteTempLog(string message, bool toLogFile = false)
		{
		}

		public ValidateCsv(Guid id)
		{
			Enabled = true;
			Description = string.Empty;
			PageNumber = 1;

			// Going through the FieldIds setter means an empty id also leaves Name and FieldLabel
			// empty.
			FieldIds = new[] { id };
		}

		/// <summary>
		/// Returns a new instance rather than filling this one; each branch reads values in exactly
		/// the order the matching version wrote them.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				// Version 0 carries the field-level extract settings and no column list, so
				// Columns keeps its empty default.
				case 0:
					{
						var field = new ValidateCsv();
						field.Name = reader.ReadString();
						field.m_FieldId = reader.ReadGuid();
						field.FieldLabel = reader.ReadString();
						field.Enabled = reader.ReadBoolean();
						field.Description = reader.ReadString();
						field.ImageSelection = reader.Read<ImageSelection>();
						field.View = (FieldView)reader.ReadInt32();
						field.PageNumber = reader.ReadInt32();
						field.ZoomType = (ScaleMode)reader.ReadInt32();
						field.FontSize = reader.ReadInt32();
						field.m_DeprecatedExtractTextSettings = reader.Read<ExtractTextSettings>();
						field.m_DeprecatedAllowExtractText = reader.ReadBoolean();
						field.m_DeprecatedDefaultTool = reader.ReadInt32();
						field.HighlightWidth = reader.ReadBoolean();
						field.LineCount = reader.ReadInt32();
						return field;
					}
				// Version 1 is version 0 followed by the column list.
				case 1:
					{
						var field = new ValidateCsv();
						field.Name = reader.ReadString();
						field.m_FieldId = reader.ReadGuid();
						field.FieldLabel = reader.ReadString();
						field.Enabled = reader.ReadBoolean();
						field.Description = reader.ReadString();
						field.ImageSelection = reader.Read<ImageSelection>();
						field.View = (FieldView)reader.ReadInt32();
						field.PageNumber = reader.ReadInt32();
						field.ZoomType = (ScaleMode)reader.ReadInt32();
						field.FontSize = reader.ReadInt32();
						field.m_DeprecatedExtractTextSettings = reader.Read<ExtractTextSettings>();
						field.m_DeprecatedAllowExtractText = reader.ReadBoolean();
						field.m_DeprecatedDefaultTool = reader.ReadInt32();
						field.HighlightWidth = reader.ReadBoolean();
						field.LineCount = reader.ReadInt32();
						field.Columns = DeserializeColumns(reader);
						return field;
					}
				// Version 2 drops the field-level extract settings, which moved into each column.
				case 2:
					{
						var field = new ValidateCsv();
						field.Name = reader.ReadString();
						field.m_FieldId = reader.ReadGuid();
						field.FieldLabel = reader.ReadString();
						field.Enabled = reader.ReadBoolean();
						field.Description = reader.ReadString();
						field.ImageSelection = reader.Read<ImageSelection>();
						field.View = (FieldView)reader.ReadInt32();
						field.PageNumber = reader.ReadInt32();
						field.ZoomType = (ScaleMode)reader.ReadInt32();
						field.FontSize = reader.ReadInt32();
						field.HighlightWidth = reader.ReadBoolean();
						field.LineCount = reader.ReadInt32();
						field.Columns = DeserializeColumns(reader);
						return field;
					}
				case 3:
				case 4:
					{
						var field = new ValidateCsv();
						field.Name = reader.ReadString();
						field.m_FieldId = reader.ReadGuid();
						field.FieldLabel = reader.ReadString();
						field.Enabled = reader.ReadBoolean();
						field.Description = reader.ReadString();
						field.ImageSelection = reader.Read<ImageSelection>();
						field.View = (FieldView)reader.ReadInt32();
						field.PageNumber = reader.ReadInt32();
						field.ZoomType = (ScaleMode)reader.ReadInt32();
						field.FontSize = reader.ReadInt32();
						// Only version 4 stores the delimiter, after FontSize; a version 3 record
						// keeps the "," default.
						if (3 < version)
						{
							field.Delimiter = reader.ReadString();
						}
						field.AlwaysCheck = reader.ReadBoolean();
						field.HighlightWidth = reader.ReadBoolean();
						field.LineCount = reader.ReadInt32();
						field.Columns = DeserializeColumns(reader);
						return field;
					}
			}
			// Any version other than 0 to 4 ends here.
			throw new DeserializeException(GetType(), version);
		}

		internal void FocusDocument(int documentIndex)
		{
			// Needs a control created by CreateField.
			m_Control.FocusDocument(documentIndex);
		}

		/// <summary>
		/// The count written first by SerializeColumns sizes the array, then each entry is read by
		/// Field.DeserializeField given the prototypes from CsvColumnTypes; SerializeColumns writes
		/// each column's TypeId ahead of its data.
		/// </summary>
		public static Actions.Validate.Fields.Csv.Column.ICsvColumn[] DeserializeColumns(TextDeserializer reader)
		{
			var values = new Actions.Validate.Fields.Csv.Column.ICsvColumn[reader.ReadInt32()];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = (Actions.Validate.Fields.Csv.Column.ICsvColumn)Field.DeserializeField(reader, CsvColumnTypes());
			}

			return values;
		}

		/// <summary>
		/// Builds new prototype instances on every call, one per column kind, for
		/// DeserializeColumns.
		/// </summary>
		public static Actions.Validate.Fields.Csv.Column.ICsvColumn[] CsvColumnTypes()
		{
			return new Actions.Validate.Fields.Csv.Column.ICsvColumn[]
			{
				new CsvColumnDatabase(),
				new CsvColumnDate(),
				new CsvColumnNumber(),
				new CsvColumnText(),
			};
		}

		public void Serialize(TextSerializer writer)
		{
			// Always writes version 4, so the writes below must stay in the order the version 3
			// and 4 branch of Deserialize reads them.
			writer.Write(4);
			writer.Write(Name);
			writer.Write(m_FieldId);
			writer.Write(FieldLabel);
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(ImageSelection);
			writer.Write((int)View);
			writer.Write(PageNumber);
			writer.Write((int)ZoomType);
			writer.Write(FontSize);
			writer.Write(Delimiter);
			writer.Write(AlwaysCheck);
			writer.Write(HighlightWidth);
			writer.Write(LineCount);
			SerializeColumns(writer, Columns);
		}

		public static void SerializeColumns(TextSerializer writer, Actions.Validate.Fields.Csv.Column.ICsvColumn[] values)
		{
			// Count prefix that DeserializeColumns uses to size its array before reading the
			// entries.
			writer.Write(values.Length);
			foreach (var column in values)
			{
				writer.Write(column.TypeId);
				writer.Write(column);
			}
		}

		public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId,
			TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality,
			string fieldNumber, Field[] fields, Field[] freeFields)
		{
			using (var dialog = new ValidateCsvSetupDialog(appSettings, this, fieldNumber, serverInfo, testFolder, passwords, fitTypes, pageSize, jpegQuality, fields, freeFields))
			{
				// True only when the dialog closes with OK; the using block disposes the dialog
				// either way.
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}

		/// <summary>
		/// Must run before any member that dereferences m_Control; it records the context, builds
		/// the control in read-only mode when View is ReadOnly, and wires all six control events.
		/// </summary>
		public Control CreateField(IDictionary<Guid, object> share, AppSettings appSettings, ServerInfo serverInfo,
			Guid workflowId,
			bool hideIfNotFocused, IDictionary<Guid, FieldValue> fieldValues, Validity validity, IFieldData data,
			int tabIndex)
		{
			WriteTempLog("VC.Create Field\r\n", true);
			m_Share = share;
			m_ServerInfo = serverInfo;

			m_WorkflowId = workflowId;
			m_FieldValues = fieldValues.DeepCopy();

			// Taken from the dictionary the caller passed, not from the copy stored just above.
			m_FieldValue = fieldValues.GetValue(m_FieldId);
			m_Valid = validity;
			m_FieldData = data;
			m_Control = new FieldCsv(share, serverInfo, tabIndex, FieldLabel, FieldView.ReadOnly == View, hideIfNotFocused, m_FieldValues, LineCount, m_FieldValue, m_Valid, data, Delimiter, Columns, EnsureOneLine);
			m_Control.FocusChanged += field_FocusChanged;
			m_Control.RowChanged += field_RowChanged;
			m_Control.ColumnChanged += field_ColumnChanged;
			m_Control.ValueChanged += field_ValueChanged;
			m_Control.HighlightChanged += field_HighlightChanged;
			m_Control.CheckChanged += field_CheckChanged;
			return m_Control;
		}

		public void SetAlwaysCheck(bool set, IDictionary<Guid, FieldValue> fieldValues)
		{
		}

		private void field_FocusChanged(object sender, EventArgs e)
		{
			// Other argument types are forwarded without touching the focus state.
			var focusChangedEventArgs = e as FocusChangedEventArgs;
			if (null != focusChangedEventArgs)
			{
				// Only leaving the control marks the field as focused; entering it does not.
				if (!focusChangedEventArgs.Enter)
				{
					HasBeenFocused = true;
				}
			}

			FocusChanged?.Invoke(this, e);
		}

		private void field_RowChanged(object sender, EventArgs e)
		{
			RowChanged?.Invoke(this, e);
		}

		private void field_ColumnChanged(object sender, EventArgs e)
		{
			WriteTempLog("VC.ColumnChanged:" + m_Control.Value.Value.Text(" ", "", " ", true) + "\r\n");
			ColumnChanged?.Invoke(this, e);
		}

		private void field_ValueChanged(object sender, EventArgs e)
		{
			WriteTempLog("VC.ValueChanged:" + m_Control.Value.Value.Text(" ", "", " ", true) + "\r\n");
			// Any edit marks the field focused, except while the Value setter runs, because the
			// flag it clears makes the HasBeenFocused setter ignore the request.
			HasBeenFocused = true;
			ValueChanged?.Invoke(this, e);
		}

		private void field_HighlightChanged(object sender, EventArgs e)
		{
			WriteTempLog("VC.HighlightChanged\r\n");
			((HighlightChangedEventArgs)e).PageWidth = HighlightWidth;
			HighlightChanged?.Invoke(this, e);
		}

		public int DocumentIndex()
		{
			return m_Control.DocumentIndex();
		}

		private void field_CheckChanged(object sender, System.EventArgs e)
		{
			WriteTempLog("VC.HighlightChanged\r\n");
			CheckChanged?.Invoke(this, e);
		}

		/// <summary>
		/// Reads and writes go straight to the control, so CreateField must have run.
		/// </summary>
		public FieldValue Value
		{
			get
			{
				WriteTempLog("VC.Value.Get:" + m_Control.Value.Value.Text(" ", "", " ", true) + "\r\n");
				return m_Control.Value;
			}
			set
			{
				try
				{
					WriteTempLog("VC.Value.Set:" + value.Value.Text(" ", "", " ", true) + "\r\n");
					// The finally block restores the flag even if the control's setter throws, so
					// later user edits still mark the field focused.
					m_AllowHasBeenFocused = false;
					m_Control.Value = value;
				}
				finally
				{
					m_AllowHasBeenFocused = true;
				}
			}
		}

		private bool m_HasBeenFocused = false;

		/// <summary>
		/// A one-way latch: assigning false throws, and assigning true is ignored while
		/// m_AllowHasBeenFocused is cleared.
		/// </summary>
		public bool HasBeenFocused
		{
			get
			{
				return m_HasBeenFocused;
			}
			set
			{
				if (!value)
				{
					throw new Exception("Unable to reset HasBeenFocused.");
				}

				if (m_AllowHasBeenFocused)
				{
					m_HasBeenFocused = true;
					// A field left NotChecked (must be validated) becomes Valid and loses its
					// error text the first time the user touches it.
					if (Validity.NotChecked == m_Valid)
					{
						m_Control.Valid = m_Valid = Validity.Valid;
						ErrorText = string.Empty;
					}
				}
			}
		}

		public void HaveAllBeenFocused()
		{
			HasBeenFocused = true;
			// Marks the field, then asks the control to mark its cells, so the per-cell focus
			// checks in Error stop reporting untouched cells.
			m_Control.HaveAllBeenFocused();
		}

		public List<Guid> HiddenFieldIds
		{
			get
			{
				return new List<Guid>();
			}
		}

		public void CloseFieldType(IDictionary<Guid, object> share)
		{
		}

		public void Close()
		{
			// A second call finds the control already null and does nothing.
			if (null != m_Control)
			{
				m_Control.Dispose();
				m_Control = null;
			}
		}

		/// <summary>
		/// Rewrites the field value in place: each parsed row is run through every enabled column's
		/// Preprocess and MapLineFields, then reformatted and joined with the detected delimiter
		/// into one line of a new block.
		/// </summary>
		public void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo,
			IDictionary<Guid, FieldValue> fieldValues,
			IDictionary<Guid, FieldValue> documentMappedValues)
		{
			m_ServerInfo = serverInfo;
			FieldValue fieldValue = fieldValues.GetValue(m_FieldId);

			char delimiter;
			var lines = LinesFromCsv(fieldValue.Value, Columns, out delimiter);

			var block = new EvlaNia.Text.Block();
			for (int i = 0; i < lines.Count; i++)
			{
				var line = lines[i];
				while (line.Count < Columns.Length)
				{
					line.Add(new CsvValue());
				}

				var columnValues = line.ToArray();
				for (int column = 0; column < columnValues.Length; column++)
				{
					// An exception from one column is dropped and the loop moves on to the next
					// column of the same row.
					try
					{
						var field = Columns[column];
						if (field.Enabled)
						{
							// Each column gets a fresh dictionary, so values one column produces
							// are not seen by the next column's Preprocess.
							var scratchFieldValues = new Dictionary<Guid, FieldValue>();
							field.Preprocess(share, serverInfo, fieldValues, Columns, columnValues, scratchFieldValues);
							MapLineFields(share, serverInfo, fieldValues, Columns, columnValues, field, scratchFieldValues);
						}
					}
					catch
					{
					}
				}

				var textValues = new List<string>();
				foreach (var csvValue in columnValues)
				{
					// Each cell is reformatted by CsvText.Format, which also receives whether the
					// parsed cell had an equal sign.
					textValues.Add(CsvText.Format(csvValue.Value, csvValue.HasEqualSign));
				}

				// Row i takes its source info from line i of the original block, which relies on
				// one parsed row per text line.
				block.AddLine(new Line(new WordGroup(string.Join(delimiter.ToString(), textValues),
					fieldValue.Value.Lines[i].SourceInfo())));
			}

			// Replaces the entry in the caller's dictionary; later reads of this field see the
			// rebuilt block.
			fieldValues.SetValue(m_FieldId, new FieldValue(block));
		}

		/// <summary>
		/// An empty block gives an empty list and a ',' delimiter; otherwise the delimiter is
		/// detected from the first line and every row is cut to exactly columns.Length values.
		/// </summary>
		public static List<List<CsvValue>> LinesFromCsv(EvlaNia.Text.Block value, Actions.Validate.Fields.Csv.Column.ICsvColumn[] columns, out char delimiter)
		{
			delimiter = ',';

			var retValues = new List<List<CsvValue>>();
			if (0 < value.Lines.Count)
			{
				using (var memoryStream = new System.IO.MemoryStream())
				{
					delimiter = EvlaNia.MetaServer.CsvParser.Delimiter(value.Lines[0].Text(true));
					
					var memoryWriter = new System.IO.StreamWriter(memoryStream, System.Text.Encoding.UTF8);
					// Lines are joined with CRLF so the parser sees one text line per block line.
					memoryWriter.WriteLine(value.Text("\r\n", "", " ", true));
					// Flushing moves the written bytes into the stream, and rewinding lets the
					// reader start from the first byte.
					memoryWriter.Flush();
					memoryStream.Position = 0;

					using (var reader = new System.IO.StreamReader(memoryStream))
					{
						int columnCount = columns.Length;
						foreach (var lineFields in EvlaNia.MetaServer.CsvParser.ParseEx(reader, delimiter, '"', columnCount))
						{
							var fields = new List<CsvValue>();
							for (int i = 0; i < columnCount; i++)
							{
								// Reads the first columnCount values of each parsed row, so
								// ParseEx must return at least that many.
								fields.Add(lineFields[i]);
							}

							retValues.Add(fields);
						}
					}
				}
			}

			return retValues;
		}

		public bool PostValidate(IDictionary<Guid, FieldValue> fieldValues)
		{
			return true;
		}

		public bool MapFields(IDictionary<Guid, FieldValue> mappedValues)
		{
			return false;
		}

		public IValidateField[] Fields { get; private set; }

		/// <summary>
		/// Finds the first column whose FieldId equals the key, writes the value's text into that
		/// cell of the row and returns the column index, or -1 when no column matches.
		/// </summary>
		private static int SetColumnValue(Actions.Validate.Fields.Csv.Column.ICsvColumn[] columns, CsvValue[] fieldValues, KeyValuePair<Guid, FieldValue> kvp)
		{
			for (int i = 0; i < columns.Length; i++)
			{
				if (columns[i].FieldId == kvp.Key)
				{
					fieldValues[i].Value = kvp.Value.Value.Text(" ", "", " ", true);
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Feeds values a column's Preprocess produced into the row: for each one that lands in a
		/// column, the same column is run again, and its new results are written too when they
		/// introduce ids beyond the column's own id and the first round's keys.
		/// </summary>
		private static void MapLineFields(IDictionary<Guid, object> share, ServerInfo serverInfo,
			IDictionary<Guid, FieldValue> fieldValues,
			Actions.Validate.Fields.Csv.Column.ICsvColumn[] columns, CsvValue[] columnValues, Actions.Validate.Fields.Csv.Column.ICsvColumn field,
			IDictionary<Guid, FieldValue> mappedValues)
		{
			// A live view of mappedValues' keys; the loop does not modify mappedValues, so it
			// stays the set from the first round.
			ICollection<Guid> myMappedFieldIds = mappedValues.Keys;
			var mapped = new List<Guid>();
			foreach (var kvp in mappedValues)
			{
				int column = SetColumnValue(columns, columnValues, kvp);
				if (-1 != column)
				{
					var scratchFieldValues = new Dictionary<Guid, FieldValue>();
					field.Preprocess(share, serverInfo, fieldValues, columns, columnValues, scratchFieldValues);
					// Example: the first round yields {A} and A matches column 2, so column 2 is
					// set; the rerun yields {A, B}, B is new, so both A and B are written and
					// recorded in mapped.
					if (!scratchFieldValues.Keys.All(mappedFieldId => mappedFieldId.Equals(field.FieldId) || myMappedFieldIds.Contains(mappedFieldId)))
					{
						foreach (var scratchKvp in scratchFieldValues)
						{
							// The mapped list keeps each id from being written more than once
							// across all first-round values.
							if (!mapped.Contains(scratchKvp.Key))
							{
								mapped.Add(scratchKvp.Key);
								SetColumnValue(columns, columnValues, scratchKvp);
							}
						}
					}
				}
			}
		}

		#region Field

		public IFieldData FieldData
		{
			get
			{
				// The control's data wins while it exists, falling back to the value kept from
				// construction or CreateField.
				if (null != m_Control)
				{
					return m_Control.FieldData;
				}

				return m_FieldData;
			}
		}

		public Validity CheckValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
		{
			WriteTempLog("\r\n");
			WriteTempLog("VC.Check Validity\r\n");
			var tempFieldValue = fieldValues.GetValue(m_FieldId);
			// Without a control the result is only computed; m_Valid, m_FieldValue and the control
			// state are left alone.
			if (null == m_Control)
			{
				var resultValidity = IsValid(share, fieldValues);
				WriteTempLog($"VC.IsValid.Result:{tempFieldValue}->{resultValidity}\r\n");
				return resultValidity;
			}
			m_FieldValue = tempFieldValue.DeepCopy();
			// Validates the stored value read from fieldValues, not the text currently shown in
			// the control.
			var  validity = IsValid(share, fieldValues);
			WriteTempLog($"VC.IsValid.Result:{m_Control.Value}->{validity}\r\n");
			// Passes both the error cell recorded by Error and the result, so the control can mark
			// the failing cell.
			m_Control.SetValid(ErrorCell, validity);
			m_Valid = validity;
			return m_Valid;
		}

		public void FocusInvalidCell()
		{
			// After focusing, the cell is reset to (-1, -1), so a second call does nothing until
			// the next check records a cell.
			if (-1 != ErrorCell.X)
			{
				m_Control.FocusCell(ErrorCell);
				ErrorCell = new Point(-1, -1);
			}
		}

		/// <summary>
		/// Checks the control's current value but only the focused cell, so it needs a control and
		/// ignores errors elsewhere in the table.
		/// </summary>
		public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues)
		{
			WriteTempLog("\r\n");
			WriteTempLog("VC.Check Cell Validity\r\n");
			var tempFieldValue = fieldValues.GetValue(m_FieldId);
			m_FieldValue = tempFieldValue.DeepCopy();
			var validity = IsValid(share, fieldValues, m_Control.Value, true);
			WriteTempLog($"VC.IsValid.Result:{m_Control.Value}->{validity}\r\n");
			m_Control.Valid = m_Valid = validity;
			return m_Valid;
		}

		public void DontHide()
		{
			m_Control.DontHide();
		}

		public void SetDocumentValid(FieldValue fieldValue)
		{
		}

		public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share,
			IDictionary<Guid, FieldValue> fieldValues)
		{
			return new List<Guid>();
		}

		public void ValidIfMultipleHits(FieldValue fieldValue)
		{
		}

		/// <summary>
		/// When fieldValue is null the stored value for this field id is read from fieldValues.
		/// </summary>
		private Validity IsValid(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues, FieldValue fieldValue = null, bool currentCell = false)
		{
			if (!Enabled)
			{
				return Validity.Valid;
			}

			if (fieldValue == null)
			{
				fieldValue = fieldValues.GetValue(m_FieldId);
			}

			ErrorText = Error(share, fieldValues, fieldValue.Value, currentCell);
			WriteTempLog("VC.IsValid.Error.Result:" + ErrorText + "\r\n");

			// A column error is reported as " " plus the must-be-validated text, so a containment
			// test, not an equality test, maps both forms to NotChecked.
			if (!String.IsNullOrEmpty(ErrorText))
			{
				if (!ErrorText.Contains(Resources.Error_MustBeValidated))
				{
					return Validity.Invalid;
				}
				else
				{
					return Validity.NotChecked;
				}
			}
			else if ((FieldView.ReadOnly != View) && !m_HasBeenFocused && AlwaysCheck)
			{
				ErrorText = Resources.Error_MustBeValidated;
				return Validity.NotChecked;
			}

			return Validity.Valid;
		}

		/// <summary>
		/// Returns the first error found, reading rows top to bottom and columns left to right, or
		/// an empty string; a read-only view skips every check.
		/// </summary>
		private string Error(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues, EvlaNia.Text.Block fieldValue, bool currentCell)
		{
			WriteTempLog("VC.Is Valid:" + fieldValue.Text(" ", "", " ", true) + "\r\n");

			if (FieldView.ReadOnly != View)
			{
				// An empty value becomes a single line holding the delimiter, so one row of blank
				// cells still goes through the blank-cell rules.
				if (0 == fieldValue.Lines.Count)
				{
					fieldValue = new EvlaNia.Text.Block();
					fieldValue.AddLine(new Line(Delimiter));
				}

				int currentCellColumn = -1;
				int currentCellRow = -1;
				// In current-cell mode the recorded error is cleared first, so a cell that now
				// passes leaves no stale ErrorCell behind.
				if (currentCell)
				{
					ErrorText = string.Empty;
					ErrorCell = new Point(-1, -1);

					currentCellColumn = m_Control.ColumnIndex;
					// The row is the visible index of the focused node; when it matches no parsed
					// row, no cell is checked and the result is empty.
					currentCellRow = m_Control.txtValue.GetVisibleIndexByNode(m_Control.txtValue.FocusedNode);
				}

				using (var memoryStream = new System.IO.MemoryStream())
				{
					char delimiter = EvlaNia.MetaServer.CsvParser.Delimiter(fieldValue.Lines[0].Text(true));
					
					var memoryWriter = new System.IO.StreamWriter(memoryStream, System.Text.Encoding.UTF8);
					memoryWriter.WriteLine(fieldValue.Text("\r\n", "", " ", true));
					memoryWriter.Flush();
					memoryStream.Position = 0;

					using (var reader = new System.IO.StreamReader(memoryStream))
					{
						int columnCount = Columns.Length;
						int row = 0;
						foreach (List<string> line in EvlaNia.MetaServer.CsvParser.Parse(reader, delimiter, '"', columnCount, false))
						{
							// Rows shorter than the column count are padded with empty strings so
							// every column index below is in range.
							for (int i = line.Count; i < columnCount; i++)
							{
								line.Add("");
							}

							// Each row gives every column's FieldId its cell text, so a column's
							// Error can see sibling cells; column FieldIds must be distinct or Add
							// throws.
							var scratchFieldValues = new Dictionary<Guid, FieldValue>();
							for (int column = 0; column < columnCount; column++)
							{
								var field = Columns[column];
								scratchFieldValues.Add(field.FieldId, new FieldValue(new EvlaNia.Text.Block(line[column])));
							}

							if (currentCell)
							{
								if (row == currentCellRow)
								{
									var col = Columns[currentCellColumn];
									string value = line[currentCellColumn];
									if (col.Enabled && FieldView.ReadOnly != col.View)
									{
										string currentCellError = Columns[currentCellColumn].Error(share, m_ServerInfo, fieldValues, scratchFieldValues, value);
										if (!String.IsNullOrEmpty(currentCellError))
										{
											ErrorCell = new Point(currentCellColumn, row);
											return currentCellError;
										}
									}
								}
							}
							else
							{
								for (int column = 0; column < columnCount; column++)
								{
									var col = Columns[column];
									string value = line[column];
									if (col.Enabled && FieldView.ReadOnly != col.View)
									{
										string currentError = Columns[column].Error(share, m_ServerInfo, fieldValues, scratchFieldValues, value);
										// Without a control every cell counts as not yet focused.
										bool hasbeenfocused = m_Control?.HasBeenFocused(column, row) ?? false;
										// The column's must-be-validated error is dropped once the
										// user has focused that cell.
										if (" " + Resources.Error_MustBeValidated == currentError && hasbeenfocused)
										{
											currentError = String.Empty;
										}

										if (!String.IsNullOrEmpty(currentError))
										{
											ErrorCell = new Point(column, row);
											return currentError;
										}
										else if (!hasbeenfocused)
										{
											// An unfocused cell must be validated when its column
											// always checks, or checks blank cells and it is
											// empty, or checks filled cells and it has text.
											if (col.AlwaysCheck || (col.CheckIfBlank && value.Length == 0) || (col.CheckIfNotBlank && 0 < value.Length))
											{
												ErrorCell = new Point(column, row);
												return Resources.Error_MustBeValidated;
											}
										}
									}
								}
							}

							++row;
						}
					}
				}
			}

			return string.Empty;
		}

		public DisplayInfo DisplayInfo
		{
			get
			{
				// Built fresh on each read from the current image selection, zoom mode and font
				// size.
				return new DisplayInfo(ImageSelection, ZoomType, FontSize);
			}
		}

		public void ExtractedText(EvlaNia.Text.Block block)
		{
			// Passes the extracted text to the control, so CreateField must have run.
			m_Control.Type(block);
		}
		
		#endregion
	}
}
