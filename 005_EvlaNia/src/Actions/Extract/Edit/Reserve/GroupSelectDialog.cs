/*
 * A modal picker that lists the given group names, numbers each row, and exposes the focused name
 * through GroupName after the user presses Select. Names are added from a one-shot timer that Load
 * starts, so the form appears before the list is filled. When the names do not come from Active
 * Directory, the domain row is hidden and the list is stretched up into its place. Select is
 * enabled only while a row is focused. Double-clicking a row acts like pressing Select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Environment;

namespace EvlaNia.Actions.Extract.Edit.Reserve {
  public class GroupSelectDialog : XtraForm {
    /// <summary>Group name, if selected</summary>
    public string GroupName {get {return lstGroups.FocusedNode[colGroupName] as string;}}

    #region --- Private variables ---------------------------------------------
    private readonly AppSettings  m_AppSettings;
    private readonly bool         m_IsADGroupNames;
    private readonly string[]     m_GroupNames;
    #endregion

    #region --- Constructor, Load ---------------------------------------------
    /// <summary>Constructor</summary>
    /// <param name="appSettings">Application store</param>
    /// <param name="isADGroupNames">True: group list from active directory, false: group list from grid</param>
    /// <param name="groupNames">List with all groupNames</param>
    public GroupSelectDialog(AppSettings appSettings, bool isADGroupNames, string[] groupNames) {
      InitializeComponent();

      Opacity           = 0d; // First set opacity to transparent, otherwise the form will flash visible
      txtDomain.Text    = MsEnvironment.DomainName;
      m_AppSettings     = appSettings;
      m_IsADGroupNames  = isADGroupNames;
      m_GroupNames      = groupNames;
    }

    private void GroupSelectDialog_Load(object sender, EventArgs e) {
      this.AllowResize(m_AppSettings.WindowSettings(Name));

      if (!m_IsADGroupNames) {
        lblDomain.Enabled = lblDomain.Visible = txtDomain.Enabled = txtDomain.Visible = false;
        // Grows the list by the gap it moves up, so its bottom edge stays put; with Top 38 and the
        // domain box at 12, the height grows by 26 and Top becomes 12.
        lstGroups.Height += lstGroups.Top - txtDomain.Top;
        lstGroups.Top     = txtDomain.Top;
      }

      // Filling is deferred to the timer so the form can finish loading and show first.
      timerLoad.Start();
    }
    #endregion

    #region --- Event handlers ------------------------------------------------
    private void timerLoad_Tick(object sender, EventArgs e) {
      // Stopping first makes the tick run only once.
      timerLoad.Stop();
      // Any exception while filling is discarded, which can leave the list partly filled.
      try {
        lstGroups.ClearNodes();
        using(new WaitCursor(this)) {
          foreach (string groupName in m_GroupNames)
            lstGroups.AppendNode(null, -1)[colGroupName] = groupName;
        }
      } catch {
      }
    }

    private void GroupSelectDialog_FormClosing(object sender, FormClosingEventArgs e) {
      // Keeps a pending tick from filling the list after the form starts closing.
      timerLoad.Stop();
    }

    private void lstGroups_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e) {
      if (e.Column.VisibleIndex == 0) { // Set row number for first visual column
        TreeList treeList = e.Column.TreeList;
        // Gives a 1-based row number; since every node is added at root level, comparing it with
        // the root count holds for every row.
        int nodeIndex = treeList.GetVisibleIndexByNode(e.Node)+1;
        if (nodeIndex <= treeList.Nodes.Count)
          e.Value     = Convert.ToString(nodeIndex);
      }
    }

    private void btnOK_Click(object sender, EventArgs e) {
      // Without a focused row the click does nothing and the dialog stays open.
      if (lstGroups.FocusedNode != null)
        DialogResult = DialogResult.OK;
    }

    private void lstGroups_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
      if (e.Node != null) {
        btnOK.Enabled      = true;
        // Enter selects when a row is focused and closes the dialog otherwise.
        AcceptButton       = btnOK;
      } else {
        btnOK.Enabled      = false;
        AcceptButton       = btnCancel;
      }
    }

    private void lstGroups_MouseDoubleClick(object sender, MouseEventArgs e) {
      TreeList treeList = (TreeList)sender;
      TreeListHitInfo info = treeList.CalcHitInfo(e.Location);
      // Only a double-click that lands on a row selects; a click on empty space below the rows is
      // ignored.
      if (info.Node != null)
        btnOK.PerformClick();
    }
    #endregion

    #region --- Designer ------------------------------------------------------
    private IContainer      components;
    private Timer           timerLoad;
    private TreeList        lstGroups;
    private TreeListColumn  colNumber;
    private TreeListColumn  colGroupName;
    private SimpleButton    btnCancel;
    private SimpleButton    btnOK;
    private LabelControl    lblDomain;
    private TextEdit        txtDomain;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The domain label and box sit above the list at y 12, which the Load handler relies on when
    /// it hides them and moves the list up.
    /// </summary>
    private void InitializeComponent() {
      components   = new Container();
      timerLoad    = new Timer(components);
      lstGroups    = new TreeList();
      colNumber    = new TreeListColumn();
      colGroupName = new TreeListColumn();
      btnCancel    = new SimpleButton();
      btnOK        = new SimpleButton();
      lblDomain    = new LabelControl();
      txtDomain    = new TextEdit();
      ((ISupportInitialize)lstGroups).BeginInit();
      ((ISupportInitialize)txtDomain.Properties).BeginInit();
      SuspendLayout();
      //
      // timerLoad
      //
      timerLoad.Tick += new EventHandler(timerLoad_Tick);
      //
      // lstGroups
      //
      lstGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lstGroups.Columns.AddRange(new TreeListColumn[] {colNumber, colGroupName});
      lstGroups.Location = new Point(12, 38);
      lstGroups.Name = "lstGroups";
      lstGroups.OptionsClipboard.AllowCopy = DefaultBoolean.True;
      lstGroups.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
      lstGroups.OptionsMenu.EnableColumnMenu = false;
      lstGroups.OptionsNavigation.UseTabKey = false;
      lstGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
      lstGroups.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
      lstGroups.OptionsView.ShowIndicator = false;
      lstGroups.OptionsView.ShowRoot = false;
      lstGroups.Size = new Size(260, 176);
      lstGroups.TabIndex = 2;
      lstGroups.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(lstGroups_GetNodeDisplayValue);
      lstGroups.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstGroups_FocusedNodeChanged);
      lstGroups.MouseDoubleClick += new MouseEventHandler(lstGroups_MouseDoubleClick);
      //
      // colNumber
      //
      colNumber.AppearanceCell.Options.UseTextOptions = true;
      colNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      colNumber.Name = "colNumber";
      colNumber.OptionsColumn.AllowEdit = false;
      colNumber.OptionsColumn.AllowMove = false;
      colNumber.OptionsColumn.AllowSort = false;
      colNumber.OptionsColumn.FixedWidth = true;
      colNumber.OptionsColumn.ReadOnly = true;
      colNumber.OptionsFilter.AllowFilter = false;
      colNumber.Visible = true;
      colNumber.VisibleIndex = 0;
      colNumber.Width = 30;
      //
      // colGroupName
      //
      colGroupName.Caption = "Name";
      colGroupName.FieldName = "Name";
      colGroupName.Name = "colGroupName";
      colGroupName.OptionsColumn.AllowEdit = false;
      colGroupName.OptionsColumn.AllowMove = false;
      colGroupName.OptionsColumn.AllowSort = false;
      colGroupName.OptionsFilter.AllowFilter = false;
      colGroupName.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
      colGroupName.Visible = true;
      colGroupName.VisibleIndex = 1;
      colGroupName.Width = 120;
      //
      // btnCancel
      //
      btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(197, 226);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 4;
      btnCancel.Text = "Close";
      //
      // btnOK
      //
      btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnOK.Enabled = false;
      btnOK.Location = new Point(108, 226);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 3;
      btnOK.Text = "Select";
      btnOK.Click += new EventHandler(btnOK_Click);
      //
      // lblDomain
      //
      lblDomain.Location = new Point(12, 15);
      lblDomain.Name = "lblDomain";
      lblDomain.Size = new Size(39, 13);
      lblDomain.TabIndex = 0;
      lblDomain.Text = "Domain:";
      //
      // txtDomain
      //
      txtDomain.Location = new Point(70, 12);
      txtDomain.Name = "txtDomain";
      txtDomain.Properties.ReadOnly = true;
      txtDomain.Size = new Size(202, 20);
      txtDomain.TabIndex = 1;
      txtDomain.TabStop = false;
      //
      // GroupSelectDialog
      //
      AcceptButton = btnCancel;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(284, 261);
      Controls.Add(txtDomain);
      Controls.Add(lblDomain);
      Controls.Add(btnOK);
      Controls.Add(lstGroups);
      Controls.Add(btnCancel);
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "GroupSelectDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Select Group";
      FormClosing += new FormClosingEventHandler(GroupSelectDialog_FormClosing);
      Load += new EventHandler(GroupSelectDialog_Load);
      ((ISupportInitialize)lstGroups).EndInit();
      ((ISupportInitialize)txtDomain.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
