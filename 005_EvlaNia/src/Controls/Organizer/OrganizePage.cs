/*
 * Holds one organizer entry: either a page of an imported file or a separator that starts a
 * document, told apart by m_DisplayIndex being -1. The constructors fill in the index, format and
 * classification data and build the fixed tooltip lines once into m_ToolTip. SetLabel and
 * SetToolTip then derive Label and ToolTip from the current state, and SetClassifiedValue and
 * Renumber run them again. The entry owns its page image and an optional clip image, and disposes
 * each when it is replaced, except for the shared DefaultImage.
 */
using EvlaNia.Actions;
using EvlaNia.Document;
using static EvlaNia.Document.ImageFileFormat;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using PdfFormat = EvlaNia.Document.ImageFileFormat.PdfFormat;

namespace EvlaNia.Controls.Organizer {
	public class OrganizePage {
		public string Label { get; private set; }
		public int AttachmentIndex { get; private set; }
		public string Name { get; private set; }
		public string Extension { get; private set; }
		/// <summary>
		/// A display index of -1 marks a separator. The first constructor leaves m_DisplayIndex at
		/// 0, so it always yields a page, and Renumber without a display index turns any entry into
		/// a separator.
		/// </summary>
		public bool IsSeparator { get { return -1 == m_DisplayIndex; } }
		public Guid ClassifyFieldId { get; private set; }
		public FieldValue ClassifyFieldValue { get; private set; } = new FieldValue();
		public string ClassifyCorrectedValue { get; private set; } = string.Empty;
		public Format FileFormat;
		public PdfFormat PdfFormat;
		public int PageIndex { get; }
		public int PageRotation { get; private set; }
		public int DocumentIndex;
		public int SeparatorDocumentIndex = -1;
		private int m_DisplayIndex;
		public bool ClassifyTrain;
		public bool IsClip { get { return null != ClipImage; } }
		public RectangleF ClipCm;
		public Image m_ClipImage;
		/// <summary>
		/// Setting a new clip disposes the previous clip image first, so the caller hands over
		/// ownership and must not reuse the old image.
		/// </summary>
		public Image ClipImage {
			get {
				return m_ClipImage;
			}
			set {
				m_ClipImage?.Dispose();
				m_ClipImage = value;
			}
		}
		public int ClipRotation;
		private Image m_Image;
		public Image Image {
			get {
				return ClipImage ?? m_Image;
			}
			set {
				// Counter.Delete is only called when an existing image is replaced, pairing with
				// the Counter.Create in each constructor. DefaultImage is never disposed because
				// every new page starts with it.
				if ( null != m_Image ) {
					Counter.Delete();
					if ( !ReferenceEquals(m_Image, DefaultImage) )
						m_Image.Dispose();
				}
				m_Image = value;
			}
		}
		public static readonly Image DefaultImage = System.Drawing.SystemIcons.WinLogo.ToBitmap();
		public Field[] WorkflowFields = new Field[0];
		public string[][] Values = new string[0][];
		readonly string[] m_ToolTip;
		public string ToolTip { get; private set; }

		public OrganizePage( int pageIndex, int pageRotation, string toolTip) {
			PageIndex = pageIndex;
			PageRotation = pageRotation;
			SetLabel();
			Counter.Create();
			Image = IsSeparator ? Properties.Resources.OrgSeparator_256 : DefaultImage;
			m_ToolTip = new string[] { toolTip };
			ToolTip = toolTip;
		}

