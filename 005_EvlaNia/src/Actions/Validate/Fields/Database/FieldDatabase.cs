/*
 * Backs a labelled text field whose value is looked up in a database and picked from a popup list.
 * The editor shows a tree list in a popup, filled by ListRecords from either a preloaded record
 * set (FilterRecords) or a live query (FindRecords). ProcessCmdKey handles Enter, Tab, Escape and
 * the arrow keys to decide when typed text is accepted as it is, matched to one record, or sent
 * back to the popup for a choice. Flags such as m_OpenPopupAllowed, m_PickFromList,
 * EnterIsConfirmation and m_Searched are shared by the key, edit and popup handlers and carry
 * state between calls. Text colour and a painted border show the validity and search state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using EvlaNia.Document;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;

namespace EvlaNia.Actions.Validate.Fields.Database
{
    public partial class FieldDatabase : XtraUserControl, IValidateControlBase
    {
		/// <summary>
		/// Orders strings by their float value, highest first, because y is compared with x. For
		/// example "0.9" sorts before "0.5". Both strings must parse as numbers in invariant
		/// culture, or Convert throws.
		/// </summary>
		public class CompareFuzzy : Comparer<String>
		{
			public override Int32 Compare(String x, String y)
			{
				return Convert.ToSingle(y, CultureInfo.InvariantCulture).CompareTo(Convert.ToSingle(x, CultureInfo.InvariantCulture));
			}
		}
		/// <summary>
		/// The getter upper-cases the text only when the editor is set to upper casing. The setter
		/// clears SelectedRecord and blocks popup opening while the text is assigned.
		/// </summary>
		public override String Text
        {
            get
            {
                return CharacterCasing.Upper != txtValue.Properties.CharacterCasing ? txtValue.Text : txtValue.Text.ToUpper();
            }
            set
            {
	            try
	            {
		            // Any earlier record choice is dropped, because the new text may not belong to
		            // it.
		            SelectedRecord = null;
		            // EditValueChanged runs during the assignment, and this flag stops
		            // TextValueChanged from opening the popup. The finally block turns it back on
		            // even if the assignment throws.
		            m_OpenPopupAllowed = false;
		            txtValue.Text = value;
	            }
	            finally
	            {
		            m_OpenPopupAllowed = true;
	            }
            }
        }

        /// <summary>
        /// The full record array of the row last accepted from the list, or of the single match
        /// found by SelectIfSingleMatch. It is null while the text is free or edited.
        /// </summary>
        public String[] SelectedRecord { get; private set; }

        public EvlaNia.Text.TextSourceInfo SourceInfo;
        public event EventHandler FocusChanged;
        public event EventHandler ValueChanged;

        private Document.FieldValue m_Value = new FieldValue();
        public Document.FieldValue Value { get {return m_Value; }
            // Stores a single-line copy of the incoming value, upper-cased when the field is. It
            // keeps its SourceInfo for later edits and shows its text without opening the popup.
            set {
                m_Value = new FieldValue( value.Value.SingleLine());
	            if (CharacterCasing.Upper == txtValue.Properties.CharacterCasing)
		            m_Value.ToUpper();
				SourceInfo = m_Value.Value.SourceInfo();
                try
                {
	                m_OpenPopupAllowed = false;
	                txtValue.Text = m_Value.Value.Text(false);
                }
                finally
                {
	                m_OpenPopupAllowed = true;
                }
            }
        }

        private Color m_Color;
		/// <summary>
		/// Decides where the caret goes on focus and after typing: select all, in front, or at the
		/// end.
		/// </summary>
		private readonly FieldCursorInfo m_CursorInfo;
		private Boolean m_HideIfNotFocused;

        private readonly RaltaVik.AppSettings m_AppSettings;
        private readonly Guid m_WorkflowId;
        private readonly IDictionary<Guid, FieldValue> m_FieldValues;
        private readonly Boolean m_Required;
        private readonly Boolean m_DbMatchRequired;
		/// <summary>
		/// Cleared only while code sets the text itself, so TextValueChanged opens the popup only
		/// for user edits.
		/// </summary>
		private Boolean m_OpenPopupAllowed = true;
		private readonly Guid m_DuplicateFieldFieldId;
		public readonly DuplicateFieldSettings m_DuplicateFieldSettings;
		private readonly TextType.ITextType m_TextType;
        private readonly ValidateDatabase.FindRecords FindRecords;
        private readonly ValidateDatabase.FilterRecords FilterRecords;
        private readonly Boolean m_HideDuplicates;
        private readonly RaltaVik.Database.DbSearchSettings m_SearchSettings;
        private readonly Boolean m_SearchAsYouType;
        /// <summary>
        /// False while typed text has not been searched yet. txtValue_Paint then draws the text and
        /// border in brown when search-as-you-type is off.
        /// </summary>
        private Boolean m_Searched;
        /// <summary>
        /// Number of description columns shown, capped at the four description columns the tree
        /// list has.
        /// </summary>
        private readonly int m_Columns;
        private readonly RaltaVik.Database.DbRecords m_PreloadedRecords;
        /// <summary>
        /// Set when a listing hit the 1001-record limit. The loaded rows are then incomplete and
        /// cannot be narrowed locally.
        /// </summary>
        private Boolean m_MaxiRecordsListed;
   	 	/// <summary>
   	 	/// Set once Enter has confirmed a value. The next Enter with the popup closed then passes
   	 	/// through to the base handler instead of searching again.
   	 	/// </summary>
   	 	public Boolean EnterIsConfirmation;
		/// <summary>
		/// These arrays hold two entries each: index 0 is the normal layout and index 1 the compact
		/// layout. GetHeight picks the entry by CompactView.
		/// </summary>
		private readonly int[] m_LabelTop;
		private readonly int[] m_ValueTop;
		private readonly int[] m_BottomMargin;
        /// <summary>
        /// Three sizes are kept, at 1×, 1.25× and 1.5× the control font, indexed by FontSize.
        /// FontSize must stay in the range 0 to 2.
        /// </summary>
        private readonly Font[] m_Font;
        private readonly Font[] m_FontBold;

		public FieldDatabase()
        {
            InitializeComponent();

            // BUGFIX 2016-10-09: When user switches to a document with longer text in a databased field, the ValidateDatabase panel stays cut off
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

		/// <summary>
		/// Copies the settings into fields, configures the duplicate button and the description
		/// columns, then shows the initial value and validity. Value is assigned before
		/// m_SearchSettings is set, so the setter must not depend on it.
		/// </summary>
		public FieldDatabase(int tabIndex, RaltaVik.AppSettings appSettings, Guid workflowId, String label, FieldCursorInfo cursorInfo, Boolean readOnly,
            Boolean hideIfNotFocused, Boolean uppercase, Document.FieldValue value, Validity validity, IDictionary<Guid, FieldValue> fieldValues,
            Boolean required, Boolean dbMatchRequired, Boolean duplicateField, Guid duplicateFieldFieldId, DuplicateFieldSettings duplicateFieldSettings,
            TextType.ITextType textType, ValidateDatabase.FindRecords findRecords, ValidateDatabase.FilterRecords filterRecords, String lookupField,
            Boolean hideDuplicates, RaltaVik.Database.DbSearchSettings searchSettings, Boolean searchAsYouType, String[] lookupDescriptions,
			RaltaVik.Database.DbRecords preloadedRecords) : this()
        {
            this.TabIndex = tabIndex;
            m_CursorInfo = cursorInfo;
            m_HideIfNotFocused = hideIfNotFocused;

            if (duplicateField)
            {
	            m_DuplicateFieldFieldId = duplicateFieldFieldId;
				m_DuplicateFieldSettings = duplicateFieldSettings;
                // Button 1 is the duplicate glyph button added in the designer. It is shown only
                // for duplicate fields that are editable.
                txtValue.Properties.Buttons[1].Enabled = txtValue.Properties.Buttons[1].Visible = !readOnly;
                if (!String.IsNullOrEmpty(m_DuplicateFieldSettings.Tooltip))
                    txtValue.Properties.Buttons[1].ToolTip = m_DuplicateFieldSettings.Tooltip;
            }
            else
            {
                txtValue.Properties.Buttons[1].Enabled = txtValue.Properties.Buttons[1].Visible = false;
            }

            // Trailing colons are stripped and exactly one is added, so "Name" and "Name::" both
            // become "Name:". The same string is stored in Tag.
            this.Tag = txtLabel.Text = label.TrimEnd(':') + ":";
            txtValue.Properties.ReadOnly = readOnly;
            this.TabStop = txtValue.TabStop = !readOnly;
            txtValue.Properties.CharacterCasing = uppercase ? CharacterCasing.Upper : CharacterCasing.Normal;

			m_LabelTop = new[] {txtLabel.Top, txtLabelCompact.Top};
			m_ValueTop = new[] {txtValue.Top, txtValueCompact.Top};
			m_BottomMargin = new[] {Height - txtValue.Bottom, 0};
            m_Font = new[] {new Font(Font.FontFamily, Font.Size), new Font(Font.FontFamily, Font.Size * 1.25F), new Font(Font.FontFamily, Font.Size * 1.5F)};
			m_FontBold = new[] {new Font(m_Font[0], FontStyle.Bold), new Font(m_Font[1], FontStyle.Bold), new Font(m_Font[2], FontStyle.Bold)};

            if (m_HideIfNotFocused)
            {
                // Masks the value until DontHide clears the password character.
                txtValue.Properties.PasswordChar = '#';
            }

            m_FieldValues = fieldValues;
            m_Required = required;
            m_DbMatchRequired = dbMatchRequired;

            m_TextType = textType;
            FindRecords = findRecords;
            FilterRecords = filterRecords;
            txtValuePopup.Columns[1].Caption = lookupField;
			m_HideDuplicates = hideDuplicates;
            List<String> descriptions = new List<String>(lookupDescriptions);
            // With fuzzy search and ShowFuzzy, a "Confidence" caption takes the first description
            // slot and moves the other captions one column right.
            if (RaltaVik.Database.DbSearchMethod.Fuzzy == searchSettings.SearchMethod && searchSettings.ShowFuzzy)
                descriptions.Insert(0, "Confidence");
            m_AppSettings = appSettings;
            m_WorkflowId = workflowId;
            // Two of the tree list columns are the record and search columns, so the rest hold
            // descriptions. With 5 descriptions and 6 columns, m_Columns is min(5, 4) = 4.
            m_Columns = Math.Min(descriptions.Count, txtValuePopup.Columns.Count - 2);

            for (int i = 0; i < m_Columns; i++)
            {
                // If assigning a caption throws, the loop tries again with a numeric suffix: "Name
                // (2)", then "Name (3)", and so on, until one is accepted.
                for (int j = 1; ; j++)
                {
                    try
                    {
                        txtValuePopup.Columns[2 + i].Caption = descriptions[i] + (1 == j ? "" : String.Format(" ({0})", j));
                    }
                    catch
                    {
                        continue;
                    }
                    break;
                }
                txtValuePopup.Columns[2 + i].Visible = true;
            }

            m_PreloadedRecords = preloadedRecords;

            m_MaxiRecordsListed = false;
            txtValuePopup.Nodes.Clear();

            Value = value;

            m_SearchSettings = searchSettings;
            m_SearchAsYouType = searchAsYouType;

            // Only a value already known to be valid counts as searched. Any other validity starts
            // in the unsearched (brown) state.
            m_Searched = Validity.Valid == validity;

            SetColor();
            Valid = validity;
            LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;
            ResizeColumns();
        }

        #region ResizeColumns
        private void ResizeColumns()
        {
        }
        #endregion

        #region Close
        public void Close()
        {
        }
        #endregion

        #region ProcessCmdKey
        /// <summary>
        /// Runs before the editor sees the key. With the popup open it handles list navigation and
        /// acceptance. With the popup closed it decides whether Enter accepts the text or opens the
        /// popup.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (txtValue.IsPopupOpen)
            {
                switch (keyData)
                {
                    case Keys.Tab:
                        // Tab is turned into Enter, so Tab accepts the focused row through the
                        // Return case below.
                        SendKeys.Send("{ENTER}");
                        return true;
                    case Keys.Tab | Keys.Shift:
                        // Shift+Tab only closes the popup. It then falls through to the base
                        // handler so focus moves back.
                        txtValue.ClosePopup();
                        break;
                    case Keys.Return:
                        // With no row focused, the typed text itself is offered as the value.
                        if (null == txtValuePopup.FocusedNode)
                        {
                            // When a database match is required, free non-empty text is refused
                            // and the key is swallowed.
                            if (m_DbMatchRequired && !String.IsNullOrEmpty(Text))
                                return true;

                            Changed();

                            // A non-empty message from IsValid is an error. The key is swallowed
                            // and the popup stays open.
                            if (!String.IsNullOrEmpty(m_TextType.IsValid(m_FieldValues, Text)))
                                return true;

                            Searched = true;
                            SelectedRecord = null;
                            txtValue.ClosePopup();
                            EnterIsConfirmation = true;
                            break;
                        }

                        // Column colSearch holds the record key, which is record[0].
                        String key = (string)txtValuePopup.FocusedNode[colSearch];
                        if (String.IsNullOrEmpty(Text))
                        {
                            // An optional field accepts empty text when the user has not moved
                            // through the list. Otherwise an empty field takes the focused row.
                            if (!m_Required && !m_PickFromList)
                            {
                                Searched = true;
                                SelectedRecord = null;
                                txtValue.ClosePopup();
                                break;
                            }
                        }
                        else if (!m_PickFromList && !m_DbMatchRequired && (String.Compare(Text, key, StringComparison.CurrentCultureIgnoreCase) != 0) && String.IsNullOrEmpty(m_TextType.IsValid(m_FieldValues, Text)))
                        {
                            // If typed text differs from the focused key, ignoring case, and is
                            // itself valid, the user chooses between them. Index 0 keeps the typed
                            // text, and Cancel leaves the popup open.
                            using (EvlaNia.Dialogs.DbMatchSelectDialog dialog = new EvlaNia.Dialogs.DbMatchSelectDialog(new [] {Text, key}))
                            {
                                if (DialogResult.OK != dialog.ShowDialog())
                                    return true;

                                if (0 == dialog.SelectedIndex)
                                {
                                    Searched = true;
                                    SelectedRecord = null;
                                    txtValue.ClosePopup();
                                    break;
                                }
                            }
                        }

						m_PickFromList = false;

                        // Column 0 of each node stores the whole record array, set in ListRecords.
                        String[] record = (String[])txtValuePopup.FocusedNode[0];
                        // The popup is closed before the text changes. Otherwise TextValueChanged
                        // would filter or relist the open list.
                        txtValue.ClosePopup();

                        try
                        {
	                        m_OpenPopupAllowed = false;
	                        txtValue.Text = key;
	                        SelectedRecord = record;

                            // With search-as-you-type, the text assignment already raised Changed
                            // through TextValueChanged.
                            if (!m_SearchAsYouType)
	                            Changed();
							PreSelect(FieldCursorInfo.AtEnd);
                        }
                        finally
                        {
	                        m_OpenPopupAllowed = true;
                        }
                        Searched = true;

                        EnterIsConfirmation = true;
                        break;
                    case Keys.Escape:
                        txtValue.ClosePopup();
                        return true;
                    case Keys.Up:
                        // Moving through the list with the arrow keys marks the choice as picked
                        // from the list. This skips the empty-text and mismatch dialogs above.
                        m_PickFromList = true;
                        txtValuePopup.MovePrev();
                        return true;
                    case Keys.Down:
                        m_PickFromList = true;
                        txtValuePopup.MoveNext();
                        return true;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }

            switch (keyData)
            {
                case Keys.Return:
                    // A second Enter after a confirmation only marks the value as searched and
                    // lets the key pass on.
                    if (EnterIsConfirmation)
                    {
                        Searched = true;
                    }
                    else
                    {
                        if (!m_SearchAsYouType)
                            Changed();

                        int found;
                        // A preloaded set is matched by prefix in memory. Otherwise the database
                        // is queried for identical records.
                        if (null != m_PreloadedRecords)
                        {
                            found = SelectIfSingleMatch();
                        }
						else
						{
							var records = FindIdenticalRecords(Text);
							switch (records.Lines.Length)
							{
								// No match
								case 0:
									found = -1;
									break;
								case 1:
									// One result counts only when its key equals the text,
									// ignoring case. It is then listed and taken as SelectedRecord
									// without showing the popup.
									if (Text.ToLower() != records.Lines[0][0].ToLower())
										found = -1;
									else
									{
										ListRecords(Text, records);
										found = 0;
										SelectedRecord = (String[])txtValuePopup.Nodes[0][0];
									}
									break;
								default:
									found = -2; // show it
									break;
							}
						}
                        // No match (-1) or several matches (-2) open the popup for a choice and
                        // swallow Enter. A found value (0) confirms instead.
                        if (0 > found)
						{
							txtValue.ShowPopup();
							return true;
						}
                        EnterIsConfirmation = true;
                    }
                    break;
                case Keys.Up:
                case Keys.Down:
                    txtValue.ShowPopup();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Preload selections
        /// <summary>
        /// Looks for preloaded records whose key starts with the text, ignoring case. It returns 0
        /// and sets SelectedRecord for exactly one, -1 for none, and -2 as soon as a second is
        /// found. For example, "ab" against "Abc" and "Xyz" selects "Abc", but against "Abc" and
        /// "abd" it returns -2. Empty text returns 0 without choosing a record.
        /// </summary>
        private int SelectIfSingleMatch()
        {
            int found = -1;
            string[] match = null;
            String key = txtValue.Text.ToLower();
            if (String.IsNullOrEmpty(key))
                return 0;
            foreach (string[] record in m_PreloadedRecords.Lines)
            {
                if (record[0].ToLower().StartsWith(key))
                {
                    if (-1 != found)
                        return -2;
                    match = record;
                    found = 0;
                }
            }
            if (0 == found)
                SelectedRecord = match;
            return found;
        }
        #endregion

        #region ListRecords
        /// <summary>
        /// Reloads the list for the current text. A preloaded set is filtered, and otherwise the
        /// maximum number of records is queried. An empty dictionary is passed as the second
        /// field-value map.
        /// </summary>
        private void ListRecords()
        {
	        RaltaVik.Database.DbRecords records = null != m_PreloadedRecords
		        ? FilterRecords(m_FieldValues, new Dictionary<Guid, FieldValue>(), Text, m_SearchSettings)
		        : FindRecords(m_FieldValues, new Dictionary<Guid, FieldValue>(), Text, m_SearchSettings, ValidateDatabase.FindCount.Maxi);
	        ListRecords(Text, records);
        }

        private void ListRecords(String key, RaltaVik.Database.DbRecords records)
        {
	        // Remembered so that TextValueChanged can later narrow this list locally while the
	        // text still extends the key.
	        m_ListKey = key;

			m_MaxiRecordsListed = false;
            txtValuePopup.Nodes.Clear();
            // Repaints at once, so the cleared list shows while the records are loading.
            Update();

            txtValuePopup.BeginUnboundLoad();

            int adjustRecords = 0;
            // An optional field with empty text gets a blank first row, so "no value" can be
            // picked. adjustRecords keeps that row out of the count and the row limits.
            if (!m_Required && String.IsNullOrEmpty(key) && 0 != records.Lines.Length)
            {
                adjustRecords = 1;
                String[] emptyLine = new String[records.Lines[0].Length];
                for (int i = 0; i < emptyLine.Length; i++)
                    emptyLine[i] = String.Empty;

                TreeListNode node = txtValuePopup.AppendNode(new object[] { emptyLine }, -1);
                node[1] = emptyLine[0];
                for (int j = 0; j < m_Columns; j++)
                    node[2 + j] = emptyLine[5 + j];
            }

	        // Only numeric database columns use the column text options, which align their cells
	        // to the far side. Other types keep the default alignment.
	        for (int j = 0; j < m_Columns; j++)
		        txtValuePopup.Columns[2 + j].AppearanceCell.Options.UseTextOptions = ("System.Single" == records.Fields[5 + j].SystemType.ToString()) || ("System.Double" == records.Fields[5 + j].SystemType.ToString()) ||
		            ("System.Decimal" == records.Fields[5 + j].SystemType.ToString()) || ("System.Byte" == records.Fields[5 + j].SystemType.ToString()) ||
		            ("System.Int16" == records.Fields[5 + j].SystemType.ToString()) || ("System.Int32" == records.Fields[5 + j].SystemType.ToString()) ||
		            ("System.Int64" == records.Fields[5 + j].SystemType.ToString()) || ("System.UInt16" == records.Fields[5 + j].SystemType.ToString()) ||
		            ("System.UInt32" == records.Fields[5 + j].SystemType.ToString()) || ("System.UInt64" == records.Fields[5 + j].SystemType.ToString());

	        if (0 != records.Lines.Length)
	        {
				// Fuzzy results are sorted by their confidence in record[1], highest first. Other
				// searches are sorted by key. Ties are broken by the first description, read one
				// index further on (6) when the Confidence column is shown.
				if (RaltaVik.Database.DbSearchMethod.Fuzzy == m_SearchSettings.SearchMethod)
				{
					if (m_SearchSettings.ShowFuzzy)
					{
						if (6 < records.Lines[0].Length)
							records.Lines = records.Lines.OrderBy(line => line[1], new CompareFuzzy()).ThenBy(line => line[6], StringComparer.CurrentCultureIgnoreCase).ToArray();
					}
					else if (5 < records.Lines[0].Length)
						records.Lines = records.Lines.OrderBy(line => line[1], new CompareFuzzy()).ThenBy(line => line[5], StringComparer.CurrentCultureIgnoreCase).ToArray();
				}
				else if (5 < records.Lines[0].Length)
					records.Lines = records.Lines.OrderBy(line => line[0], StringComparer.CurrentCultureIgnoreCase).ThenBy(line => line[5], StringComparer.CurrentCultureIgnoreCase).ToArray();

		        foreach (String[] record in records.Lines)
		        {
					// With HideDuplicates set, a record is skipped when RecordListed finds a row
					// already showing the same key and descriptions.
					if (!m_HideDuplicates || !RecordListed(record))
					{
						TreeListNode node = txtValuePopup.AppendNode(new object[] {record}, -1);
						node[1] = record[0];
						for (int i = 0; i < m_Columns; i++) node[2 + i] = record[5 + i];
						// Listing stops at m_SearchSettings.Lines rows for fuzzy search, and at
						// 1000 rows for any search, not counting the blank row.
						if ((RaltaVik.Database.DbSearchMethod.Fuzzy == m_SearchSettings.SearchMethod
										&& m_SearchSettings.Lines <= (txtValuePopup.Nodes.Count - adjustRecords))
										|| 1000 <= (txtValuePopup.Nodes.Count - adjustRecords))
							break;
					}
		        }
	        }

            txtValuePopup.EndUnboundLoad();

            // 1001 or more records means more exist than were listed. A message replaces the
            // count, and local narrowing is turned off.
            if (1001 <= records.Lines.Length)
            {
				m_MaxiRecordsListed = true;
                txtCount.Text = EvlaNia.Properties.Resources.Error_MoreAvailable;
            }
            else
            {
                // The count leaves out the blank row. For example, 12 nodes including the blank
                // row show "11".
                txtCount.Text = "" + (txtValuePopup.Nodes.Count - adjustRecords);
            }

	        // Focuses the first visible row, so Enter accepts it straight away.
	        TreeListNode first = txtValuePopup.GetNodeByVisibleIndex(0);
	        if (null != first)
				txtValuePopup.SetFocusedNode(first);
		}

        /// <summary>
        /// Compares record fields 0, 5, 6, 7, 8 with node columns 1 to 5, pair by pair, covering
        /// the key plus the shown descriptions. Any node that matches on all compared pairs makes
        /// the record a duplicate.
        /// </summary>
        private Boolean RecordListed(String[] record)
        {
            int[] idxFrom = new[] {0, 5, 6, 7, 8};
            int[] idxTo = new[] {1, 2, 3, 4, 5};
            foreach (TreeListNode node in txtValuePopup.Nodes)
            {
                bool found = true;
                for (int i = 0; i <= m_Columns; i++)
                {
                    if (record[idxFrom[i]] != (string) node[idxTo[i]])
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                    return true;
            }
            return false;
        }
        #endregion

        #region lookAndFeel_StyleChanged
        /// <summary>
        /// Checks whether the text used the default colour before the skin changed. If so, the new
        /// skin's default is applied, while validity colours are kept.
        /// </summary>
        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            bool isDefault = m_Color == txtValue.ForeColor;
            SetColor();
            if (isDefault)
                txtValue.ForeColor = m_Color;
        }
        #endregion

		#region Compact view
		/// <summary>
		/// Briefly turns on tab stops so a read-only field can still take focus, then restores the
		/// earlier setting.
		/// </summary>
		public void FocusForceTabStop() {
			Boolean tabStop = this.TabStop;
			this.TabStop = txtValue.TabStop = true;
			Focus();
			this.TabStop = txtValue.TabStop = tabStop;
		}

		public Boolean CompactView { private get; set; }
		
		public int FontSize { private get; set; }

		/// <summary>
		/// Applies the layout and font size for the current view and returns the height the control
		/// needs. The value editor moves by the difference between labelHeight and the compact
		/// label's height. The popup is 15 label heights tall, so labelHeight 13 gives 195. The
		/// bottom margin is kept only in the normal layout.
		/// </summary>
		public int GetHeight(int labelHeight)
		{
			int index = CompactView ? 1 : 0;
			txtValuePopup.Appearance.Row.Font = txtValuePopup.Appearance.HeaderPanel.Font = txtCount.Font = txtValuePopupContainer.Font = txtValue.Font = m_Font[FontSize];
			txtLabel.Font = CompactView ? m_FontBold[FontSize] : m_Font[FontSize];
			txtLabel.Top = m_LabelTop[index];
			txtValue.Top = m_ValueTop[index] + labelHeight - txtLabelCompact.Height;
			txtCount.Top = txtValuePopupContainer.Height - labelHeight;
			txtCount.Height = labelHeight;
			txtValuePopupContainer.Height = labelHeight * 15;

			return txtValue.Bottom + m_BottomMargin[index];
		}

		private void FieldDatabase_SizeChanged(object sender, EventArgs e)
		{
		}
		#endregion
		#region SetColor
		private void SetColor()
        {
            // Reads the current skin's default text colour from a new editor. It is stored in Tag
            // as well, so Paint treats the field as default-coloured.
            txtValue.Tag = m_Color = new TextEdit().ForeColor;
        }
        #endregion

        #region ReadOnly
	    public Boolean ReadOnly {
            set
            {
                txtValue.Properties.ReadOnly = value;
                this.TabStop = txtValue.TabStop = !value;
            }
        }
        #endregion

        #region Valid
        public Validity Valid
        {
            set
            {
                // The colour is stored in Tag as well as ForeColor, because txtValue_Paint
                // restores the text colour from Tag. Invalid is red, multiple hits dark orange,
                // not checked green, and anything else the default colour.
                txtValue.Tag = txtValue.ForeColor = 	(Validity.Invalid == value) 	? Color.Red : 
														(Validity.MultipleHits == value) ? Color.DarkOrange :
														(Validity.NotChecked == value) 	? Color.Green :
														m_Color;
                Invalidate();
            }
        }
        #endregion

        #region Searched
        private Boolean Searched
        {
            set
            {
                m_Searched = value;
                // Invalidates the children as well and repaints at once, so the brown unsearched
                // state shows immediately.
                Invalidate(true); Update();
            }
        }
        #endregion

        #region txtValue_Paint
        private void txtValue_Paint(Object sender, PaintEventArgs e)
        {
            // Unsearched text without search-as-you-type is drawn brown with a brown border.
            // Otherwise the validity colour from Tag is used, and a border is drawn only when that
            // colour is not the default.
            if (!m_SearchAsYouType && !m_Searched)
            {
                txtValue.ForeColor = Color.Brown;
            }
            else
            {
                txtValue.ForeColor = (Color)txtValue.Tag;
                if (m_Color.Equals((Color)txtValue.Tag))
                    return;
            }

            using (Pen p = new Pen(txtValue.ForeColor, 1))
            {
                e.Graphics.DrawRectangle(p, new Rectangle(txtValue.ClientRectangle.Location, new Size(txtValue.ClientRectangle.Width - 1,
                                                                      txtValue.ClientRectangle.Height - 1)));
            }
        }
        #endregion

        #region txtValue_Enter
        private void txtValue_Enter(Object sender, EventArgs e)
        {
            ResizeColumns();

            Color c = new TextEdit().BackColor;
            txtValue.Properties.Appearance.Options.UseBackColor = true;
            // The focus background is Azure on light skins and DarkTurquoise on dark ones. A skin
            // counts as light when its R+G+B is at least 384, an average of 128.
            txtValue.BackColor = (c.R + c.G + c.B) >= 3 * 128 ? Color.Azure : Color.DarkTurquoise;

            if (null != FocusChanged)
                FocusChanged(this, new FocusChangedEventArgs(TabIndex, true));

			// The caret placement runs on the timer's first tick, after the Enter event has
			// finished, instead of inside it.
			timerEnter.Start();
        }

        private void timerEnter_Tick(object sender, EventArgs e)
        {
	        timerEnter.Stop();

			PreSelect(m_CursorInfo);
        }

        /// <summary>
        /// Places the caret or selection by the given mode. Any other value leaves the selection as
        /// it is.
        /// </summary>
        private void PreSelect(FieldCursorInfo cursorInfo)
        {
	        switch (cursorInfo)
	        {
		        case FieldCursorInfo.SelectAll:
			        txtValue.SelectionStart = 0;
					txtValue.SelectionLength = txtValue.Text.Length;
					break;
		        case FieldCursorInfo.InFront:
			        txtValue.SelectionStart = 0;
			        txtValue.SelectionLength = 0;
					break;
		        case FieldCursorInfo.AtEnd:
			        txtValue.SelectionStart = txtValue.Text.Length;
			        txtValue.SelectionLength = 0;
					break;
	        }
        }
        #endregion

        #region txtValue_Leave
        private void txtValue_Leave(Object sender, EventArgs e)
        {
            // Stops using the focus background, so the skin's back colour shows again.
            txtValue.Properties.Appearance.Options.UseBackColor = false;
            if (null != FocusChanged)
                FocusChanged(this, new FocusChangedEventArgs(TabIndex, false));
        }
        #endregion

        #region txtValue_EditValueChanged
        private void txtValue_EditValueChanged(Object sender, EventArgs e)
        {
            // Only a real change of text drops the selected record and rebuilds the value block.
            // The existing SourceInfo is kept with the new text.
            if (m_Value.Value.Text(false) != Text)
            {
                SelectedRecord = null;
                m_Value.Value = new EvlaNia.Text.Block(Text, SourceInfo);
            }

            if (m_SearchAsYouType)
            {
                TextValueChanged();
            }
            else
            {
	            // Without search-as-you-type, any edit cancels an earlier confirmation, marks the
	            // text unsearched and closes the stale list.
	            EnterIsConfirmation = false;
                Searched = false;
                if (txtValue.IsPopupOpen)
                    txtValue.ClosePopup();
            }
        }

        /// <summary>
        /// Puts text from a source block into the field by the cursor mode, searches, and
        /// auto-confirms a single identical match by sending Enter. AtEnd with "Main" in the field
        /// and "Street" typed gives "Main Street". InFront gives "Street Main". No space is added
        /// when either part is empty.
        /// </summary>
        public void Type(EvlaNia.Text.Block block)
        {
			block.MergeLines();

            string text = block.Text();
            SourceInfo = block.SourceInfo();

            switch (m_CursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    Text = text;
					txtValue.SelectionStart = 0;
					txtValue.SelectionLength = Text.Length;
                    break;
                case FieldCursorInfo.InFront:
                    Text = text + ((string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text)) ? "" : " ") + Text.TrimStart();
					txtValue.SelectionStart = 0;
					txtValue.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd:
                    Text = Text.TrimEnd() + ((string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text)) ? "" : " ") + text;
					txtValue.SelectionStart = Text.Length;
					txtValue.SelectionLength = 0;
                    break;
            }

            TextValueChanged();

            if (!string.IsNullOrEmpty(Text))
            {
                if (!txtValue.IsPopupOpen)
                    txtValue.ShowPopup();
                if (1 == FindIdenticalRecords(text).Lines.Length)
                {
                    txtValue.Focus();
                    SendKeys.Send("{ENTER}");
                }
            }
        }

        /// <summary>
        /// Raises ValueChanged with this field's tab index.
        /// </summary>
        public void Changed()
        {
            if (ValueChanged != null)
                ValueChanged(this, new ValueChangedEventArgs(TabIndex));
        }
        #endregion

        #region FindIdenticalRecords
        /// <summary>
        /// Queries several identical records. If the list currently holds exactly one node, only
        /// the first result is returned, so callers see a single match.
        /// </summary>
        private RaltaVik.Database.DbRecords FindIdenticalRecords(string value)
        {
            RaltaVik.Database.DbRecords records = FindRecords(m_FieldValues, new Dictionary<Guid, FieldValue>(), value, m_SearchSettings, ValidateDatabase.FindCount.Multiple);
            return 1 == txtValuePopup.Nodes.Count && 0 != records.Lines.Length ? new RaltaVik.Database.DbRecords(records.Fields, new[] { records.Lines[0] }) : records;
        }
        #endregion

        #region TextValueChanged
        /// <summary>
        /// Runs after the text changes. Empty text closes the popup. Search-as-you-type relists an
        /// open popup, or opens it when allowed, and the Popup handler then lists. Otherwise an
        /// open list is narrowed locally. ValueChanged is raised in every case.
        /// </summary>
        private void TextValueChanged()
        {
	        EnterIsConfirmation = false;
            if (String.IsNullOrEmpty(Text))
            {
                txtValue.ClosePopup();
            }
            else if (m_SearchAsYouType)
            {
                if (txtValue.IsPopupOpen)
                {
                    ListRecords();
                }
                else if (m_OpenPopupAllowed)
                {
                    txtValue.ShowPopup();
                }
            }
            else
            {
                if (txtValue.IsPopupOpen)
                {
                    // A capped list, or text that no longer starts with the listed key, cannot be
                    // filtered from the loaded rows, so the popup closes. For example, a list
                    // loaded for "ab" narrows for "abc" but closes for "a".
                    if (m_MaxiRecordsListed || !txtValue.Text.ToLower().StartsWith(m_ListKey.ToLower()))
                    {
                        txtValue.ClosePopup();
                    }
                    else
                    {
                        txtValuePopup.FocusedNode = null;
                        txtValuePopup.BeginUnboundLoad();

                        string key = txtValue.Text.ToLower();
                        int found = 0;
                        foreach (TreeListNode node in txtValuePopup.Nodes)
                        {
                            // Rows are hidden rather than removed, so they can come back when the
                            // text is shortened within the listed key. The first match gets focus.
                            if (node.Visible = ((string) node[colSearch]).ToLower().StartsWith(key))
                            {
                                found++;
                                if (null == txtValuePopup.FocusedNode)
                                    txtValuePopup.FocusedNode = node;
                            }
                        }
                        txtValuePopup.EndUnboundLoad();

                        txtCount.Text = found.ToString();
                    }
                }
            }
            Changed();
        }
        #endregion

        #region Events
        #region txtValue_MouseMove
        private void txtValue_MouseMove(Object sender, MouseEventArgs e)
        {
        }
        #endregion
        #region txtValue_Properties_ButtonClick
        private void txtValue_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 1 is the duplicate button. It copies a value through the duplicate settings.
            // If that throws, the exception is ignored and the text stays as it was.
            if (1 == e.Button.Index)
            {
                try
                {
	                Text = m_DuplicateFieldSettings.Duplicate(m_FieldValues, m_DuplicateFieldFieldId);
                }
                catch
                {
                }
            }
        }
        #endregion
        #region txtValue_Popup
        /// <summary>
        /// Fills the list when the popup opens and gives the editor focus back. The saved selection
        /// is restored only when the text is one character long.
        /// </summary>
        private void txtValue_Popup(object sender, EventArgs e)
        {
	        EnterIsConfirmation = false;
            ListRecords();
            int selectionStart = txtValue.SelectionStart;
            int selectionLength = txtValue.SelectionLength;
            txtValue.Focus();
            if (1 == txtValue.Text.Length)
            {
                txtValue.SelectionStart = selectionStart;
                txtValue.SelectionLength = selectionLength;
            }
        }
        #endregion
        #region txtValuePopup_MouseUp
        private void txtValuePopup_MouseUp(object sender, MouseEventArgs e)
        {
            TreeListNode node = txtValuePopup.FocusedNode;
            if (null != node)
            {
                try
                {
                    // Accepts a row only when the mouse is released over one of the focused row's
                    // cells. It then sends Enter so the Return case in ProcessCmdKey handles it as
                    // a pick from the list.
                    foreach (DevExpress.XtraTreeList.ViewInfo.CellInfo cellInfo in txtValuePopup.ViewInfo.RowsInfo[node].Cells)
                    {
                        Rectangle bounds = cellInfo.Bounds;
                        // With vertical lines shown, each cell is widened by one pixel, so a click
                        // on the line still counts.
                        if (txtValuePopup.OptionsView.ShowVertLines)
                            bounds.Width++;
                        if (bounds.Contains(e.Location))
                        {
                            txtValue.Focus();
							m_PickFromList = true;
                            SendKeys.Send("{ENTER}");
                            break;
                        }
                    }
                }
                catch { }
            }
        }
        #endregion
        #region txtValue_Closed
        private void txtValue_Closed(object sender, ClosedEventArgs e)
        {
            // Preloaded lists are kept for the next opening. Queried lists are cleared, together
            // with the cap flag.
            if (null == m_PreloadedRecords)
            {
                m_MaxiRecordsListed = false;
                txtValuePopup.Nodes.Clear();
            }
            txtCount.Text = String.Empty;
        }
        #endregion
        #endregion

        #region DontHide
        public void DontHide()
        {
	        m_HideIfNotFocused = false;
            txtValue.Properties.PasswordChar = '\0';
        }
        #endregion

		/// <summary>
		/// The key used for the last full listing. TextValueChanged compares new text against it.
		/// </summary>
		String m_ListKey;
		/// <summary>
		/// Set by arrow keys or a mouse pick, and cleared once a row is accepted with Enter.
		/// </summary>
		Boolean m_PickFromList;
    }
}
