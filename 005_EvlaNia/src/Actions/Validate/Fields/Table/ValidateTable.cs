/*
 * Defines a table validation field that groups child validation fields and shows them together in
 * one FieldTable control. Its line counts and child fields are saved and loaded in a versioned
 * text format, and a setup dialog edits the instance. CreateField stores the control it builds,
 * and Close later disposes it. The focus and value handlers set a one-way HasBeenFocused flag and
 * pass the events on with this object as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;

using RaltaVik;
using MetaServer = EvlaNia.MetaServer;
using Document = EvlaNia.Document;
using Text = EvlaNia.Text;

namespace EvlaNia.Actions.Validate.Fields.Table
{
	/// <summary>
	/// Rich edit control that makes the scrollbar width calculated by its base class readable from
	/// outside.
	/// </summary>
	public class DevExpressControl : RichEditControl
	{
		// Public properties (RichEditControl)

		public int VScrollBarWidth {
			get { return CalculateVerticalScrollbarWidth(); }
		}
	}

	public class ValidateTable : IValidateField, MiroNor.ISerializable
	{
		#region Public interface (IValidateField)
		
		public string FieldLabel { get; set; }

		public bool Required => false;
		public Guid TypeId { get { return new Guid("{5EC51ADE-D26F-44B4-BCBF-00DFBE33DB20}"); } }
		public string Label { get { return "Table"; } }

		public override string ToString() { return Name; }
		public string Category { get { return "Validation"; } }
		/// <summary>
		/// Joins the child field names, so children named "A" and "B" give "A, B", and an empty
		/// Fields array gives an empty string.
		/// </summary>
		public string Name { get { return string.Join(", ", Fields.Select(field => field.Name)); } }
		public Guid[] FieldIds {
			get {
				// Collects each child's ids in child order; duplicates across children are kept.
				List<Guid> ids = new List<Guid>();
				foreach (var field in Fields) {
					ids.AddRange(field.FieldIds);
				}
				return ids.ToArray();
			}
		}
		public bool Enabled { get; set; }
		public string Description { get; set; }

		public string Settings(Field[] fields)
		{
			foreach (var field in Fields)
			{
				field.Settings(fields);
			}

			List<string> settings = new List<string>();

			return string.Join(", ", settings);
		}
		public string ErrorText { get; private set; }
		public void ClearField()
		{
			Fields = new IValidateField[] {};
		}

		#endregion

		// Public data

		public int						DisplayLineCount = 3;
		public int						MinimumLineCount = 1;
		public int						MaximumLineCount = 3;

		/// <summary>
		/// Starts as an empty array, not null, so Name, FieldIds and Settings can loop over it
		/// without a null check; ClearField restores this state.
		/// </summary>
		public IValidateField[]			Fields = new IValidateField[] {};

        // Constructors

        public ValidateTable()
		{
			// Deserialize builds its result through this constructor, so a loaded instance also
			// starts enabled with an empty description, because neither value is stored.
			Enabled = true;
			Description = string.Empty;
		}

		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			// Reads in the same order Serialize writes: the version number, then DisplayLineCount,
			// MinimumLineCount and MaximumLineCount, then the child fields. A new instance is
			// returned and this one is left unchanged.
			int version = reader.ReadInt32();

			switch (version)
			{
			case 0:
				return new ValidateTable
				{
					DisplayLineCount = reader.ReadInt32(),
					MinimumLineCount = reader.ReadInt32(),
					MaximumLineCount = reader.ReadInt32(),
					Fields = ValidationSettings.DeserializeFields(reader)
				};
			default:
				// Any stored version other than 0 is rejected instead of being read with the wrong
				// layout.
				throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
			}
		}

		public void Serialize(MiroNor.TextSerializer writer)
		{
			// Format version 0; it must match the case that Deserialize handles.
			writer.Write(0);
			writer.Write(DisplayLineCount);
			writer.Write(MinimumLineCount);
			writer.Write(MaximumLineCount);
			ValidationSettings.SerializeFields(writer, Fields);
		}

		public bool Setup(AppSettings appSettings, Control parent, EvlaNia.MetaServer.ServerInfo serverInfo, Guid workflowId, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, string fieldNumber, Field[] fields, Field[] freeFields)
		{
			// The dialog receives this instance, and the using block disposes the dialog whether
			// it is accepted or cancelled.
			using (ValidateTableSetupDialog dialog = new ValidateTableSetupDialog(appSettings, this, fieldNumber, serverInfo, workflowId, testFolder, passwords, fitTypes, pageSize, jpegQuality, fields, freeFields))
			{
				// Only an OK result counts as a completed setup.
				if (DialogResult.OK == dialog.ShowDialog(parent)) return true;
				return false;
			}
		}

		public Control CreateField(IDictionary<Guid, object> share, AppSettings appSettings, EvlaNia.MetaServer.ServerInfo serverInfo, Guid workflowId, bool hideIfNotFocused, IDictionary< Guid, Document.FieldValue > fieldValues, Validity validity, IFieldData data, int tabIndex)
		{
			// Each call creates a control with a new Guid, the current child fields and
			// DisplayLineCount. The reference is kept so Close can dispose it.
			m_Control = new FieldTable(share, System.Guid.NewGuid(), fieldValues, Fields, new Validity[][] {}, new bool[][] {}, DisplayLineCount);

			return m_Control;
		}

		public void SetAlwaysCheck(bool set, IDictionary<Guid, Document.FieldValue> fieldValues)
		{
			return;
		}

		#region Private member functions

		void field_FocusChanged(object sender, EventArgs e)
		{
			FocusChangedEventArgs fce = e as FocusChangedEventArgs;

			// Only leaving a field marks it as focused; entering it does not.
			if (null != fce && !fce.Enter)
			{
				HasBeenFocused = true;
			}

			// Re-raises the event with this table as sender, so listeners see the table rather
			// than the child field.
			if (null != FocusChanged) FocusChanged(this, e);
		}

		void field_ValueChanged(object sender, EventArgs e)
		{
			// Any change of value counts as having been focused, even without a focus exit.
			HasBeenFocused = true;

			if (null != ValueChanged) ValueChanged(this, e);
		}

		#endregion

		public Document.FieldValue Value
		{
			get
			{
				return new Document.FieldValue();
			}
			set
			{
			}
		}

		public event EventHandler FocusChanged;
		public event EventHandler ColumnChanged;
		public event EventHandler ValueChanged;
		public event EventHandler HighlightChanged;
		public event EventHandler CheckChanged;

		public bool HasBeenFocused
		{
			get { return m_HasBeenFocused; }
			// The flag can only be set to true; assigning false throws, so once set it stays set.
			set { if (!value) throw new Exception("Unable to reset HasBeenFocused."); m_HasBeenFocused = value; }
		}

		public void HaveAllBeenFocused()
		{
			HasBeenFocused = true;
		}

		public List< Guid > HiddenFieldIds
		{
			get { return new List< Guid >(); }
		}

		public void CloseFieldType(IDictionary<Guid, object> share)
		{
		}
		public void Close()
		{
			// The null check and the reset to null make a second Close call do nothing.
			if (null != m_Control)
			{
				m_Control.Dispose();
				m_Control = null;
			}
		}

		public void Preprocess(IDictionary<Guid, object> share, EvlaNia.MetaServer.ServerInfo serverInfo, IDictionary< Guid, Document.FieldValue > fieldValues, IDictionary<Guid, Document.FieldValue> mappedValues)
		{
		}
		public void Preprocessed(IDictionary<Guid, object> share)
		{
		}
		public bool PostValidate(IDictionary< Guid, Document.FieldValue > fieldValues)
		{
			return true;
		}

		public bool MapFields(IDictionary<Guid, Document.FieldValue> mappedValues)
		{
			return false;
		}

		public IFieldData FieldData { get { return new FieldDataEmpty(); } }
		public Validity CheckValidity(IDictionary<Guid, object> share, IDictionary< Guid, Document.FieldValue > fieldValues)
		{
			return Validity.Invalid;
		}

		public void FocusInvalidCell()
		{
		}

		public Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, Document.FieldValue> fieldValues)
		{
			return Validity.Valid;
		}
		public void DontHide()
		{
		}
		public void SetDocumentValid(Document.FieldValue fieldValue)
		{
		}
		public List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, Document.FieldValue> fieldValues)
		{
			return new List<Guid>();
		}

		public void ValidIfMultipleHits(Document.FieldValue fieldValue)
		{
		}

		string Error(EvlaNia.Text.Block fieldValue)
		{
			int maximumLines = 1;

			for (int lineIndex = 0; lineIndex < maximumLines; ++lineIndex)
			{
				// Lines past the end of the block are treated as empty, so they are skipped
				// instead of indexing out of range.
				var value = lineIndex >= fieldValue.LineCount ? string.Empty : fieldValue.Lines[lineIndex].Text(false);
				if (0 < value.Length)
				{
					var errorText = IsValid(value);
					if (!string.IsNullOrEmpty(errorText))
					{
						if (1 != maximumLines) return string.Format("Line {0}: {1}", 1 + lineIndex, errorText);
						return errorText;
					}
				}
			}
			return string.Empty;
		}

		string IsValid(string value)
		{
			var error = string.Empty;
			return error;
		}

		public DisplayInfo DisplayInfo { get { return new DisplayInfo(); } }

		public void ExtractedText(EvlaNia.Text.Block block)
		{
		}

		/// <summary>
		/// Set by CreateField and disposed and cleared by Close.
		/// </summary>
		FieldTable m_Control;

		/// <summary>
		/// Backing value for HasBeenFocused; it starts false and only the property changes it.
		/// </summary>
		bool m_HasBeenFocused = false;

		public FieldView View { get; set; }
		public int PageNumber { get; set; }
		public bool AllowExtractText { get; set; }
		public int DefaultTool { get; set; }
		public OcrLib.ExtractTextSettings ExtractTextSettings { get; set; }
	}
}