		public OrganizePage(string importDirectory, string subDirectory, string originalFileName, string originalExtension, string formattedFileSize, int pageCount,
			int documentIndex, int displayIndex = -1, int attachmentIndex = -1, string name = "", string extension = "", Format fileFormat = Format.Unknown,
			PdfFormat pdfFormat = PdfFormat.Unknown, int pageIndex = -1, int pageRotation = 0,
			Field[] workflowFields = null, IDictionary<Guid, FieldValue> documentFieldValues = null, Guid classifyFieldId = default, string classifyCorrectedValue = "", bool classifyTrain = false) {
			// SeparatorDocumentIndex keeps the document number the entry was created with, while
			// Renumber later changes only DocumentIndex.
			SeparatorDocumentIndex = DocumentIndex = documentIndex;
			m_DisplayIndex = displayIndex;
			// Without an explicit page index the display index is used, so a separator gets
			// PageIndex -1.
			PageIndex = -1 == pageIndex ? displayIndex : pageIndex;
			AttachmentIndex = attachmentIndex;
			Name = name;
			Extension = extension;
			FileFormat = fileFormat;
			PdfFormat = pdfFormat;
			PageRotation = pageRotation;
			SetLabel();
			Counter.Create();
			Image = IsSeparator ? Properties.Resources.OrgSeparator_256 : DefaultImage;
			WorkflowFields = workflowFields ?? new Field[0];

			ClassifyFieldId = classifyFieldId;
			ClassifyCorrectedValue = classifyCorrectedValue;
			ClassifyTrain = classifyTrain;
			List<string> strings = new List<string>();
			if (IsSeparator) {
				// A missing dictionary or missing classify value yields an empty FieldValue, so
				// ClassifyFieldValue is never null for SetLabel and SetToolTip.
				if ( null == documentFieldValues || !documentFieldValues.TryGetValue(classifyFieldId, out FieldValue classifyFieldValue)) {
					classifyFieldValue = new FieldValue();
				}
				ClassifyFieldValue = classifyFieldValue;

				List<string[]> pairs = new List<string[]>();
				foreach (Field workflowField in WorkflowFields) {
					// The classify field is left out here because SetToolTip puts it first, with
					// any corrected value.
					if (workflowField.ShowInOpenDialog && workflowField.Id != classifyFieldId) {
						pairs.Add(new string[] {workflowField.FieldLabel,
							null != documentFieldValues && documentFieldValues.TryGetValue(workflowField.Id, out FieldValue fieldValue) ?
								fieldValue.Value.Text(" ", "", " ", true) : string.Empty});
					}
				}
				Values = pairs.ToArray();

				if ( !string.IsNullOrEmpty(Name) )
					strings.Add(Properties.Resources.Tooltip_AttachmentName + " " + Name + Extension);
				if ( null != Values ) {
					if ( 0 < strings.Count )
						strings.Add("");
					strings.AddRange(Values.Select(value => value[0] + ": " + value[1]));
				}
			}
			else {
				strings.Add(Properties.Resources.Tooltip_FileSize + " " + formattedFileSize);
				// PageIndex - -1 is the one-based page number: PageIndex 0 with pageCount 3 gives
				// 1/3.
				strings.Add(Properties.Resources.Tooltip_Page + " " + (PageIndex - -1) + "/" + pageCount);
			}
			if (0 < strings.Count) {
				strings.Add("");
			}
			if (!string.IsNullOrEmpty(originalFileName)) {
				if (string.IsNullOrEmpty(Name)) {
					strings.Add(Properties.Resources.Tooltip_ImportedFile + " " + originalFileName + originalExtension);
				}
				else {
					strings.Add(Properties.Resources.Tooltip_ImportedEmail + " " + originalFileName);
				}
			}
			if (!string.IsNullOrEmpty(importDirectory)) {
				strings.Add(Properties.Resources.Tooltip_ImportFolder + " " + importDirectory);
			}
			if (!string.IsNullOrEmpty(subDirectory)) {
				strings.Add(Properties.Resources.Tooltip_Subfolder + " " + subDirectory);
			}
			m_ToolTip = strings.ToArray();
			// Runs again because the first SetLabel ran before ClassifyFieldValue was set, so its
			// confidence figure came from an empty value.
			SetLabel();
			SetToolTip();
		}

		/// <summary>
		/// Rebuilds ToolTip by putting the classify field line (the corrected value if there is
		/// one, else the detected text) before the stored lines, joined with CRLF. If there are no
		/// lines at all, ToolTip keeps its previous value.
		/// </summary>
		private void SetToolTip() {
			List<string> strings = new List<string>();
			if (IsSeparator) {
				foreach (Field workflowField in WorkflowFields) {
					if (workflowField.Id == ClassifyFieldId) {
						string value = string.IsNullOrEmpty(ClassifyCorrectedValue) ?
							ClassifyFieldValue.Value.Text(" ", "", " ", true) : ClassifyCorrectedValue;
						strings.Add(workflowField.FieldLabel + ": " + value);
						break;
					}
				}
			}
			strings.AddRange(m_ToolTip);

			if (0 < strings.Count) {
				ToolTip = string.Join("\r\n", strings);
			}
		}

		/// <summary>
		/// Recording a correction also marks the separator for training. SetLabel then drops the
		/// confidence percentage from its label.
		/// </summary>
		public void SetClassifiedValue(string value) {
			ClassifyCorrectedValue = value;
			ClassifyTrain = true;
			SetLabel();
			SetToolTip();
		}

		bool m_Disposed;
		protected virtual void Dispose(bool disposing) {
			if (!m_Disposed) {
				if (disposing) {
					if ( !ReferenceEquals(m_Image, DefaultImage) )
						m_Image?.Dispose();
					m_Image = null;
					ClipImage?.Dispose();
					ClipImage = null;
				}
				m_Disposed = true;
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void Renumber(int documentIndex, int displayIndex = -1) {
			DocumentIndex = documentIndex;
			m_DisplayIndex = displayIndex;
			SetLabel();
		}

		void SetLabel() {
			// A separator shows its one-based document number, plus the confidence percentage
			// until a correction is set. A page shows the document and page numbers: DocumentIndex
			// 2 with display index 4 gives 3 - 5.
			Label = string.Format(-1 == m_DisplayIndex ?
					string.IsNullOrEmpty(ClassifyCorrectedValue) ? "{0} ({2}%)" : "{0}"
					: "{0} - {1}",
				DocumentIndex + 1, m_DisplayIndex + 1, ClassifyFieldValue.ConfidenceLevel());
		}

		public void Rotate(int rotation) {
			// The C# remainder keeps its sign, so the result stays between -359 and 359: 270 plus
			// 180 gives 90, while 0 plus -90 stays -90.
			if ( !IsClip && !IsSeparator ) {
				PageRotation += rotation;
				PageRotation %= 360;
			}
		}
	}
}
