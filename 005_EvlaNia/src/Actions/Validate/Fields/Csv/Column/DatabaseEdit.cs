/*
 * Provides a DevExpress popup text editor for a CSV column whose value is looked up in a database.
 * Typed or scanned text is searched through ValidateDatabase, and the matches are listed in a
 * TreeList inside the popup: tree column 0 keeps the whole record, column 1 its lookup value and
 * the later columns its descriptions. Callers pass keystrokes to ProcessCmdKey, which decides
 * whether Enter accepts free text, takes the focused row or opens the popup by sending F4.
 * txtValue_Text, SelectedRecord, the popup-open flag and EnterIsConfirmation are shared by the
 * key, focus and popup handlers, and changes are reported through the ValueChanged, OpenPopup,
 * ClosePopup, Focus and FocusChanged events. Once a record is chosen, MapFields copies its mapped
 * values into other fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Database;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Validate.Fields.Database;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Properties;
using EvlaNia.Text;
using EvlaNia.TextType;
using SearchMethod = RaltaVik.Database.DbSearchMethod;
using ValidateDatabase = EvlaNia.Actions.Validate.Fields.Database.ValidateDatabase;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    /// <summary>
    /// Serves as its own editor settings: txtValue refers back to this instance, while the live
    /// PopupContainerEdit control is captured in m_Editor when it gains focus.
    /// </summary>
    public class DatabaseEdit : RepositoryItemPopupContainerEdit
    {
        private int TabIndex = 0;

        private readonly DatabaseEdit txtValue;
        private readonly ComboBoxEdit txtValueCompact;
        private readonly TreeList txtValuePopup;
        private readonly LabelControl txtCount;

        private readonly ServerInfo m_ServerInfo;

        public readonly BlacklistSettings Blacklist = new BlacklistSettings();

        private readonly DatabaseSettings Db = new DatabaseSettings();

        private readonly DbConnectionSettings m_ConnectionSettings = new DbConnectionSettings();

        private readonly CsvColumnDatabase m_Column;
        private readonly string FieldName;
        private readonly Guid m_FieldId;

        public TextSourceInfo SourceInfo;

        private readonly FieldCursorInfo m_CursorInfo;

        private bool m_HideIfNotFocused;

        private readonly IDictionary<Guid, FieldValue> m_FieldValues;

        private readonly bool m_Required;

        private readonly bool m_DbMatchRequired;

        private readonly ITextType m_TextType;

        private readonly ValidateDatabase.FindRecords FindRecords;
        private readonly ValidateDatabase.FilterRecords FilterRecords;

        private readonly bool m_HideDuplicates;

        private readonly bool m_SearchAsYouType;

        private bool m_Searched;

        private readonly int m_Columns;

        private readonly DbRecords m_PreloadedRecords;

        private IDictionary<Guid, FieldValue> m_ColumnValues = new Dictionary<Guid, FieldValue>();

        public event EventHandler FocusChanged;

        private bool m_MaxiRecordsListed = false;

        public bool EnterIsConfirmation = false;

        private readonly Font[] m_Font;
        private readonly Font[] m_FontBold;

        /// <summary>
        /// Search text the popup list was last loaded for; TextValueChanged only narrows the loaded
        /// rows locally while the typed text still starts with this key.
        /// </summary>
        private string m_ListKey;

        /// <summary>
        /// Backing text for the Text property; handlers that must keep SelectedRecord write this
        /// field directly, because the Text setter clears the selection.
        /// </summary>
        private string txtValue_Text = string.Empty;

        public new String Text
        {
            get
            {
                // With upper casing, readers get the upper-case form even if the stored text is
                // mixed case.
                return System.Windows.Forms.CharacterCasing.Upper != CharacterCasing
                    ? txtValue_Text
                    : txtValue_Text.ToUpper();
            }
            set
            {
                try
                {
                    // Any text change through this setter drops the chosen record, so
                    // SelectedRecord only survives when it is set after the text.
                    SelectedRecord = null;
                    m_OpenPopupAllowed = false;
                    txtValue_Text = value;
                }
                finally
                {
                    m_OpenPopupAllowed = true;
                }
            }
        }

        public String[] SelectedRecord { get; private set; }
        public event EventHandler ValueChanged;
        public event EventHandler Focus;
        public event EventHandler OpenPopup;
        public event EventHandler ClosePopup;

        private readonly DbSearchSettings m_SearchSettings = new DbSearchSettings();

        private PopupContainerEdit m_Editor;

        private bool txtValue_IsPopupOpen;

        private FieldValue m_Value = new FieldValue();

        private bool m_OpenPopupAllowed = true;

        /// <summary>
        /// Set when Up or Down moves the popup selection, so that Enter takes the focused row
        /// without offering the typed text as an alternative.
        /// </summary>
        private bool m_PickFromList = false;

        /// <summary>
        /// Tree column that holds the lookup value (record field 0) and is used for matching and
        /// display.
        /// </summary>
        private readonly int colSearch = 1;

        /// <summary>
        /// Starts true, so the first MapFields call can ask for confirmation; MapFields clears it
        /// and SetConfirmRequired sets it again.
        /// </summary>
        private bool m_ConfirmRequired = true;

        public DatabaseEdit(
            IDictionary<Guid, object> share,
            ServerInfo serverInfo,
            CsvColumnDatabase column,
            IDictionary<Guid, FieldValue> fields,
            ComboBoxEdit valueCompact)
        {
            m_ServerInfo = serverInfo;
            m_Column = column;
            Blacklist = column.Blacklist;
            Db = column.Db;
            FieldName = column.Name;
            m_FieldId = column.FieldId;
            FieldCursorInfo cursorInfo = column.CursorInfo;
            bool readOnly = FieldView.ReadOnly == column.View;
            bool uppercase = column.Uppercase;
            bool required = column.Required;
            bool dbMatchRequired = column.DbMatchRequired;
            IDictionary<Guid, byte[]> textTypesSettings = column.TextTypesSettings;
            Guid textTypeId = column.TextTypeId;
            ITextType textType
                = (ITextType) TextDeserializer.Deserialize(textTypesSettings, textTypeId, TextTypes.ForValidate());
            string lookupField = column.Db.LookupField;
            bool hideDuplicates = column.HideDuplicates;
            DbSearchSettings searchSettings = column.SearchSettings;
            bool allowFuzzy = column.SearchAsYouType;
            string[] sLookupDescriptions = column.LookupDescriptions;
            DbRecords preLoadedRecords = null;

            CharacterCasing = uppercase ? CharacterCasing.Upper : CharacterCasing.Normal;
            Tag = new object[] {column};
            TextEditStyle = TextEditStyles.Standard;
            FocusPopupControl = false;
            var popupControl = new DbPopup();
            PopupControl = popupControl.PopupContainer;

            txtValuePopup = popupControl.TreeList;
            txtCount = popupControl.Count;
            txtValueCompact = valueCompact;

            popupControl.MouseUp += txtValuePopup_MouseUp;

            Font font = popupControl.Font;

            txtValue = this;

            m_CursorInfo = cursorInfo;
            m_HideIfNotFocused = false;

            // txtValue
            txtValue.ReadOnly = readOnly;
            txtValue.CharacterCasing = uppercase ? CharacterCasing.Upper : CharacterCasing.Normal;

            // Three font sizes at 1, 1.25 and 1.5 times the popup font, each with a bold variant
            // below.
            m_Font = new[] {new Font(font.FontFamily, font.Size), new Font(font.FontFamily, font.Size*1.25f), new Font(font.FontFamily, font.Size*1.5f)};
            m_FontBold = new[] {new Font(m_Font[0], FontStyle.Bold), new Font(m_Font[1], FontStyle.Bold), new Font(m_Font[2], FontStyle.Bold)};

            if (m_HideIfNotFocused)
                txtValue.PasswordChar = '#';

            m_FieldValues = fields;
            m_Required = required;
            m_DbMatchRequired = dbMatchRequired;
            m_TextType = textType;
            FindRecords = FindMatchingRecords;
            FilterRecords = FilterMatchingRecords;
            // Tree column 0 holds the record array and column 1 its lookup value; description
            // columns start at index 2.
            txtValuePopup.Columns[1].Caption = lookupField;
            m_HideDuplicates = hideDuplicates;
            List<string> listDescriptions = new List<string>(sLookupDescriptions);
            // Fuzzy search with ShowFuzzy set adds a Confidence column in front of the lookup
            // descriptions.
            if (SearchMethod.Fuzzy == searchSettings.SearchMethod && searchSettings.ShowFuzzy)
                listDescriptions.Insert(0, "Confidence");
            // Caps the visible description columns to the tree's spare columns; for example four
            // descriptions and five tree columns give three.
            m_Columns = Math.Min(listDescriptions.Count, txtValuePopup.Columns.Count - 2);
            for (int index = 0; index < m_Columns; index++)
            {
                int countWithCaption = 1;
                // When setting a caption throws, the loop retries with a numbered suffix, so the
                // second try for "Name" is "Name (2)", then "Name (3)".
                while (true)
                {
                    try
                    {
                        txtValuePopup.Columns[2 + index].Caption
                            = listDescriptions[index] + (1 == countWithCaption
                                  ? ""
                                  : String.Format(" ({0})", countWithCaption));
                        break;
                    }
                    catch
                    {
                    }

                    countWithCaption++;
                }

                txtValuePopup.Columns[2 + index].Visible = true;
            }

            m_PreloadedRecords = preLoadedRecords;

            m_MaxiRecordsListed = false;
            txtValuePopup.Nodes.Clear();
            m_SearchSettings = searchSettings;
            m_SearchAsYouType = allowFuzzy;

            txtValue.ButtonClick += txtValue_Properties_ButtonClick;

            Enter += txtValue_Enter;
            Leave += txtValue_Leave;
            EditValueChanged += txtValue_EditValueChanged;
            Popup += txtValue_Popup;
            Closed += txtValue_Closed;

            // The connection is opened only for enabled columns; share must then hold the server
            // URL as a string under Shared.ServerUrl.
            if (column.Enabled)
                ValidateDatabase.Connect(
                    m_ConnectionSettings, 
                    Db, 
                    column.FieldMapping, 
                    column.SearchSettings, 
                    column.LookupDescriptions, 
                    share, 
                    (string) share[
                        Shared.ServerUrl], 
                    fields);
        }

        /// <summary>
        /// Returns true when the key has been handled here and must not be processed further; false
        /// lets the editor handle it normally.
        /// </summary>
        public bool ProcessCmdKey(Keys keyData)
        {
            if (txtValue_IsPopupOpen)
            {
                switch (keyData)
                {
                    // Tab is turned into an Enter keystroke so the Return branch below decides
                    // what is accepted.
                    case Keys.Tab:
                    {
                        SendKeys.Send("{ENTER}");
                        return true;
                    }

                    case Keys.Shift | Keys.Tab:
                    {
                        ClosePopup?.Invoke(this, new EventArgs());
                        break;
                    }

                    case Keys.Return:
                    {
                        // No focused row: the typed text is accepted as free text only when no
                        // database match is required and the text type reports no error.
                        if (null == txtValuePopup.FocusedNode)
                        {
                            if (m_DbMatchRequired && !String.IsNullOrEmpty(Text))
                                return true;

                            Changed();

                            // IsValid returns an error message, so a non-empty result means the
                            // text is rejected and the key is swallowed.
                            if (!String.IsNullOrEmpty(m_TextType.IsValid(m_ColumnValues, Text)))
                                return true;

                            Searched = true;

                            SelectedRecord = null;

                            ClosePopup?.Invoke(this, new EventArgs());
                        }
                        else
                        {
                            string sFocusedNode = (string) txtValuePopup.FocusedNode[colSearch];

                            // An empty field may be left empty only when the column is not
                            // required and the user did not pick a row with the arrow keys.
                            if (String.IsNullOrEmpty(Text))
                            {
                                if (!m_Required && !m_PickFromList)
                                {
                                    Searched = true;

                                    SelectedRecord = null;

                                    ClosePopup?.Invoke(this, new EventArgs());

                                    return false;
                                }
                            }
                            else
                            {
                                // When the typed text differs from the focused row, the user
                                // chooses between them in a dialog; cancel keeps the popup open,
                                // and index 0 keeps the typed text.
                                if (!m_PickFromList && !m_DbMatchRequired
                                    && String.Compare(Text, sFocusedNode, StringComparison.CurrentCultureIgnoreCase) != 0
                                    && String.IsNullOrEmpty(m_TextType.IsValid(m_ColumnValues, Text)))
                                {
                                    using (
                                        var matchSelectDialog = new Dialogs.DbMatchSelectDialog(new[]
                                        {
                                            Text,
                                            sFocusedNode
                                        }))
                                    {
                                        if (DialogResult.OK != matchSelectDialog.ShowDialog())
                                            return true;
                                        if (0 == matchSelectDialog.SelectedIndex)
                                        {
                                            Searched = true;

                                            SelectedRecord = null;

                                            ClosePopup?.Invoke(this, new EventArgs());

                                            return false;
                                        }
                                    }
                                }
                            }

                            m_PickFromList = false;

                            // Reads the record before ClosePopup runs, since closing can clear the
                            // tree's nodes.
                            string[] fields = (string[])txtValuePopup.FocusedNode[0];

                            ClosePopup?.Invoke(this, new EventArgs());

                            try
                            {
                                m_OpenPopupAllowed = false;

                                // Writes the backing field rather than Text so SelectedRecord, set
                                // next, is not cleared by the setter.
                                txtValue_Text = sFocusedNode;

                                SelectedRecord = fields;

                                if (!m_SearchAsYouType)
                                    // detect SelectRecord from Scanner
                                    Changed();
                            }
                            finally
                            {
                                m_OpenPopupAllowed = true;
                            }

                            Searched = true;
                        }
                        // Marks this Enter as consumed, so the next Enter with the popup closed
                        // only confirms instead of searching again.
                        EnterIsConfirmation = true;
                        break;
                    }

                    case Keys.Escape:
                        {
                            ClosePopup?.Invoke(this, new EventArgs());
                            return true;
                        }

                    case Keys.Up:
                        {
                            m_PickFromList = true;

                            txtValuePopup.MovePrev();
                            return true;
                        }

                    case Keys.Down:
                        {
                            m_PickFromList = true;

                            txtValuePopup.MoveNext();
                            return true;
                        }
                }
            }
            else
            {
                switch (keyData)
                {
                    case Keys.Return:
                    {
                        // A second Enter after a selection only confirms; the key then passes on
                        // with false.
                        if (EnterIsConfirmation)
                        {
                            Searched = true;
                        }
                        else
                        {
                            if (!m_SearchAsYouType)
                                // detect SelectRecord from Scanner
                                Changed();

                            int iMatchCount;

                            // A match count of 0 means the value is settled; -1 means no exact
                            // match and -2 several candidates, and both of these open the popup.
                            if (null != m_PreloadedRecords)
                            {
                                iMatchCount = SelectIfSingleMatch();
                            }
                            else
                            {
                                DbRecords identicalRecords = FindIdenticalRecords(Text);
                                int iMatches = identicalRecords.Lines.Length;

                                if (0 == iMatches)
                                    iMatchCount = -1;
                                else if (1 == iMatches)
                                {
                                    // A single result counts only if its lookup value equals the
                                    // text ignoring case, for example "abc" against "ABC";
                                    // otherwise the popup is opened so the user can choose.
                                    if (Text.ToLower() == identicalRecords.Lines[0][0].ToLower())
                                    {
                                        ListRecords(Text, identicalRecords);
                                        iMatchCount = 0;
                                        // ListRecords has just filled the tree with this record,
                                        // so its first node holds the record array.
                                        SelectedRecord = (string[]) txtValuePopup.Nodes[0][0];
                                    }
                                    else
                                        iMatchCount = -1;
                                }
                                else
                                    iMatchCount = -2;
                            }

                            if (0 > iMatchCount)
                            {
                                // F4 opens the popup, whose Popup handler lists the records for
                                // the current text.
                                SendKeys.Send("{F4}");
                                return true;
                            }
                            EnterIsConfirmation = true;
                        }
                        break;
                    }

                    case Keys.Escape:
                        {
                            ClosePopup?.Invoke(this, new EventArgs());
                            return true;
                        }

                    case Keys.Up:
                    case Keys.Down:
                        {
                            SendKeys.Send("{F4}");
                            return true;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Scans the preloaded records for lookup values that start with the text, ignoring case: 0
        /// with SelectedRecord set for one hit, -1 for none, -2 as soon as a second hit appears,
        /// and 0 without a selection for empty text. For text "ab", records "Abc" and "Abd" give
        /// -2.
        /// </summary>
        private int SelectIfSingleMatch()
        {
            int iMatches = -1;
            string[] match = null;

            var sValue = txtValue_Text.ToLower();
            if (String.IsNullOrEmpty(sValue))
                return 0;

            foreach (string[] values in m_PreloadedRecords.Lines)
            {
                if (!values[0].ToLower().StartsWith(sValue)) continue;

                if (-1 != iMatches)
                    return -2;

                match = values;

                iMatches = 0;
            }
            if (0 == iMatches)
                SelectedRecord = match;
            return iMatches;
        }

        internal void SetColumnValues(IDictionary<Guid, FieldValue> columnValues)
        {
            m_ColumnValues = columnValues;
        }

        /// <summary>
        /// Queries the database for up to the Maxi count when nothing is preloaded; otherwise the
        /// preloaded records are filtered in memory.
        /// </summary>
        private void ListRecords()
        {
            DbRecords records = m_PreloadedRecords == null
                ? FindRecords(m_FieldValues, m_ColumnValues, Text, m_SearchSettings, ValidateDatabase.FindCount.Maxi)
                : FilterRecords(m_FieldValues, m_ColumnValues, Text, m_SearchSettings);

            ListRecords(Text, records);
        }

        /// <summary>
        /// Rebuilds the popup tree from records; each line carries the lookup value at index 0 and
        /// the descriptions from index 5, which land in tree columns 1 and 2 onward.
        /// </summary>
        private void ListRecords(string key, DbRecords records)
        {
            m_ListKey = key;
            m_MaxiRecordsListed = false;
            txtValuePopup.Nodes.Clear();

            txtValuePopup.Update();
            txtValuePopup.BeginUnboundLoad();
            int iFirstNode = 0;
            // An optional column listed for an empty key gets a blank first row so the empty value
            // can be picked; iFirstNode keeps that row out of the counts.
            if (!m_Required && String.IsNullOrEmpty(key) && 0 < records.Lines.Length)
            {
                iFirstNode = 1;
                string[] line = new string[records.Lines[0].Length];
                for (int f = 0; f < line.Length; f++)
                    line[f] = string.Empty;
                TreeListNode node = txtValuePopup.AppendNode(new object[] {line}, -1);
                node[1] = line[0];
                for (int iCol = 0; iCol < m_Columns; iCol++)
                    node[2 + iCol] = line[5 + iCol];
            }

            // Numeric field types switch on the column's own cell text options; all other types
            // switch them off.
            for (int iCol = 0; iCol < m_Columns; iCol++)
            {
                string sTypeName = records.Fields[5 + iCol].SystemType.ToString();
                switch (sTypeName)
                {
                    case "System.Single":
                    case "System.Double":
                    case "System.Decimal":
                    case "System.Byte":
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                    case "System.UInt16":
                    case "System.UInt32":
                    case "System.UInt64":
                    {
                        txtValuePopup.Columns[2 + iCol].AppearanceCell.Options.UseTextOptions = true;
                        break;
                    }

                    default:
                    {
                        txtValuePopup.Columns[2 + iCol].AppearanceCell.Options.UseTextOptions = false;
                        break;
                    }
                }
            }

            foreach (string[] line in records.Lines)
            {
                if (m_HideDuplicates && RecordListed(line))
                    continue;
                TreeListNode node = txtValuePopup.AppendNode(new object[] {line}, -1);
                node[1] = line[0];
                for (int iCol = 0; iCol < m_Columns; iCol++)
                    node[2 + iCol] = line[5 + iCol];

                // Stops after the fuzzy line limit or after 1000 rows, not counting the blank row.
                if ((m_SearchSettings.SearchMethod == SearchMethod.Fuzzy && m_SearchSettings.Lines <=
                     (txtValuePopup.Nodes.Count - iFirstNode))
                    || 1000 <= (txtValuePopup.Nodes.Count - iFirstNode))
                    break;
            }

            txtValuePopup.EndUnboundLoad();

            // More than 1000 records means the list is cut off; the flag makes TextValueChanged
            // close the popup instead of narrowing a partial list. For 1200 records, 1000 rows are
            // shown with the more-available message.
            if (1001 <= records.Lines.Length)
            {
                m_MaxiRecordsListed = true;
                txtCount.Text = Resources.Error_MoreAvailable;
            }
            else
                txtCount.Text = (txtValuePopup.Nodes.Count - iFirstNode).ToString();
            var first = txtValuePopup.GetNodeByVisibleIndex(0);
            if (null != first)
                txtValuePopup.SetFocusedNode(first);
        }

        /// <summary>
        /// A record counts as listed when its lookup value and descriptions equal an existing row;
        /// with two description columns, record fields 0, 5 and 6 are compared with tree columns 1,
        /// 2 and 3.
        /// </summary>
        private bool RecordListed(string[] record)
        {
            int[] iLineCol = new[] {0, 5, 6, 7, 8};
            int[] iNodeCol = new[] {1, 2, 3, 4, 5};

            foreach (TreeListNode node in txtValuePopup.Nodes)
            {
                bool bListed = true;
                for (int iField = 0; iField <= m_Columns; iField++)
                {
                    if (record[iLineCol[iField]] == (string) node[iNodeCol[iField]])
                        continue;
                    bListed = false;
                    break;
                }
                if (bListed)
                    return true;
            }
            return false;
        }

        private bool Searched
        {
            set { m_Searched = value; }
        }

        private void ShowPopup()
        {
            m_Editor?.ShowPopup();
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            // The sender is the live editor created from these settings; keeping it lets ShowPopup
            // open its popup later.
            m_Editor = (PopupContainerEdit) sender;
            string enteredText = ((TextEdit) sender).Text;
            // Copies the editor's text in only when it differs, since the Text setter clears the
            // selected record.
            if (txtValue_Text != enteredText)
                Text = enteredText;
        }

        private void txtValue_Leave(object sender, EventArgs e)
        {
            // Tells listeners that focus has left; the per-entry state is reset below so the next
            // entry starts fresh.
            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, false));

            EnterIsConfirmation = false;

            Searched = false;

            txtValue_IsPopupOpen = false;

            m_PickFromList = false;

            m_Editor = null;
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            // A null or non-string edit value becomes an empty string.
            Text = ((BaseEdit) sender).EditValue as string ?? "";

            // m_Value is replaced only when the text really changed, and the new Block carries the
            // current SourceInfo.
            if (m_Value.Value.Text(false) != Text)
            {
                SelectedRecord = null;

                m_Value.Value = new Block(Text, SourceInfo);
            }

            if (m_SearchAsYouType)
            {
                TextValueChanged();
            }
            else
            {
                // Without search-as-you-type the open list no longer fits the text, so the popup
                // is closed and Enter must search again.
                EnterIsConfirmation = false;

                Searched = false;

                if (txtValue_IsPopupOpen)
                {
                    ClosePopup?.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Inserts text from a Block, for example a scan, according to the column's cursor mode,
        /// then searches; when exactly one identical record is found, an Enter keystroke is sent so
        /// ProcessCmdKey accepts it.
        /// </summary>
        public void Type(Block block)
        {
            // The block is merged into a single line, joined with spaces, before it is placed in
            // the field.
            block.MergeLines();
            string text = block.Text(" ", "", " ");

            SourceInfo = block.SourceInfo();

            switch (m_CursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    Text = text;
                    break;
                // With Text "Smith" and input "John", InFront gives "John Smith" and AtEnd gives
                // "Smith John"; the space is left out if either side is empty.
                case FieldCursorInfo.InFront:
                    Text = text + (String.IsNullOrEmpty(Text)
                                   || String.IsNullOrEmpty(text)
                                       ? ""
                                       : " ") + Text.TrimStart();
                    break;
                case FieldCursorInfo.AtEnd:
                    Text = Text.TrimEnd() + (String.IsNullOrEmpty(Text)
                                             || String.IsNullOrEmpty(text)
                                                 ? ""
                                                 : " ") + text;
                    break;
            }

            TextValueChanged();

            if (!String.IsNullOrEmpty(Text))
            {
                if (!txtValue_IsPopupOpen)
                {
                    ShowPopup();
                }

                int iMatches = FindIdenticalRecords(Text).Lines.Length;

                if (1 == iMatches)
                {
                    SendKeys.Send("{ENTER}");
                }
            }
        }

        /// <summary>
        /// Searches for the Multiple count; when the popup holds exactly one row and there are
        /// results, only the first result line is kept, so callers see one match.
        /// </summary>
        private DbRecords FindIdenticalRecords(string value)
        {
            DbRecords identicalRecords = FindRecords(
                m_FieldValues, 
                m_ColumnValues, 
                value, 
                m_SearchSettings, 
                ValidateDatabase.FindCount.Multiple);
            return identicalRecords.Lines.Length == 0 || 1 != txtValuePopup.Nodes.Count
                ? identicalRecords
                : new DbRecords(
                    identicalRecords.Fields, 
                    new[] {identicalRecords.Lines[0]});
        }

        /// <summary>
        /// Reacts to a text change: empty text closes the popup, search-as-you-type requeries or
        /// opens it, and otherwise an open list is narrowed in place.
        /// </summary>
        private void TextValueChanged()
        {
            EnterIsConfirmation = false;
            if (String.IsNullOrEmpty(Text))
                ClosePopup?.Invoke(this, new EventArgs());
            else if (m_SearchAsYouType)
            {
                // The popup is opened only when m_OpenPopupAllowed is set; the Popup handler then
                // loads the list.
                if (txtValue_IsPopupOpen)
                    ListRecords();
                else if (m_OpenPopupAllowed)
                    ShowPopup();
            }
            else if (txtValue_IsPopupOpen)
            {
                // Local narrowing needs a complete list loaded for a prefix of the new text; for a
                // list loaded for "sm", typing "smi" narrows it, while "sn" or a truncated list
                // closes the popup.
                if (m_MaxiRecordsListed || !txtValue_Text.ToLower().StartsWith(m_ListKey.ToLower()))
                    ClosePopup?.Invoke(this, new EventArgs());
                else
                {
                    txtValuePopup.FocusedNode = null;

                    txtValuePopup.BeginUnboundLoad();
                    string sValue = txtValue_Text.ToLower();

                    int iMatchCount = 0;

                    foreach (TreeListNode node in txtValuePopup.Nodes)
                    {
                        // Hides rows whose lookup value does not start with the text, ignoring
                        // case, and focuses the first row still visible.
                        node.Visible = ((string)node[colSearch]).ToLower().StartsWith(sValue);
                        if (!node.Visible) continue;

                        iMatchCount++;

                        if (null == txtValuePopup.FocusedNode)
                            txtValuePopup.FocusedNode = node;
                    }
                    txtValuePopup.EndUnboundLoad();

                    txtCount.Text = iMatchCount.ToString();
                }
            }
            Changed();
        }

        /// <summary>
        /// Raises ValueChanged with this editor's TabIndex so listeners can tell which field
        /// changed.
        /// </summary>
        public void Changed()
        {
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(TabIndex));
        }

        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void txtValue_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            const int iDbSearch = 1;

            switch (e.Button.Index)
            {
                case (0):
                    {
                        break;
                    }

                case (iDbSearch):
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Records the open state before listing, since the key and text handlers branch on it.
        /// </summary>
        private void txtValue_Popup(object sender, EventArgs e)
        {
            txtValue_IsPopupOpen = true;

            EnterIsConfirmation = false;

            OpenPopup?.Invoke(this, new EventArgs());

            ListRecords();
        }

        /// <summary>
        /// Takes the focused row only when the click hit one of its cells; a cell is widened by one
        /// pixel when vertical grid lines are drawn, so a click on the line counts.
        /// </summary>
        private void txtValuePopup_MouseUp(object sender, MouseEventArgs e)
        {
            if (null != txtValuePopup.FocusedNode)
                try
                {
                    foreach (DevExpress.XtraTreeList.ViewInfo.CellInfo cell in txtValuePopup.ViewInfo.RowsInfo[txtValuePopup.FocusedNode].Cells)
                    {
                        Rectangle rect = cell.Bounds;
                        if (txtValuePopup.OptionsView.ShowVertLines)
                            rect.Width++;
                        if (!rect.Contains(e.Location)) continue;
                        // Sets Text for the change handling, then writes the backing field and
                        // SelectedRecord so the record stays selected after the setter has cleared
                        // it.
                        Text = (string) txtValuePopup.FocusedNode[colSearch];

                        string sFocusedNode = (string) txtValuePopup.FocusedNode[colSearch];

                        string[] fields = (string[]) txtValuePopup.FocusedNode[0];

                        ClosePopup?.Invoke(this, new EventArgs());

                        try
                        {
                            m_OpenPopupAllowed = false;

                            txtValue_Text = sFocusedNode;

                            SelectedRecord = fields;
                        }
                        finally
                        {
                            m_OpenPopupAllowed = true;
                        }

                        Focus?.Invoke(this, new EventArgs());

                        break;
                    }
                }
                catch
                {
                }
        }

        /// <summary>
        /// A queried list is dropped on close and is queried again on the next popup; a preloaded
        /// list is kept.
        /// </summary>
        private void txtValue_Closed(object sender, ClosedEventArgs e)
        {
            txtValue_IsPopupOpen = false;

            if (null == m_PreloadedRecords)
            {
                m_MaxiRecordsListed = false;
                txtValuePopup.Nodes.Clear();
            }

            txtCount.Text = String.Empty;
        }

        /// <summary>
        /// Shows the text by clearing the password character.
        /// </summary>
        public void DontHide()
        {
            m_HideIfNotFocused = false;
            txtValue.PasswordChar = '\0';
        }

        /// <summary>
        /// Bound to FindRecords in the constructor; filter values are derived from the document
        /// fields and the current column values before the database is searched.
        /// </summary>
        private DbRecords FindMatchingRecords(
            IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value,
            DbSearchSettings searchSettings, ValidateDatabase.FindCount count)
        {
            return ValidateDatabase.FindMatchingRecords(m_ConnectionSettings, Db, fieldValues, Blacklist, m_FieldId,
                ValidateDatabase.FilterValues(m_ServerInfo, Db, fieldValues, columnValues), value, searchSettings, count);
        }

        /// <summary>
        /// Bound to FilterRecords; filters m_PreloadedRecords in memory with the same derived
        /// filter values.
        /// </summary>
        private DbRecords FilterMatchingRecords(
            IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value,
            DbSearchSettings searchSettings)
        {
            return ValidateDatabase.FilterMatchingRecords(m_ConnectionSettings, Blacklist, FieldName, m_FieldId, m_PreloadedRecords,
                fieldValues, Db.FilterTable.Types, ValidateDatabase.FilterValues(m_ServerInfo, Db, fieldValues, columnValues),
                value, searchSettings);
        }

        /// <summary>
        /// Copies the selected record into mappedValues: fields from MappedValuesOffset onward are
        /// assigned to the mapping keys in enumeration order, so offset 3 with two mappings fills
        /// them from record fields 3 and 4, each tagged with SourceInfo.
        /// </summary>
        public bool MapFields(IDictionary<Guid, FieldValue> mappedValues)
        {
            if (0 < m_Column.FieldMapping.Count)
            {
                TextSourceInfo info = SourceInfo;
                string[] selectedRecord = SelectedRecord;
                if (null != selectedRecord && 0 != selectedRecord.Length)
                {
                    int iRecord = m_ConnectionSettings.MappedValuesOffset;
                    foreach (KeyValuePair<Guid, string> map in m_Column.FieldMapping)
                        mappedValues.SetValue(map.Key,
                            new FieldValue {Value = new Block(selectedRecord[iRecord++], info)});
                }
            }

            // Returns true only once per SetConfirmRequired (or after construction) and only for
            // columns with Confirm set; later calls return false until it is called again.
            bool confirmRequired = m_ConfirmRequired;
            
            m_ConfirmRequired = false;

            return m_Column.Confirm && confirmRequired;
        }

        public void SetConfirmRequired()
        {
            m_ConfirmRequired = true;
        }
    }
}
