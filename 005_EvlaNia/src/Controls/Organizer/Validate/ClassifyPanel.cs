/*
 * Shows the classification of separated documents as two validate fields: a required list of
 * document types, and a read-only table with one row for each separator that was corrected or
 * flagged for training. InitializeFields must run first, because it creates both fields and passes
 * them to panelDocumentType; until then RefreshTrain and SetDocument leave the fields alone.
 * Selecting a row in the table raises DocumentChanged with that row's document index, and toggling
 * a train checkbox is passed on as CheckChanged.
 */
using DevExpress.XtraEditors;
using EvlaNia.Actions;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Actions.Validate.Fields.Csv;
using EvlaNia.Actions.Validate.Fields.Csv.Column;
using EvlaNia.Actions.Validate.Fields.List;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvlaNia.Controls.Organizer.Validate {
	public partial class ClassifyPanel : XtraUserControl {
		public event EventHandler DocumentChanged;
		public event EventHandler CheckChanged;

		/// <summary>
		/// This array is empty until InitializeFields runs. ClearFields closes the fields and
		/// resets it to empty, so a second call does nothing.
		/// </summary>
		IValidateField[] Fields = new IValidateField[0];

		public ClassifyPanel() {
			InitializeComponent();
		}

		public void ClearFields( IDictionary<Guid, object> share ) {
			if ( Fields.Length != 0 ) {
				foreach ( IValidateField field in Fields ) {
					field.Close();
				}

				panelDocumentType.ClearFields(share);
				Fields = new IValidateField[0];
			}
		}

		public void Close( IDictionary<Guid, object> share ) {
			if ( null != share ) {
				// Without a share dictionary there is nothing to release, so no field type is
				// closed.
				foreach ( IValidateField fieldType in Field.FieldTypes() ) {
					fieldType.CloseFieldType(share);
				}
			}
		}

		ValidateList m_FieldClassify;
		ValidateCsv m_FieldTrain;

		public void InitializeFields( IDictionary<Guid, object> share,
		RaltaVik.AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, string[] classifyDocumentTypes,
		Field documentTypeField, Field trainField, int trainFieldLines, bool confirm ) {
			m_FieldClassify = new ValidateList() {
				ListValues = classifyDocumentTypes,
				FieldLabel = documentTypeField.FieldLabel,
				m_FieldId = documentTypeField.Id,
				Confirm = confirm,
				Required = true
			};
			// The four columns match the comma-joined lines that RefreshTrain builds: document
			// number, detected type, corrected type and train flag.
			m_FieldTrain = new ValidateCsv() {
				FieldLabel = trainField.FieldLabel,
				m_FieldId = trainField.Id,
				LineCount = trainFieldLines,
				Columns = new ICsvColumn[] {
					new CsvColumnText() { Name = Properties.Resources.Text_Classidy_Document,
						View = Actions.Validate.Fields.FieldView.ReadOnly
					},
					new CsvColumnText() { Name = Properties.Resources.Text_Classify_Detected,
						View = Actions.Validate.Fields.FieldView.ReadOnly
					},
					new CsvColumnText() { Name = Properties.Resources.Text_Classify_Corrected,
						View = Actions.Validate.Fields.FieldView.ReadOnly
					},
					new CsvColumnCheckBox() { Name = Properties.Resources.Text_Classify_Train }
				},
				EnsureOneLine = false
			};
			m_FieldTrain.RowChanged += field_RowChanged;
			m_FieldTrain.CheckChanged += field_CheckChanged;
			Fields = new IValidateField[] { m_FieldClassify, m_FieldTrain };

			// Both fields start out valid with empty data; their values arrive later through
			// RefreshTrain and SetDocument.
			panelDocumentType.InitializeFields(share,
				appSettings, serverInfo, workflowId, new Dictionary<Guid, FieldValue>(),
				Fields,
				new Validity[] { Validity.Valid, Validity.Valid },
				new IFieldData[] { new FieldDataEmpty(), new FieldDataEmpty() });

			ResizePanels();
		}

		public bool CompactView {
			set {
				panelDocumentType.CompactView = value;
				panelFields.CompactView = value;
				ResizePanels();
			}
		}

		public int FontSize {
			set {
				panelDocumentType.FontSize = value;
				panelFields.FontSize = value;
				ResizePanels();
			}
		}

		/// <summary>
		/// The document type panel gets one and a half times the height of its last field, or the
		/// whole control's height when it has no fields. panelFields fills the rest below a
		/// one-pixel gap: a 40-pixel field gives a 60-pixel panel, with panelFields starting at top
		/// 61.
		/// </summary>
		void ResizePanels() {
			int documentTypePanelHeight = Height;
			if ( panelDocumentType.Fields.Count > 0 ) {
				documentTypePanelHeight = (int) ( panelDocumentType.Fields[panelDocumentType.Fields.Count - 1].Height * 1.5 );
			}

			panelDocumentType.Height = documentTypePanelHeight;
			panelFields.Top = documentTypePanelHeight + 1;
			panelFields.Height = Height - documentTypePanelHeight - 1;
		}

		internal bool ConfirmRequired( IDictionary<Guid, FieldValue> mappedValues ) {
			// This depends on InitializeFields having created m_FieldClassify.
			return m_FieldClassify.MapFields(mappedValues);
		}

		internal void Focus( int fieldIndex ) {
			panelDocumentType.Focus(fieldIndex);
		}

		private void field_RowChanged( object sender, EventArgs e ) {
			int documentIndex = m_FieldTrain.DocumentIndex();
			DocumentChanged?.Invoke(this, new DocumentChangedEventArgs(documentIndex));
		}

		private void field_CheckChanged( object sender, EventArgs e ) {
			CheckChanged?.Invoke(this, e);
		}

		internal void RefreshTrain( List<OrganizePage> pages ) {
			List<Line> lines = new List<Line>();
			foreach (OrganizePage page in pages) {
				if (page.IsSeparator) {
					// Only separators whose class was corrected or marked for training get a row;
					// pages and untouched separators are skipped.
					if (page.ClassifyTrain ||
						!string.IsNullOrEmpty(page.ClassifyCorrectedValue)) {
						string documentClassified = page.ClassifyFieldValue.Value.Text(" ", "", " ", true);
						if ( !string.IsNullOrEmpty(documentClassified) ) {
							// The confidence goes in parentheses only after a non-empty detected
							// class. The first column is one-based, so DocumentIndex 2 is shown as
							// 3.
							documentClassified += string.Format(" ({0})", page.ClassifyFieldValue.ConfidenceLevel());
						}
						lines.Add(new Line( string.Join(",", new string[] { (page.DocumentIndex + 1).ToString(),
							documentClassified,
							page.ClassifyCorrectedValue,
							page.ClassifyTrain.ToString()})));
					}
				}
			}
			if ( null != m_FieldTrain) {
				m_FieldTrain.Value = new FieldValue(new Block(lines));
			}
		}

		public void SetDocument( int documentIndex, string documentType ) {
			if ( null != m_FieldClassify && null != m_FieldTrain ) {
				// The new document type keeps the source info of the previous value, and then the
				// table row for that document gets focus.
				m_FieldClassify.Value = new FieldValue(new Block(documentType, m_FieldClassify.Value.Value.SourceInfo()));
				m_FieldTrain.FocusDocument(documentIndex);
			}
		}
	}
}
