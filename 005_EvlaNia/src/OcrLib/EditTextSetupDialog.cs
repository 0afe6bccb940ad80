/*
 * Lets the user edit an EditTextSettings object: three space-removal checkboxes, two match options
 * and a list of Text/By replacement rows. Display copies the settings into the controls, and Save
 * copies them back into the same object only when OK succeeds, so Cancel and Paste leave the
 * caller's object untouched. m_Menu holds a preview evaluator built in the constructor. It
 * localizes values on display, normalizes them on save, builds the command popup for a cell and
 * evaluates each edited cell, which turns red when evaluation throws. The list keeps an unnumbered
 * blank row at the end for new input, and it is dropped on save because its text is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;

using RaltaVik;
using RaltaVik.Extensions;

using MiroNor;

using EvlaNia.MetaServer;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.Properties;
using EvlaNia.Text;

namespace EvlaNia.OcrLib
{
  public class EditTextSetupDialog : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Supplies the stored window settings looked up by the form Name on load, and is passed on to
    /// TextSettingsSetupDialog.
    /// </summary>
    private readonly RaltaVik.AppSettings  m_AppSettings;

    /// <summary>
    /// Caller-owned settings, written only by Save from btnOK_Click; copy clones it rather than
    /// modifying it.
    /// </summary>
    private readonly EditTextSettings       m_Settings;

    /// <summary>
    /// Taken once at construction; the preview document is dated ten minutes before this moment.
    /// </summary>
    private readonly DateTime               m_SetupStart;

    /// <summary>
    /// Shared helper for localizing and normalizing cell values, building the command popup and
    /// evaluating preview text.
    /// </summary>
    private readonly Controls.EvaluateMenu  m_Menu              = new Controls.EvaluateMenu();

    /// <summary>
    /// Original text colour, captured before any edit so ShowPreview can restore it after an error
    /// has turned a cell red.
    /// </summary>
    private readonly Color                  m_ValidForeColor;

    /// <summary>
    /// Rebuilt by CreatePopupMenu each time a Commands button is pressed; m_PopupMenuRightClick is
    /// filled through its out parameter.
    /// </summary>
    private DevExpress.XtraBars.PopupMenu   m_PopupMenu;
    private DXSubMenuItem                   m_PopupMenuRightClick;

    /// <summary>
    /// Editor whose Commands button opened the popup; ApplyMenuOption writes the chosen option into
    /// this field.
    /// </summary>
    private ButtonEdit                      m_Field;

    #region Initialization

    public EditTextSetupDialog( RaltaVik.AppSettings appSettings, EditTextSettings settings, ServerInfo serverInfo )
    {
      InitializeComponent();
      Opacity = 0d;

      m_AppSettings = appSettings;
      m_Settings    = settings;
      m_SetupStart  = DateTime.Now;

      // Read before Display runs, so it is the designer colour rather than one set by validation.
      m_ValidForeColor = txtText.Appearance.ForeColor;

      // Prepare evaluator for previewing.
      EvaluateDocument evaluator = new EvaluateDocument( null, EvaluateText.SyntaxType.Text );
      // Evaluates a preview document against serverInfo as page index 4 of an A4-sized page (21 x
      // 29.7 cm), giving cell previews a context to resolve against.
      evaluator.Evaluate( serverInfo, 
                          WfDocument.PreviewDocument( m_SetupStart - TimeSpan.FromMinutes( 10 ), null ), 
                          null, 
                          new SeparatePageInfo( )
                          {
                            PageIndex  = 4,
                            PageSizeCm = new SizeF( 21, 29.7f )
                          } );
      m_Menu.Evaluator = evaluator;

      // Initialize controls.
      Display( m_Settings );
    }

    private void EditTextSetupDialog_Load( object sender, EventArgs e )
    {
      // Restores the window size saved under this form's Name and allows resizing in both
      // directions.
      this.AllowResize( m_AppSettings.WindowSettings( Name ), XtraFormExtension.ResizeMode.WidthAndHeight, 
                        -1, 750 );
    }

    private void Display( EditTextSettings settings )
    {
      chkWholeWord.Checked       = settings.WholeWord;
      chkCaseSensitive.Checked   = settings.CaseSensitive;
      // Rebuilds the rows, leaving one extra blank row after the entries.
      DisplayTextBy( lstTextBy, settings.TextBy );
      chkRemoveSpacesBefore.Checked    = settings.RemoveSpacesBefore;
      chkRemoveSpacesBetween.Checked   = settings.RemoveSpacesBetween;
      chkRemoveSpacesAfter.Checked     = settings.RemoveSpacesAfter;
    }

    /// <summary>
    /// Reuses existing nodes, appending only when short. Example: with 2 entries the loop fills
    /// rows 0 and 1 and blanks row 2, each blank row getting a fresh TextSettings in its Tag. The
    /// delete loop then runs AllNodesCount - textBy.Length - 1 times, so 5 existing rows shrink to
    /// 3.
    /// </summary>
    private void DisplayTextBy( TreeList list, TextBy[] textBy )
    {
      for ( int i=0; i < textBy.Length + 1; i++ )
      {
        if ( i >= list.Nodes.Count )
        {
          list.AppendNode( null, -1 );
        }
        TreeListNode node = list.Nodes[ i ];
        if ( i >= textBy.Length )
        {
          node[ list.Columns[ 1 ] ] = string.Empty;
          node[ list.Columns[ 2 ] ] = string.Empty;
          node.Tag                  = new TextSettings( );
        }
        else
        {
          node[ list.Columns[ 1 ] ] = m_Menu.Localize( textBy[ i ].Text, false );
          node[ list.Columns[ 2 ] ] = m_Menu.Localize( textBy[ i ].By, false );
          node.Tag                  = textBy[ i ].TextSettings;
        }
      }
      // Focus is cleared before rows are deleted, because a focus change that lands on the last
      // row makes lstTextBy_FocusedNodeChanged append another blank row.
      list.FocusedNode = null;
      for ( int i = list.AllNodesCount; --i > textBy.Length; )
      {
        list.DeleteNode( list.Nodes[ textBy.Length ] );
      }
      if ( 0 < list.Nodes.Count )
      {
        // Raises FocusedNodeChanged. With an empty textBy the only row is both first and last, so
        // a second blank row is appended.
        list.FocusedNode = list.Nodes[ 0 ];
      }
    }

    #endregion

    #region Save

    private void Save( EditTextSettings settings )
    {
      settings.WholeWord          = chkWholeWord.Checked;
      settings.CaseSensitive      = chkCaseSensitive.Checked;
      settings.TextBy             = SaveTextBy( lstTextBy );
      settings.RemoveSpacesBefore  = chkRemoveSpacesBefore.Checked;
      settings.RemoveSpacesBetween = chkRemoveSpacesBetween.Checked;
      settings.RemoveSpacesAfter   = chkRemoveSpacesAfter.Checked;
    }

    /// <summary>
    /// Reads colText and colBy, which are Columns[1] and Columns[2] by designer order. Rows whose
    /// normalized Text is empty are skipped, including the trailing blank row, and a By value is
    /// kept even when empty.
    /// </summary>
    TextBy[] SaveTextBy( TreeList list )
    {
      List<TextBy> newTextBy = new List<TextBy>();
      foreach ( TreeListNode node in list.Nodes )
      {
        string[] text = m_Menu.Normalize( node[ colText ] as string );
        if ( text.Length > 0 )
        {
          string[] by = m_Menu.Normalize( node[ colBy ] as string );
          newTextBy.Add( new TextBy( ) { Text = text, TextSettings = node.Tag as TextSettings, By = by } );
        }
      }
      return newTextBy.ToArray( );
    }

    #endregion

    #region Events

    private void popupMenuSettings_BeforePopup( object sender, CancelEventArgs e )
    {
      // Paste is offered only when the clipboard currently deserializes to an EditTextSettings.
      mnuPaste.Enabled = ( null != ClipBoard.FromClipboard<EditTextSettings>( ) );
    }

    private void mnuCopy_ItemClick( object sender, ItemClickEventArgs e )
    {
      // Saves the current controls into a deep copy, so copying never changes m_Settings.
      EditTextSettings clone = m_Settings.DeepCopy(  );
      try
      {
        Save(clone);
        ClipBoard.ToClipboard(clone);
      }
      catch
      {
        XtraMessageBox.Show( this, "Unable to copy to clipboard.", Text );
      }
    }

    private void mnuPaste_ItemClick( object sender, ItemClickEventArgs e )
    {
      EditTextSettings settings = ClipBoard.FromClipboard<EditTextSettings>( );
      if ( null != settings )
      {
        // Only the controls change; m_Settings is updated only if OK is pressed afterwards.
        Display( settings );
      }
    }

    private void btnOK_Click( object sender, EventArgs e )
    {
      // Resetting to None first keeps the dialog open if CheckSettings or Save throws; the message
      // is shown and the user can correct the input.
      DialogResult = DialogResult.None;
      try
      {
        CheckSettings(  );
        Save( m_Settings );
        DialogResult = DialogResult.OK;
      }
      catch ( Exception ex )
      {
        XtraMessageBox.Show( this, ex.Message, Text );
      }
    }

    private void CheckSettings(  )
    {
    }

    private void txtText_EditValueChanged(object sender, EventArgs e)
    {
      ShowPreview( sender );
    }

    /// <summary>
    /// Button indices follow the order of txtText.Buttons: 0 opens the command popup, 1 clears the
    /// cell and 2 edits the focused row's TextSettings.
    /// </summary>
    private void txtText_ButtonClick( object sender, ButtonPressedEventArgs e )
    {
      switch ( e.Button.Index )
      {
      case 0: // Commands
        CreatePopupMenu(); 
        if ( null != m_PopupMenu )
        {
          m_Field = (ButtonEdit)sender;
          Rectangle buttonBounds = 
            ( (ButtonEditViewInfo)m_Field.GetViewInfo() ).RightButtons[ 0 ].Bounds;
          // Places the popup at the lower left corner of the first right-hand button, converted to
          // screen coordinates.
          m_PopupMenu.ShowPopup( m_Field.PointToScreen( new Point( buttonBounds.X, buttonBounds.Bottom ) ) );
        }
        break;
      case 1:
        ((ButtonEdit)sender).Text = string.Empty;
        break;
      case 2:
        // Passes the row's own TextSettings object from its Tag, so whatever the dialog changes in
        // that object is what Save stores for the row.
        using ( TextSettingsSetupDialog dialog = new TextSettingsSetupDialog( m_AppSettings, 
                                                                              lstTextBy.FocusedNode.Tag as TextSettings ) ) 
        {
          dialog.ShowDialog( );
        }
        break;
      }
    }

    private void txtBy_EditValueChanged( object sender, EventArgs e )
    {
      ShowPreview( sender );
    }

    /// <summary>
    /// txtBy has only two buttons, so it offers no settings dialog.
    /// </summary>
    private void txtBy_ButtonClick( object sender, ButtonPressedEventArgs e )
    {
      switch ( e.Button.Index )
      {
      case 0: // Commands
        CreatePopupMenu(); 
        if ( null != m_PopupMenu )
        {
          m_Field = (ButtonEdit)sender;
          Rectangle buttonBounds = 
            ( (ButtonEditViewInfo)m_Field.GetViewInfo() ).RightButtons[ 0 ].Bounds;
          m_PopupMenu.ShowPopup( m_Field.PointToScreen( new Point( buttonBounds.X, buttonBounds.Bottom ) ) );
        }
        break;
      case 1: // Clear
        ((ButtonEdit)sender).Text = string.Empty;
        break;
      }
    }

    private void CreatePopupMenu( )
    {
      // Right-click handling comes back through menu_RightClick; the menu is built for the Text
      // syntax with an empty list of extra entries.
      m_PopupMenu = m_Menu.CreatePopupMenu( barManagerPopupMenu, 
                                            new ItemClickEventHandler( menu_Click ), 
                                            new EventHandler( menu_RightClick ),
                                            out m_PopupMenuRightClick, 
                                            EvaluateText.SyntaxType.Text, new List<string[]>( ) );
      FilterSyntaxMenu(  );
    }

    /// <summary>
    /// Different syntax variants support different functions.
    /// </summary>
    private void FilterSyntaxMenu(  )
    {
      // Rewrites each button caption through Block for the Text syntax; links that are not
      // BarButtonItemLink keep their captions.
      if ( null != m_PopupMenu )
      {
        foreach ( object item in m_PopupMenu.ItemLinks )
        {
          BarButtonItemLink itemLink = item as BarButtonItemLink;
          if ( null != itemLink )
          {
            itemLink.Caption = new Block( itemLink.Caption ).Text( EvaluateText.SyntaxType.Text );
          }
        }
      }
    }

    /// <summary>
    /// MENU BUTTON ITEM.
    /// Menu items have an EvaluateOption in their Tag,
    /// assigned when creating the new PopupMenu in CreatePopupMenu().
    /// </summary>
    public void menu_Click( object sender, ItemClickEventArgs e )
    {
      ApplyMenuOption( (EvaluateOption)e.Item.Tag );
    }

    /// <summary>
    /// RIGHT MENU ITEM.
    /// Menu items have an EvaluateOption in their Tag,
    /// assigned when creating the new PopupMenu in CreatePopupMenu().
    /// </summary>
    public void menu_RightClick( object sender, EventArgs e )
    {
      // The right-click sender is a DXMenuItem whose Tag carries the same EvaluateOption as the
      // button items.
      ApplyMenuOption( (EvaluateOption)( sender as DXMenuItem )?.Tag );
    }

    /// <summary>
    /// Handles button and right menu option selection.
    /// </summary>
    private void ApplyMenuOption( EvaluateOption option )
    {
      // Without a ValueName the raw Parameters are inserted. Otherwise Tag and Parameters are
      // joined: Tag "X" with Parameters "p" gives "X,p", and with empty Parameters just "X". The
      // result is the middle element of a three-element array passed to Localize.
      string text = string.IsNullOrEmpty( option.ValueName )
                    ? option.Parameters
                    : m_Menu.Localize( new[]{ "", string.Format( string.IsNullOrEmpty( option.Parameters ) ? "{0}" : "{0},{1}", option.Tag, option.Parameters ), "" }, false ); // Do not translate value type indicated by option.Tag because indicated by standard value name
      if ( string.IsNullOrEmpty( text ) )
      {
        // An empty result clears the whole field instead of replacing only the selection.
        m_Field.Text = string.Empty;
      }
      else
      {
        m_Field.SelectedText = new Block(text).Text(EvaluateText.SyntaxType.Text);
      }
    }

    /// <summary>
    /// Runs on every value change of a Text or By cell. The colour shows whether m_Menu.Evaluate
    /// accepted the text, and the value itself is kept either way.
    /// </summary>
    public void ShowPreview( object sender )
    {
      ButtonEdit field = (ButtonEdit)sender;
      try
      {
        // Evaluate free text from the setup window.
        string normalized = new Block( field.Text ).Text(EvaluateText.SyntaxType.Text);
        // The text is reassigned only when it differs, since the assignment raises
        // EditValueChanged and runs this method again.
        if ( 0 != string.Compare( normalized, field.Text.Trim( ), StringComparison.CurrentCulture ) )
        {
          field.Text = normalized;
        }

        // Evaluate to check syntax; input was not taken from other rule, so ExportFormatter is omitted.
        m_Menu.Evaluate( field.Text );

        // Checked without error
        field.Properties.Appearance.ForeColor = m_ValidForeColor;
      }
      catch
      {
        // Highlight as error to the user.
        field.Properties.Appearance.ForeColor = Color.Red;
      }
    }

    private void btnMoveUp_Click( object sender, EventArgs e )
    {
      if ( lstTextBy.FocusedNode?.PrevNode != null )
      {
        int index = lstTextBy.Nodes.IndexOf(lstTextBy.FocusedNode);
        // PrevNode was checked first, so index-1 is never below zero; MakeFocusedLineVisible then
        // refreshes the button states.
        lstTextBy.SetNodeIndex(lstTextBy.FocusedNode, index-1);
        MakeFocusedLineVisible();
      }
    }

    private void btnMoveDown_Click( object sender, EventArgs e )
    {
      if ( lstTextBy.FocusedNode?.NextNode != null )
      {
        int index = lstTextBy.Nodes.IndexOf(lstTextBy.FocusedNode);
        lstTextBy.SetNodeIndex(lstTextBy.FocusedNode, index+1);
        MakeFocusedLineVisible();
      }
    }

    private void MakeFocusedLineVisible()
    {
      lstTextBy.MakeNodeVisible( lstTextBy.FocusedNode );
      // Called with null event args only to re-run the end-of-list row append and the enabling of
      // Delete, Move Up and Move Down.
      lstTextBy_FocusedNodeChanged( lstTextBy, null );
    }

    private void lstTextBy_FocusedNodeChanged( object sender, FocusedNodeChangedEventArgs e )
    {
      // Add new line
      if ( sender is TreeList list && 
           1 <= list.AllNodesCount && list.AllNodesCount < 999 &&
           list.FocusedNode == list.Nodes[ list.AllNodesCount - 1 ] )
      {
        TreeListNode node         = list.AppendNode( null, -1 );
        node[ list.Columns[ 1 ] ] = string.Empty;
        node[ list.Columns[ 2 ] ] = string.Empty;
        node.Tag                  = new TextSettings( );
        list.MakeNodeVisible( node );
      }
      bool hasFocusedLine       = HasFocusedLine(  );
      btnDelete.Enabled         = hasFocusedLine;
      btnMoveUp.Enabled         = ( hasFocusedLine && ( null != lstTextBy.FocusedNode.PrevNode ) );
      btnMoveDown.Enabled       = ( hasFocusedLine && ( null != lstTextBy.FocusedNode.NextNode ) );
    }

    private bool HasFocusedLine(  )
    {
      return ( null != lstTextBy.FocusedNode );
    }

    private void lstTextBy_GetNodeDisplayValue( object sender, GetNodeDisplayValueEventArgs e )
    {
      if ( 0 == e.Column.VisibleIndex )
      {
        TreeList list   = e.Column.TreeList;
        // Numbers rows from 1 and leaves the last row empty. With 3 rows the places are 1, 2 and
        // 3, and 3 is not less than 3, so the trailing blank row shows no number.
        int placeIndex  = list.GetVisibleIndexByNode( e.Node ) + 1;
        if ( placeIndex < list.Nodes.Count )
        {
          e.Value = Convert.ToString( placeIndex );
        }
      }
    }

    private void btnDelete_Click( object sender, EventArgs e )
    {
      if ( HasFocusedLine( ) )
      {
        // Removing the focused node moves focus elsewhere; MakeFocusedLineVisible then recomputes
        // the buttons and appends a blank row if focus landed on the last row.
        lstTextBy.Nodes.Remove( lstTextBy.FocusedNode );
        MakeFocusedLineVisible(  );
      }
    }

    #endregion

    #region Help 

    private void btnHelp_Click( object sender, EventArgs e )
    {
      // Opens the help page through the shell.
      Process.Start("https://help.example/metaserver/help/validate/040-080/#04-05");
    }

    #endregion

    #region Designer

    private System.ComponentModel.IContainer  components;
    private SimpleButton                      btnDelete;
    private TreeListColumn                    colBy;
    private RepositoryItemButtonEdit          txtBy;
    /// <summary>
    /// Editor for the Text column with three buttons whose indices 0 to 2 match
    /// txtText_ButtonClick.
    /// </summary>
    private RepositoryItemButtonEdit          txtText;
    private TreeListColumn                    colText;
    private TreeListColumn                    colNumber;
    /// <summary>
    /// Rows are flat: ShowRoot is off and nodes are appended with a null parent.
    /// </summary>
    private TreeList                          lstTextBy;
    private SimpleButton                      btnMoveDown;
    private SimpleButton                      btnMoveUp;
    private LabelControl                      lblReplace;
    private BarManager                        barManagerPopupMenu;
    private BarDockControl                    barDockControlTop;
    private BarDockControl                    barDockControlBottom;
    private BarDockControl                    barDockControlLeft;
    private BarDockControl                    barDockControlRight;
    private CheckEdit                         chkCaseSensitive;
    private CheckEdit                         chkWholeWord;
    private ToolTipController                 toolTipControllerPopupMenu;
    private SimpleButton                      btnOK;
    private DropDownButton                    btnSettings;
    private DevExpress.XtraBars.PopupMenu     popupMenuSettings;
    private BarButtonItem                     mnuCopy;
    private BarButtonItem                     mnuPaste;
    private SimpleButton                      btnCancel;
    private CheckEdit                         chkRemoveSpacesAfter;
    private CheckEdit                         chkRemoveSpacesBetween;
    private CheckEdit                         chkRemoveSpacesBefore;
    private PictureEdit                       tipRemoveSpaces;
    private LabelControl                      lblRemoveSpaces;
    private SimpleButton                      btnHelp;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose( );
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Columns are added as colNumber, colText, colBy, which makes the Columns[1] and Columns[2]
    /// used by DisplayTextBy and the new-row code the Text and By columns. Delete, Move Up and Move
    /// Down start disabled until the first focus change.
    /// </summary>
    private void InitializeComponent( )
    {
      this.components = new System.ComponentModel.Container( );
      EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions( );
      SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject( );
      SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject( );
      SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject( );
      SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject( );
      EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions( );
      SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject( );
      SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject( );
      SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject( );
      SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject( );
      SuperToolTip superToolTip1 = new SuperToolTip( );
      ToolTipItem toolTipItem1 = new ToolTipItem( );
      this.btnDelete = new SimpleButton( );
      this.colBy = new TreeListColumn( );
      this.txtBy = new RepositoryItemButtonEdit( );
      this.txtText = new RepositoryItemButtonEdit( );
      this.colText = new TreeListColumn( );
      this.colNumber = new TreeListColumn( );
      this.lstTextBy = new TreeList( );
      this.btnMoveDown = new SimpleButton( );
      this.btnMoveUp = new SimpleButton( );
      this.lblReplace = new LabelControl( );
      this.barManagerPopupMenu = new BarManager( this.components );
      this.barDockControlTop = new BarDockControl( );
      this.barDockControlBottom = new BarDockControl( );
      this.barDockControlLeft = new BarDockControl( );
      this.barDockControlRight = new BarDockControl( );
      this.mnuCopy = new BarButtonItem( );
      this.mnuPaste = new BarButtonItem( );
      this.toolTipControllerPopupMenu = new ToolTipController( this.components );
      this.chkCaseSensitive = new CheckEdit( );
      this.chkWholeWord = new CheckEdit( );
      this.btnOK = new SimpleButton( );
      this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu( this.components );
      this.btnSettings = new DropDownButton( );
      this.btnCancel = new SimpleButton( );
      this.chkRemoveSpacesAfter = new CheckEdit( );
      this.chkRemoveSpacesBetween = new CheckEdit( );
      this.chkRemoveSpacesBefore = new CheckEdit( );
      this.tipRemoveSpaces = new PictureEdit( );
      this.lblRemoveSpaces = new LabelControl( );
      this.btnHelp = new SimpleButton( );
      ( (System.ComponentModel.ISupportInitialize)( this.txtBy ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.txtText ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.lstTextBy ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.barManagerPopupMenu ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkCaseSensitive.Properties ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkWholeWord.Properties ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.popupMenuSettings ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkRemoveSpacesAfter.Properties ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkRemoveSpacesBetween.Properties ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkRemoveSpacesBefore.Properties ) ).BeginInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.tipRemoveSpaces.Properties ) ).BeginInit( );
      this.SuspendLayout( );
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
      this.btnDelete.Enabled = false;
      this.btnDelete.Location = new Point( 577, 229 );
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new Size( 75, 23 );
      this.btnDelete.TabIndex = 11;
      this.btnDelete.Text = "Delete";
      this.btnDelete.Click += new EventHandler( this.btnDelete_Click );
      // 
      // colBy
      // 
      this.colBy.Caption = "By";
      this.colBy.ColumnEdit = this.txtBy;
      this.colBy.FieldName = "By";
      this.colBy.Name = "colBy";
      this.colBy.OptionsColumn.AllowMove = false;
      this.colBy.OptionsColumn.AllowSort = false;
      this.colBy.OptionsFilter.AllowFilter = false;
      this.colBy.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
      this.colBy.Visible = true;
      this.colBy.VisibleIndex = 2;
      this.colBy.Width = 208;
      // 
      // txtBy
      // 
      this.txtBy.AutoHeight = false;
      this.txtBy.Buttons.AddRange( new EditorButton[] {
            new EditorButton( (ButtonPredefines)8 ),
            new EditorButton( (ButtonPredefines)2, "", -1, true, false, false, editorButtonImageOptions1, new KeyShortcut( Keys.None ), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, ToolTipAnchor.Default ) } );
      this.txtBy.Name = "txtBy";
      this.txtBy.ButtonClick += new ButtonPressedEventHandler( this.txtBy_ButtonClick );
      this.txtBy.EditValueChanged += new EventHandler( this.txtBy_EditValueChanged );
      // 
      // txtText
      // 
      this.txtText.AutoHeight = false;
      this.txtText.Buttons.AddRange( new EditorButton[] {
            new EditorButton( (ButtonPredefines)8 ),
            new EditorButton( (ButtonPredefines)2, "", -1, true, false, false, editorButtonImageOptions2, new KeyShortcut( Keys.None ), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, ToolTipAnchor.Default ),
            new EditorButton( ) } );
      this.txtText.Name = "txtText";
      this.txtText.ButtonClick += new ButtonPressedEventHandler( this.txtText_ButtonClick );
      this.txtText.EditValueChanged += new EventHandler( this.txtText_EditValueChanged );
      // 
      // colText
      // 
      this.colText.Caption = "Text";
      this.colText.ColumnEdit = this.txtText;
      this.colText.FieldName = "Text";
      this.colText.Name = "colText";
      this.colText.OptionsColumn.AllowMove = false;
      this.colText.OptionsColumn.AllowSort = false;
      this.colText.OptionsFilter.AllowFilter = false;
      this.colText.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
      this.colText.Visible = true;
      this.colText.VisibleIndex = 1;
      this.colText.Width = 207;
      // 
      // colNumber
      // 
      this.colNumber.AppearanceCell.Options.UseTextOptions = true;
      this.colNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      this.colNumber.Name = "colNumber";
      this.colNumber.OptionsColumn.AllowEdit = false;
      this.colNumber.OptionsColumn.AllowMove = false;
      this.colNumber.OptionsColumn.AllowSort = false;
      this.colNumber.OptionsColumn.FixedWidth = true;
      this.colNumber.OptionsColumn.ReadOnly = true;
      this.colNumber.OptionsFilter.AllowFilter = false;
      this.colNumber.Visible = true;
      this.colNumber.VisibleIndex = 0;
      this.colNumber.Width = 30;
      // 
      // lstTextBy
      // 
      this.lstTextBy.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top | AnchorStyles.Bottom ) 
            | AnchorStyles.Left ) 
            | AnchorStyles.Right ) ) );
      this.lstTextBy.Columns.AddRange( new TreeListColumn[] {
            this.colNumber,
            this.colText,
            this.colBy} );
      this.lstTextBy.Location = new Point( 110, 142 );
      this.lstTextBy.Name = "lstTextBy";
      this.lstTextBy.OptionsClipboard.AllowCopy = DefaultBoolean.True;
      this.lstTextBy.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
      this.lstTextBy.OptionsMenu.EnableColumnMenu = false;
      this.lstTextBy.OptionsNavigation.UseTabKey = false;
      this.lstTextBy.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstTextBy.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
      this.lstTextBy.OptionsView.ShowIndicator = false;
      this.lstTextBy.OptionsView.ShowRoot = false;
      this.lstTextBy.RepositoryItems.AddRange( new RepositoryItem[] {
            this.txtText,
            this.txtBy} );
      this.lstTextBy.Size = new Size( 453, 270 );
      this.lstTextBy.TabIndex = 8;
      this.lstTextBy.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler( this.lstTextBy_GetNodeDisplayValue );
      this.lstTextBy.FocusedNodeChanged += new FocusedNodeChangedEventHandler( this.lstTextBy_FocusedNodeChanged );
      // 
      // btnMoveDown
      // 
      this.btnMoveDown.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
      this.btnMoveDown.Enabled = false;
      this.btnMoveDown.Location = new Point( 577, 171 );
      this.btnMoveDown.Name = "btnMoveDown";
      this.btnMoveDown.Size = new Size( 75, 23 );
      this.btnMoveDown.TabIndex = 10;
      this.btnMoveDown.Text = "Move Down";
      this.btnMoveDown.Click += new EventHandler( this.btnMoveDown_Click );
      // 
      // btnMoveUp
      // 
      this.btnMoveUp.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
      this.btnMoveUp.Enabled = false;
      this.btnMoveUp.Location = new Point( 577, 142 );
      this.btnMoveUp.Name = "btnMoveUp";
      this.btnMoveUp.Size = new Size( 75, 23 );
      this.btnMoveUp.TabIndex = 9;
      this.btnMoveUp.Text = "Move Up";
      this.btnMoveUp.Click += new EventHandler( this.btnMoveUp_Click );
      // 
      // lblReplace
      // 
      this.lblReplace.Location = new Point( 12, 93 );
      this.lblReplace.Name = "lblReplace";
      this.lblReplace.Size = new Size( 42, 13 );
      this.lblReplace.TabIndex = 5;
      this.lblReplace.Text = "Replace:";
      // 
      // barManagerPopupMenu
      // 
      this.barManagerPopupMenu.DockControls.Add( this.barDockControlTop );
      this.barManagerPopupMenu.DockControls.Add( this.barDockControlBottom );
      this.barManagerPopupMenu.DockControls.Add( this.barDockControlLeft );
      this.barManagerPopupMenu.DockControls.Add( this.barDockControlRight );
      this.barManagerPopupMenu.Form = this;
      this.barManagerPopupMenu.Items.AddRange( new BarItem[] {
            this.mnuCopy,
            this.mnuPaste} );
      this.barManagerPopupMenu.MaxItemId = 2;
      this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = DockStyle.Top;
      this.barDockControlTop.Location = new Point( 0, 0 );
      this.barDockControlTop.Manager = this.barManagerPopupMenu;
      this.barDockControlTop.Size = new Size( 664, 0 );
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = DockStyle.Bottom;
      this.barDockControlBottom.Location = new Point( 0, 461 );
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new Size( 664, 0 );
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = DockStyle.Left;
      this.barDockControlLeft.Location = new Point( 0, 0 );
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new Size( 0, 461 );
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = DockStyle.Right;
      this.barDockControlRight.Location = new Point( 664, 0 );
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new Size( 0, 461 );
      // 
      // mnuCopy
      // 
      this.mnuCopy.Caption = "Copy";
      this.mnuCopy.Id = 0;
      this.mnuCopy.Name = "mnuCopy";
      this.mnuCopy.ItemClick += new ItemClickEventHandler( this.mnuCopy_ItemClick );
      // 
      // mnuPaste
      // 
      this.mnuPaste.Caption = "Paste";
      this.mnuPaste.Id = 1;
      this.mnuPaste.Name = "mnuPaste";
      this.mnuPaste.ItemClick += new ItemClickEventHandler( this.mnuPaste_ItemClick );
      // 
      // toolTipControllerPopupMenu
      // 
      this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
      // 
      // chkCaseSensitive
      // 
      this.chkCaseSensitive.Location = new Point( 109, 116 );
      this.chkCaseSensitive.MenuManager = this.barManagerPopupMenu;
      this.chkCaseSensitive.Name = "chkCaseSensitive";
      this.chkCaseSensitive.Properties.Caption = "Match case";
      this.chkCaseSensitive.Size = new Size( 130, 19 );
      this.chkCaseSensitive.TabIndex = 7;
      // 
      // chkWholeWord
      // 
      this.chkWholeWord.Location = new Point( 109, 90 );
      this.chkWholeWord.MenuManager = this.barManagerPopupMenu;
      this.chkWholeWord.Name = "chkWholeWord";
      this.chkWholeWord.Properties.Caption = "Match whole word";
      this.chkWholeWord.Size = new Size( 130, 19 );
      this.chkWholeWord.TabIndex = 6;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
      this.btnOK.Location = new Point( 488, 426 );
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size( 75, 23 );
      this.btnOK.TabIndex = 14;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new EventHandler( this.btnOK_Click );
      // 
      // popupMenuSettings
      // 
      this.popupMenuSettings.LinksPersistInfo.AddRange( new LinkPersistInfo[] {
            new LinkPersistInfo( this.mnuCopy ),
            new LinkPersistInfo( this.mnuPaste )} );
      this.popupMenuSettings.Manager = this.barManagerPopupMenu;
      this.popupMenuSettings.Name = "popupMenuSettings";
      this.popupMenuSettings.BeforePopup += new CancelEventHandler( this.popupMenuSettings_BeforePopup );
      // 
      // btnSettings
      // 
      this.btnSettings.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
      this.btnSettings.DropDownArrowStyle = DropDownArrowStyle.Hide;
      this.btnSettings.DropDownControl = this.popupMenuSettings;
      this.btnSettings.Location = new Point( 12, 426 );
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new Size( 75, 23 );
      this.btnSettings.TabIndex = 12;
      this.btnSettings.Text = "Settings";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point( 577, 426 );
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size( 75, 23 );
      this.btnCancel.TabIndex = 15;
      this.btnCancel.Text = "Cancel";
      // 
      // chkRemoveSpacesAfter
      // 
      this.chkRemoveSpacesAfter.Location = new Point( 109, 64 );
      this.chkRemoveSpacesAfter.Name = "chkRemoveSpacesAfter";
      this.chkRemoveSpacesAfter.Properties.BorderStyle = BorderStyles.Default;
      this.chkRemoveSpacesAfter.Properties.Caption = "Following a digit";
      this.chkRemoveSpacesAfter.Size = new Size( 116, 19 );
      this.chkRemoveSpacesAfter.TabIndex = 4;
      // 
      // chkRemoveSpacesBetween
      // 
      this.chkRemoveSpacesBetween.Location = new Point( 109, 38 );
      this.chkRemoveSpacesBetween.Name = "chkRemoveSpacesBetween";
      this.chkRemoveSpacesBetween.Properties.BorderStyle = BorderStyles.Default;
      this.chkRemoveSpacesBetween.Properties.Caption = "Between digits";
      this.chkRemoveSpacesBetween.Size = new Size( 116, 19 );
      this.chkRemoveSpacesBetween.TabIndex = 3;
      // 
      // chkRemoveSpacesBefore
      // 
      this.chkRemoveSpacesBefore.Location = new Point( 109, 12 );
      this.chkRemoveSpacesBefore.Name = "chkRemoveSpacesBefore";
      this.chkRemoveSpacesBefore.Properties.BorderStyle = BorderStyles.Default;
      this.chkRemoveSpacesBefore.Properties.Caption = "Preceding a digit";
      this.chkRemoveSpacesBefore.Size = new Size( 116, 19 );
      this.chkRemoveSpacesBefore.TabIndex = 2;
      // 
      // tipRemoveSpaces
      // 
      this.tipRemoveSpaces.EditValue = Resources.Info;
      this.tipRemoveSpaces.Enabled = false;
      this.tipRemoveSpaces.Location = new Point( 272, 10 );
      this.tipRemoveSpaces.Name = "tipRemoveSpaces";
      this.tipRemoveSpaces.Properties.AllowFocused = false;
      this.tipRemoveSpaces.Properties.Appearance.BackColor = Color.Transparent;
      this.tipRemoveSpaces.Properties.Appearance.Options.UseBackColor = true;
      this.tipRemoveSpaces.Properties.BorderStyle = BorderStyles.NoBorder;
      this.tipRemoveSpaces.Size = new Size( 24, 24 );
      toolTipItem1.Text = "Full text OCR sometimes generates redundant spaces in numeric data. You can filter these spaces by using these options.";
      superToolTip1.Items.Add( toolTipItem1 );
      this.tipRemoveSpaces.SuperTip = superToolTip1;
      this.tipRemoveSpaces.TabIndex = 1;
      this.tipRemoveSpaces.ToolTipController = this.toolTipControllerPopupMenu;
      this.tipRemoveSpaces.Visible = false;
      // 
      // lblRemoveSpaces
      // 
      this.lblRemoveSpaces.Location = new Point( 12, 15 );
      this.lblRemoveSpaces.Name = "lblRemoveSpaces";
      this.lblRemoveSpaces.Size = new Size( 79, 13 );
      this.lblRemoveSpaces.TabIndex = 0;
      this.lblRemoveSpaces.Text = "Remove spaces:";
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
      this.btnHelp.Location = new Point( 399, 426 );
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new Size( 75, 23 );
      this.btnHelp.TabIndex = 13;
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new EventHandler( this.btnHelp_Click );
      // 
      // EditTextSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new SizeF( 6F, 13F );
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size( 664, 461 );
      this.Controls.Add( this.btnHelp );
      this.Controls.Add( this.chkRemoveSpacesAfter );
      this.Controls.Add( this.chkRemoveSpacesBetween );
      this.Controls.Add( this.btnDelete );
      this.Controls.Add( this.chkRemoveSpacesBefore );
      this.Controls.Add( this.lstTextBy );
      this.Controls.Add( this.tipRemoveSpaces );
      this.Controls.Add( this.btnMoveDown );
      this.Controls.Add( this.lblRemoveSpaces );
      this.Controls.Add( this.btnMoveUp );
      this.Controls.Add( this.lblReplace );
      this.Controls.Add( this.chkCaseSensitive );
      this.Controls.Add( this.chkWholeWord );
      this.Controls.Add( this.btnOK );
      this.Controls.Add( this.btnSettings );
      this.Controls.Add( this.btnCancel );
      this.Controls.Add( this.barDockControlLeft );
      this.Controls.Add( this.barDockControlRight );
      this.Controls.Add( this.barDockControlBottom );
      this.Controls.Add( this.barDockControlTop );
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EditTextSetupDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Edit Text - Setup";
      this.Load += new EventHandler( this.EditTextSetupDialog_Load );
      ( (System.ComponentModel.ISupportInitialize)( this.txtBy ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.txtText ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.lstTextBy ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.barManagerPopupMenu ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkCaseSensitive.Properties ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkWholeWord.Properties ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.popupMenuSettings ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkRemoveSpacesAfter.Properties ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkRemoveSpacesBetween.Properties ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.chkRemoveSpacesBefore.Properties ) ).EndInit( );
      ( (System.ComponentModel.ISupportInitialize)( this.tipRemoveSpaces.Properties ) ).EndInit( );
      this.ResumeLayout( false );
      this.PerformLayout( );
    }

    #endregion

  }
}
