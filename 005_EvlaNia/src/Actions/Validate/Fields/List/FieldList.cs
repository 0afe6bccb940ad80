/*
 * A labeled text field with a drop-down list of records filtered from the current text, where the
 * user can confirm the typed text or take a record by keyboard or mouse. Typing, and text inserted
 * through Type, passes through EditValueChanged into TextValueChanged, which opens or refills the
 * popup and raises ValueChanged. ListRecords fills the tree from the FilterRecords delegate,
 * storing each whole record in column 0 and its first field in column 1. ProcessCmdKey handles
 * Tab, Enter, Escape and the arrow keys, and mouse clicks and Type send a synthetic Enter into the
 * same path. The flags m_OpenPopupAllowed, m_PickFromList and EnterIsConfirmation coordinate these
 * paths, and the editor's Tag holds the validity colour that the paint handler applies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Database;
using EvlaNia.Actions.Validate.Fields.List;
using EvlaNia.Document;
using EvlaNia.Dialogs;
using EvlaNia.Text;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;

namespace EvlaNia.Actions.Validate.Fields.List
{
    public partial class FieldList : XtraUserControl, IValidateControlBase
    {
        /// <summary>
        /// Default editor foreground colour, read from a fresh TextEdit in SetColor; Paint and the
        /// style handler treat this colour as "no validity marking".
        /// </summary>
        private Color m_Color;
        private readonly FieldCursorInfo m_CursorInfo;
        private bool m_HideIfNotFocused;
        private readonly bool m_Required;
        private readonly bool m_DbMatchRequired;
        /// <summary>
        /// Delegate called with the field values, a text and false; it returns the candidate
        /// records that the popup lists and that Type checks for a single match.
        /// </summary>
        private readonly ValidateList.FilterRecords FilterRecords;
        /// <summary>
        /// Only the first field of each line is used: the Text setter takes its spelling, and
        /// SelectIfSingleMatch counts prefix matches against it.
        /// </summary>
        private readonly DbRecords m_PreloadedRecords;
        /// <summary>
        /// Set once Enter has accepted a value, so that the next Enter with the popup closed is
        /// passed on instead of searching again; every text change and every popup opening reset
        /// it.
        /// </summary>
        public bool EnterIsConfirmation;

        public FieldList()
        {
            this.InitializeComponent();
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }
        public FieldList( int tabIndex, string label, FieldCursorInfo cursorInfo, bool readOnly, bool hideIfNotFocused, bool uppercase, bool required, bool dbMatchRequired, ValidateList.FilterRecords filterRecords, DbRecords preloadedRecords )
            : this()
        {
            this.TabIndex = tabIndex;
            this.m_CursorInfo = cursorInfo;
            this.m_HideIfNotFocused = hideIfNotFocused;
            // Button 1 is the extra glyph button; only the combo button stays usable.
            this.txtValue.Properties.Buttons[ 1 ].Enabled = this.txtValue.Properties.Buttons[ 1 ].Visible = false;
            // Trimming and adding the colon gives exactly one: "Name", "Name:" and "Name::" all
            // become "Name:". The same string becomes the control's Tag.
            this.Tag = this.txtLabel.Text = label.TrimEnd( ':' ) + ":";
            this.txtValue.Properties.ReadOnly = readOnly;
            // A read-only field is also removed from the tab order; the ReadOnly setter keeps the
            // same pairing.
            this.TabStop = this.txtValue.TabStop = !readOnly;
            this.txtValue.Properties.CharacterCasing = uppercase ? CharacterCasing.Upper : CharacterCasing.Normal;
            // Each layout array has two entries, index 0 for the normal layout and 1 for the
            // compact layout; GetHeight picks one by CompactView.
            this.m_LabelTop = new int[] { this.txtLabel.Top, this.txtLabelCompact.Top };
            this.m_ValueTop = new int[] { this.txtValue.Top, this.txtValueCompact.Top };
            // With the designer sizes the normal bottom margin is 48 - (26 + 20) = 2 pixels; the
            // compact layout has none.
            this.m_BottomMargin = new int[] { this.Height - this.txtValue.Bottom, 0 };
            // Three font sizes at 1, 1.25 and 1.5 times the control font; FontSize indexes these
            // arrays, so it must be 0, 1 or 2.
            this.m_Font = new Font[] { new Font( this.Font.FontFamily, this.Font.Size ), new Font( this.Font.FontFamily, this.Font.Size * 1.25F ), new Font( this.Font.FontFamily, this.Font.Size * 1.5F ) };
            this.m_FontBold = new Font[] { new Font( this.m_Font[ 0 ], FontStyle.Bold ), new Font( this.m_Font[ 1 ], FontStyle.Bold ), new Font( this.m_Font[ 2 ], FontStyle.Bold ) };
            if( this.m_HideIfNotFocused )
            {
                // The value stays masked until DontHide clears the password character.
                this.txtValue.Properties.PasswordChar = '#';
            }
            this.m_Required = required;
            this.m_DbMatchRequired = dbMatchRequired;
            this.FilterRecords = filterRecords;
            this.m_PreloadedRecords = preloadedRecords;
            this.txtValuePopup.Nodes.Clear();
            this.SetColor();
            ( ( UserLookAndFeel ) this.LookAndFeel ).StyleChanged += new EventHandler( this.lookAndFeel_StyleChanged );
        }

        public override string Text
        {
            get
            {
                // The getter returns upper case whenever upper casing is set, so comparisons and
                // events see the same casing as stored values.
                if( this.txtValue.Properties.CharacterCasing == CharacterCasing.Upper )
                {
                    return this.txtValue.Text.ToUpper();
                }
                return this.txtValue.Text;
            }

            set
            {
                try
                {
                    // Any earlier selection is dropped; the Value setter sets it again after this
                    // setter returns.
                    this.SelectedRecord = null;
                    this.m_OpenPopupAllowed = false;
                    // Case-insensitive lookup in the preloaded records takes the record's own
                    // spelling, e.g. "abc" becomes "ABC" when a record starts with "ABC"; the
                    // first match wins.
                    foreach( String[] record in this.m_PreloadedRecords.Lines )
                    {
                        if( String.Compare( record[ 0 ], value, StringComparison.CurrentCultureIgnoreCase ) == 0 )
                        {
                            value = record[ 0 ];
                            break;
                        }
                    }
                    // Clearing first makes the following assignment a real change even when the
                    // text is already equal, so EditValueChanged and TextValueChanged still run.
                    this.txtValue.Text = String.Empty;
                    this.txtValue.Text = value;
                    this.txtValue.SelectionStart = 0;
                    this.txtValue.SelectionLength = this.txtValue.Text.Length;
                }
                finally
                {
                    // Restored in finally, so a failure during the assignment cannot leave the
                    // popup permanently suppressed.
                    this.m_OpenPopupAllowed = true;
                }
            }
        }

        /// <summary>
        /// Holds the record taken from the list, or a one-element array after Value is set; null
        /// after any edit that changes the text.
        /// </summary>
        public String[] SelectedRecord { get; private set; }

        public event EventHandler FocusChanged;
        public event EventHandler ValueChanged;

        protected override Boolean ProcessCmdKey( ref Message msg, Keys keyData )
        {
            if( this.txtValue.IsPopupOpen )
            {
                switch( keyData )
                {
                    case Keys.Tab : // Simulate Enter key
                        // Tab while the list is open is turned into Enter, so it accepts through
                        // the same branch below.
                        SendKeys.Send( "{ENTER}" );
                        return true;
                    case Keys.Tab | Keys.Shift :
                        // Shift+Tab only closes the list and then falls through to the base
                        // handling, which moves focus back.
                        this.txtValue.ClosePopup();
                        break;
                    case Keys.Enter :
                        // No highlighted row: the typed text is accepted unless a database match
                        // is required and the text is not empty, in which case the key is
                        // swallowed and the list stays open.
                        if( null == this.txtValuePopup.FocusedNode )
                        {
                            if( this.m_DbMatchRequired && !String.IsNullOrEmpty( this.Text ) )
                            {
                                return true;
                            }
                            else
                            {
                                this.Changed();
                                this.Searched = true;
                                this.SelectedRecord = null;
                                this.txtValue.ClosePopup();
                            }
                        }
                        else
                        {
                            // Column 1 of a row holds the first field of its record, as written by
                            // ListRecords.
                            String shortened = (String) this.txtValuePopup.FocusedNode[ this.colSearch ];
                            if( String.IsNullOrEmpty( this.Text ) )
                            {
                                // An empty entry in an optional field is accepted as empty when
                                // the row was not chosen with the arrows or the mouse; the break
                                // skips setting EnterIsConfirmation.
                                if( !this.m_Required && !this.m_PickFromList )
                                {
                                    this.Searched = true;
                                    this.SelectedRecord = null;
                                    this.txtValue.ClosePopup();
                                    break;
                                }
                            }
                            else if( !this.m_PickFromList && !this.m_DbMatchRequired && String.Compare( this.Text, shortened, StringComparison.CurrentCultureIgnoreCase ) != 0 )
                            {
                                // Typed text that differs from the highlighted row, with no list
                                // navigation and no required match, lets the user choose between
                                // the two strings.
                                using( DbMatchSelectDialog dbMatchSelectDialog = new DbMatchSelectDialog( new String[] { this.Text, shortened } ) )
                                {
                                    // Cancelling the dialog swallows Enter and keeps the list
                                    // open.
                                    if( DialogResult.OK != dbMatchSelectDialog.ShowDialog() )
                                    {
                                        return true;
                                    }
                                    else if( 0 == dbMatchSelectDialog.SelectedIndex )
                                    {
                                        // Choice 0 is the typed text, which is kept without a
                                        // record; the break also skips setting
                                        // EnterIsConfirmation.
                                        this.Searched = true;
                                        this.SelectedRecord = null;
                                        this.txtValue.ClosePopup();
                                        break;
                                    }
                                }
                            }
                            this.m_PickFromList = false;
                            // Column 0 of a row holds the whole record array.
                            String[] record = (String[]) this.txtValuePopup.FocusedNode[ 0 ];
                            this.txtValue.ClosePopup();
                            try
                            {
                                // The text is replaced with the popup suppressed so the assignment
                                // does not reopen the list; the record is assigned after the text
                                // because EditValueChanged clears it.
                                this.m_OpenPopupAllowed = false;
                                this.txtValue.Text = shortened;
                                this.SelectedRecord = record;
                                this.PreSelect( FieldCursorInfo.AtEnd );
                            }
                            finally
                            {
                                this.m_OpenPopupAllowed = true;
                            }
                            this.Searched = true;
                        }
                        // Marks the value as confirmed; the Enter key then falls through to the
                        // base handling.
                        this.EnterIsConfirmation = true;
                        break;
                    case Keys.Escape :
                        this.txtValue.ClosePopup();
                        return true;
                    case Keys.Up :
                        // Arrow navigation counts as an explicit pick, so the next Enter takes the
                        // highlighted row without the dialog.
                        this.m_PickFromList = true;
                        this.txtValuePopup.MovePrev();
                        return true;
                    case Keys.Down :
                        this.m_PickFromList = true;
                        this.txtValuePopup.MoveNext();
                        return true;
                }
            }
            else
            {
                switch( keyData )
                {
                    case Keys.Enter :
                        // A second Enter after a confirmation only repaints and passes the key on.
                        if( this.EnterIsConfirmation )
                        {
                            this.Searched = true;
                        }
                        else
                        {
                            // With empty text, or exactly one record starting with the text, Enter
                            // confirms; with no match or several matches, the list opens and the
                            // key is swallowed.
                            int selectIfSingleMatch = this.SelectIfSingleMatch();
                            if( 0 > selectIfSingleMatch )
                            {
                                this.txtValue.ShowPopup();
                                return true;
                            }
                            else
                            {
                                this.EnterIsConfirmation = true;
                            }
                        }
                        break;
                    case Keys.Up :
                    case Keys.Down :
                        // Up or Down with the list closed only opens it.
                        this.txtValue.ShowPopup();
                        return true;
                }
            }
            return base.ProcessCmdKey( ref msg, keyData );
        }

        public FieldValue Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                // The value is flattened to one line and upper-cased when the editor enforces
                // upper case.
                this.m_Value = new FieldValue( value.Value.SingleLine() );
                if( CharacterCasing.Upper == this.txtValue.Properties.CharacterCasing )
                {
                    this.m_Value.ToUpper();
                }
                this.SourceInfo = this.m_Value.Value.SourceInfo();
                this.Text = this.m_Value.Value.Text();
                // Assigned after Text, since the Text setter clears the selection.
                this.SelectedRecord = new String[] { this.Text };
            }
        }

        /// <summary>
        /// Source information of the current text; EditValueChanged stores it with each new value,
        /// and Type and the Value setter replace it.
        /// </summary>
        public TextSourceInfo SourceInfo = new TextSourceInfo();
        private readonly IDictionary<Guid, FieldValue> m_FieldValues = new Dictionary<Guid, FieldValue>();
        private FieldValue m_Value = new FieldValue();
        /// <summary>
        /// Cleared while text is set from code so that TextValueChanged refreshes an open list but
        /// does not open a closed one.
        /// </summary>
        private Boolean m_OpenPopupAllowed = true;
        /// <summary>
        /// Set by arrow keys and row clicks; tells the Enter branch that the highlighted row was
        /// chosen on purpose.
        /// </summary>
        private Boolean m_PickFromList;

        /// <summary>
        /// Returns 0 for empty text or exactly one record whose first field starts with the text
        /// (case-insensitive), -1 for no such record and -2 for more than one. With one hit the
        /// record is selected as a side effect; for "ab" against "Abc" and "abd" the result is -2
        /// and the selection is left as it was.
        /// </summary>
        private Int32 SelectIfSingleMatch()
        {
            // hits starts at -1 for "none found" and becomes 0 on the first prefix match; a second
            // match returns -2 at once.
            Int32 hits = -1;
            String[] match = null;
            String value = this.txtValue.Text.ToLower();
            if( String.IsNullOrEmpty( value ) )
            {
                return 0;
            }
            foreach( String[] record in this.m_PreloadedRecords.Lines )
            {
                if( record[ 0 ].ToLower().StartsWith( value ) )
                {
                    if( -1 != hits )
                    {
                        return -2;
                    }
                    else
                    {
                        match = record;
                        hits = 0;
                    }
                }
            }
            if( 0 == hits )
            {
                this.SelectedRecord = match;
            }
            return hits;
        }

        public void FocusForceTabStop()
        {
            // Focus is taken with tab stops switched on for a moment, so a read-only field can
            // receive it, and the previous setting is restored afterwards.
            Boolean tabStop = this.TabStop;
            this.TabStop = this.txtValue.TabStop = true;
            this.Focus();
            this.TabStop = this.txtValue.TabStop = tabStop;
        }

        #region Records listening

        private void ListRecords()
        {
            // Lists the records the filter returns for the current text.
            DbRecords records = this.FilterRecords( this.m_FieldValues, this.Text, false );
            this.ListRecords( this.Text, records );
        }

        private void ListRecords( String key, DbRecords records )
        {
            // The tree is cleared and repainted before the unbound load, and the load is closed
            // with EndUnboundLoad before nodes are looked up.
            this.txtValuePopup.Nodes.Clear();
            this.Update();
            this.txtValuePopup.BeginUnboundLoad();
            // An optional field with empty text gets a leading blank row, sized like the first
            // record, so "no value" can be picked; it is added only when there is at least one
            // record.
            if( !this.m_Required && String.IsNullOrEmpty( key ) && 0 != records.Lines.Length )
            {
                String[] record = new String[ records.Lines[ 0 ].Length ];
                for( Int32 i = 0;  i < record.Length;  i++ )
                {
                    record[ i ] = String.Empty;
                }
                this.txtValuePopup.AppendNode( new Object[] { record }, -1 )[ 1 ] = record[ 0 ];
            }
            foreach( String[] record in records.Lines )
            {
                if( !this.RecordListed( record ) )
                {
                    // Records whose first field is already listed are skipped, so for duplicates
                    // only the first one appears.
                    this.txtValuePopup.AppendNode( new Object[] { record }, -1 )[ 1 ] = record[ 0 ];
                }
            }
            this.txtValuePopup.EndUnboundLoad();
            // The first visible row is focused, then the first row whose shown text starts with
            // the current text (case-insensitive); for text "ma" and rows "", "Alpha", "Mango" the
            // focus ends on "Mango".
            TreeListNode firstNode = this.txtValuePopup.GetNodeByVisibleIndex( 0 );
            if( null != firstNode )
            {
                this.txtValuePopup.SetFocusedNode( firstNode );
            }
            String idx = this.Text.ToLower();
            if( !String.IsNullOrEmpty( idx ) )
            {
                foreach( TreeListNode node in this.txtValuePopup.Nodes )
                {
                    if( ( ( String ) node[ 1 ] ).ToLower().StartsWith( idx ) )
                    {
                        this.txtValuePopup.SetFocusedNode( node );
                        break;
                    }
                }
            }
        }

        private Boolean RecordListed( String[] record )
        {
            // The two arrays pair record fields with popup columns, and the loop checks pair 0:
            // record field 0 against column 1, with ordinal equality.
            Int32[] recordFields = new Int32[] { 0 };
            Int32[] popupColumns = new Int32[] { 1 };
            foreach( TreeListNode node in this.txtValuePopup.Nodes )
            {
                Boolean allMatch = true;
                for( Int32 i = 0;  i <= 0;  i++ )
                {
                    if( record[ recordFields[ i ] ] != ( String ) node[ popupColumns[ i ] ] )
                    {
                        allMatch = false;
                        break;
                    }
                }
                if( allMatch )
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Events

        private void lookAndFeel_StyleChanged( object sender, EventArgs e )
        {
            // The editor colour is carried over only when it had the default colour, i.e. no
            // validity marking; SetColor also writes the new default into the Tag that Paint
            // reads.
            Boolean changed = this.m_Color == this.txtValue.ForeColor;
            this.SetColor();
            if( changed )
            {
                this.txtValue.ForeColor = this.m_Color;
            }
        }

        private readonly Int32[] m_LabelTop;
        private readonly Int32[] m_ValueTop;
        private readonly Int32[] m_BottomMargin;
        private readonly Font[] m_Font;
        private readonly Font[] m_FontBold;
        public Boolean CompactView { private get; set; }
        public Int32 FontSize { private get; set; }

        public Int32 GetHeight( Int32 labelHeight )
        {
            // compact is 0 or 1 and selects the layout entries; FontSize selects one of the three
            // fonts.
            Int32 compact = this.CompactView ? 1 : 0;
            Font f;
            PopupContainerControl ctrl = this.txtValuePopupContainer;
            TextEdit edt = this.txtValue;
            this.txtValuePopup.Appearance.HeaderPanel.Font = this.txtValuePopup.Appearance.Row.Font = this.m_Font[ this.FontSize ];
            ctrl.Font = edt.Font = f = this.m_Font[ this.FontSize ];
            this.txtLabel.Font = this.CompactView ? this.m_FontBold[ this.FontSize ] : this.m_Font[ this.FontSize ];
            this.txtLabel.Top = this.m_LabelTop[ compact ];
            // With the designer sizes and labelHeight 13, the normal layout gives 26 + 13 - 13 =
            // 26, and the method returns 26 + 20 + 2 = 48.
            this.txtValue.Top = this.m_ValueTop[ compact ] + labelHeight - this.txtLabelCompact.Height;
            // The popup is sized to about fifteen label heights, e.g. 13 * 15 = 195 pixels.
            this.txtValuePopupContainer.Height = labelHeight * 15;
            return this.txtValue.Bottom + this.m_BottomMargin[ compact ];
        }

        private void SetColor()
        {
            // The Tag is reset to the default colour, which removes any validity marking until
            // Valid is set again.
            this.txtValue.Tag = this.m_Color = ( new TextEdit() ).ForeColor;
        }

        public Boolean ReadOnly
        {
            set
            {
                this.txtValue.Properties.ReadOnly = value;
                this.TabStop = this.txtValue.TabStop = !value;
            }
        }

        public Validity Valid
        {
            set
            {
                // Red for invalid, dark orange for several hits, green for not checked, the
                // default colour for any other validity; Paint reads the colour from the Tag.
                this.txtValue.Tag = this.txtValue.ForeColor =
                    ( value == Validity.Invalid ) ? Color.Red : ( Validity.MultipleHits == value ) ? Color.DarkOrange : ( Validity.NotChecked == value ) ? Color.Green : this.m_Color;
                this.Invalidate();
            }
        }

        private Boolean Searched
        {
            // Only forces an immediate repaint of the control and its children; the assigned value
            // is ignored.
            set
            {
                this.Invalidate( true );
                this.Update();
            }
        }

        private void txtValue_Paint( Object sender, PaintEventArgs e )
        {
            // The colour in the Tag is applied on every paint; a non-default colour also gets a
            // one-pixel border in that colour.
            this.txtValue.ForeColor = ( Color ) this.txtValue.Tag;
            if( this.m_Color.Equals( ( Color ) this.txtValue.Tag ) )
            {
                return;
            }
            using( Pen pen = new Pen( this.txtValue.ForeColor, 1.0F ) )
            {
                e.Graphics.DrawRectangle( pen, new Rectangle( this.txtValue.ClientRectangle.Location, new Size( this.txtValue.ClientRectangle.Width - 1, this.txtValue.ClientRectangle.Height - 1 ) ) );
            }
        }

        private void txtValue_Enter( Object sender, EventArgs e )
        {
            // The highlight follows the brightness of a fresh editor: a channel sum of at least
            // 384 counts as light and gets Azure, e.g. white at 765; a darker editor gets
            // DarkTurquoise.
            Color color = ( new TextEdit() ).BackColor;
            this.txtValue.Properties.Appearance.Options.UseBackColor = true;
            this.txtValue.BackColor = ( 3 * 128 <= color.R + color.G + color.B ) ? Color.Azure : Color.DarkTurquoise;
            this.FocusChanged?.Invoke(this, new FocusChangedEventArgs(this.TabIndex, true));
            // With an interval of 1 ms, the selection is applied on a later tick, after the Enter
            // handling has finished.
            this.timerEnter.Start();
        }

        private void timerEnter_Tick( Object sender, EventArgs e )
        {
            this.timerEnter.Stop();
            this.PreSelect( this.m_CursorInfo );
        }

        private void PreSelect( FieldCursorInfo cursorInfo )
        {
            this.txtValue.SelectionStart = 0;
            this.txtValue.SelectionLength = this.txtValue.Text.Length;
        }

        private void txtValue_Leave( Object sender, EventArgs e )
        {
            this.txtValue.Properties.Appearance.Options.UseBackColor = false;
            this.FocusChanged?.Invoke(this, new FocusChangedEventArgs(this.TabIndex, false));
        }

        private void txtValue_EditValueChanged( Object sender, EventArgs e )
        {
            // A text that differs from the stored value drops the taken record and builds a new
            // value with the current source information.
            if( this.m_Value.Value.Text() != this.Text )
            {
                this.SelectedRecord = null;
                this.m_Value.Value = new Block( this.Text, this.SourceInfo );
            }
            this.TextValueChanged();
            this.EnterIsConfirmation = false;
        }

        public void Type( Block block )
        {
            // The block is merged to one line and its text joined with spaces before it is
            // inserted by cursor mode.
            block.MergeLines();
            String blockText = block.Text( " ", "", " ", true );
            this.SourceInfo = block.SourceInfo();
            switch( this.m_CursorInfo )
            {
                case FieldCursorInfo.SelectAll :
                    this.Text = blockText;
                    this.txtValue.SelectionStart = 0;
                    this.txtValue.SelectionLength = this.Text.Length;
                    break;
                case FieldCursorInfo.InFront :
                    // Prepends with one space between, e.g. block "Main" and text " 12" give "Main
                    // 12"; there is no space when either part is empty.
                    this.Text = blockText + ( String.IsNullOrEmpty( this.Text ) || String.IsNullOrEmpty( blockText ) ? "" : " " ) + this.Text.TrimStart();
                    this.txtValue.SelectionStart = 0;
                    this.txtValue.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd :
                    // Appends with one space between, e.g. text "Main " and block "Street" give
                    // "Main Street".
                    this.Text = this.Text.TrimEnd() + ( String.IsNullOrEmpty( this.Text ) || String.IsNullOrEmpty( blockText ) ? "" : " " ) + blockText;
                    this.txtValue.SelectionStart = this.Text.Length;
                    this.txtValue.SelectionLength = 0;
                    break;
            }
            this.TextValueChanged();
            // With non-empty text the list is shown; if the filter yields exactly one record for
            // the block text, a synthetic Enter confirms it through ProcessCmdKey.
            if( !String.IsNullOrEmpty( this.Text ) )
            {
                if( !this.txtValue.IsPopupOpen )
                {
                    this.txtValue.ShowPopup();
                }
                DbRecords records = this.FindIdenticalRecords( blockText );
                if( 1 == records.Lines.Length )
                {
                    this.txtValue.Focus();
                    SendKeys.Send( "{ENTER}" );
                }
            }
        }

        /// <summary>
        /// Returns the filtered records for a value, cut down to the first one when the popup lists
        /// exactly one row.
        /// </summary>
        private DbRecords FindIdenticalRecords( String value )
        {
            DbRecords records = this.FilterRecords( this.m_FieldValues, value, false );
            // With one listed node, only the first filtered record is kept, so a single listed row
            // counts as an exact match.
            if( 1 == this.txtValuePopup.Nodes.Count && 0 != records.Lines.Length )
            {
                return new DbRecords( records.Fields, new String[][] { records.Lines[ 0 ] } );
            }
            else
            {
                return records;
            }
        }

        public void DontHide()
        {
            // Removes the masking set in the constructor for hidden fields.
            this.m_HideIfNotFocused = false;
            this.txtValue.Properties.PasswordChar = '\0';
        }

        private void TextValueChanged()
        {
            // Each change resets confirmation; empty text closes the list, an open list is
            // refilled, and a closed one opens unless suppressed. ValueChanged is raised in every
            // case.
            this.EnterIsConfirmation = false;
            if( String.IsNullOrEmpty( this.Text ) )
            {
                this.txtValue.ClosePopup();
            }
            else if( this.txtValue.IsPopupOpen )
            {
                this.ListRecords();
            }
            else if( this.m_OpenPopupAllowed )
            {
                this.txtValue.ShowPopup();
            }
            this.Changed();
        }

        public void Changed()
        {
            // Listeners receive the tab index in the event arguments to identify the field.
            this.ValueChanged?.Invoke( this, new ValueChangedEventArgs( this.TabIndex ) );
        }

        private void txtValue_Popup( Object sender, EventArgs e )
        {
            this.EnterIsConfirmation = false;
            this.ListRecords();
            // The selection is saved before the editor is focused again; for a one-character text
            // it is put back afterwards.
            Int32 selectionStart = this.txtValue.SelectionStart;
            Int32 selectionLength = this.txtValue.SelectionLength;
            // The container is enabled only while the list is shown; CloseUp disables it again.
            this.txtValuePopupContainer.Enabled = true;
            this.txtValue.Focus();
            if( 1 == this.txtValue.Text.Length )
            {
                this.txtValue.SelectionStart = selectionStart;
                this.txtValue.SelectionLength = selectionLength;
            }
        }

        private void txtValue_CloseUp( Object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e )
        {
            this.txtValuePopupContainer.Enabled = false;
        }

        private void txtValuePopup_MouseUp( Object sender, MouseEventArgs e )
        {
            if( null != this.txtValuePopup.FocusedNode )
            {
                try
                {
                    // Looks for the clicked cell in the focused row; a click inside it sends
                    // Enter, marked as a list pick, so the Enter branch takes that row.
                    foreach( DevExpress.XtraTreeList.ViewInfo.CellInfo cellInfo in this.txtValuePopup.ViewInfo.RowsInfo[ this.txtValuePopup.FocusedNode ].Cells )
                    {
                        Rectangle cellBounds = cellInfo.Bounds;
                        if( this.txtValuePopup.OptionsView.ShowVertLines )
                        {
                            // With vertical lines shown, each cell is widened by one pixel so that
                            // a click on the line still counts.
                            cellBounds.Width++;
                        }
                        if( cellBounds.Contains( e.Location ) )
                        {
                            this.txtValue.Focus();
                            this.m_PickFromList = true;
                            SendKeys.Send( "{ENTER}" );
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void txtValue_Closed( Object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e )
        {
        }

        #endregion
    }
}
