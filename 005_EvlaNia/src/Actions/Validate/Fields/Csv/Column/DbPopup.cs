/*
 * A DevExpress user control that wraps a popup container holding a five-column tree list, with a
 * count label anchored along its bottom edge. Callers reach these controls through TreeList, Count
 * and PopupContainer. A mouse-up on the tree list is raised again as this control's MouseUp event,
 * with this control as the sender.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
  public class DbPopup : XtraUserControl
  {
    private IContainer components;
    private PopupContainerControl txtValuePopupContainer;
    private LabelControl txtCount;
    private DevExpress.XtraTreeList.TreeList txtValuePopup;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colSearch;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription2;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription3;

    public DevExpress.XtraTreeList.TreeList TreeList
    {
      get
      {
        return txtValuePopup;
      }
    }

    public LabelControl Count
    {
      get
      {
        return txtCount;
      }
    }

    public PopupContainerControl PopupContainer
    {
      get
      {
        return txtValuePopupContainer;
      }
    }

    public event MouseEventHandler MouseUp;

    public DbPopup()
    {
      InitializeComponent();
      LookAndFeel.StyleChanged += new EventHandler(lookAndFeel_StyleChanged);
    }

    private void lookAndFeel_StyleChanged(object sender, EventArgs e)
    {
    }

    public bool CompactView { private get; set; }

    public int FontSize { private get; set; }

    private void txtValuePopup_MouseUp(object sender, MouseEventArgs e)
    {
      // With no subscribers the click is dropped; otherwise it is forwarded unchanged.
      if (MouseUp == null)
        return;
      MouseUp(this, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// BeginInit/SuspendLayout and EndInit/ResumeLayout bracket the setup so that layout runs once
    /// at the end. Of the five tree list columns, only colSearch is set Visible here.
    /// </summary>
    private void InitializeComponent()
    {
      txtValuePopupContainer = new PopupContainerControl();
      txtCount = new LabelControl();
      txtValuePopup = new DevExpress.XtraTreeList.TreeList();
      colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colSearch = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colDescription1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colDescription2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colDescription3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      ((ISupportInitialize)txtValuePopupContainer).BeginInit();
      txtValuePopupContainer.SuspendLayout();
      ((ISupportInitialize)txtValuePopup).BeginInit();
      SuspendLayout();
      txtValuePopupContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtValuePopupContainer.Controls.Add(txtCount);
      txtValuePopupContainer.Controls.Add(txtValuePopup);
      txtValuePopupContainer.Location = new System.Drawing.Point(0, 0);
      txtValuePopupContainer.Name = "txtValuePopupContainer";
      txtValuePopupContainer.Size = new System.Drawing.Size(148, 210);
      txtValuePopupContainer.TabIndex = 11;
      txtCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      txtCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      txtCount.Location = new System.Drawing.Point(4, 197);
      txtCount.Name = "txtCount";
      txtCount.Size = new System.Drawing.Size(140, 13);
      txtCount.TabIndex = 1;
      txtValuePopup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      txtValuePopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      txtValuePopup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[5]
      {
        colNumber,
        colSearch,
        colDescription1,
        colDescription2,
        colDescription3
      });
      txtValuePopup.Location = new System.Drawing.Point(-1, -2);
      txtValuePopup.Name = "txtValuePopup";
      txtValuePopup.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
      txtValuePopup.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
      txtValuePopup.OptionsMenu.EnableColumnMenu = false;
      txtValuePopup.OptionsSelection.EnableAppearanceFocusedCell = false;
      txtValuePopup.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
      txtValuePopup.OptionsView.ShowHorzLines = false;
      txtValuePopup.OptionsView.ShowIndicator = false;
      txtValuePopup.OptionsView.ShowRoot = false;
      txtValuePopup.Size = new System.Drawing.Size(150, 193);
      txtValuePopup.TabIndex = 0;
      txtValuePopup.MouseUp += new MouseEventHandler(txtValuePopup_MouseUp);
      colNumber.AppearanceCell.Options.UseTextOptions = true;
      colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      colNumber.Name = "colNumber";
      colNumber.OptionsColumn.AllowEdit = false;
      colNumber.OptionsColumn.AllowFocus = false;
      colNumber.OptionsColumn.AllowMove = false;
      colNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
      colNumber.OptionsColumn.AllowSize = false;
      colNumber.OptionsColumn.AllowSort = false;
      colNumber.OptionsColumn.FixedWidth = true;
      colNumber.OptionsColumn.ReadOnly = true;
      colNumber.OptionsFilter.AllowFilter = false;
      colNumber.Width = 30;
      colSearch.Name = "colSearch";
      colSearch.OptionsColumn.AllowEdit = false;
      colSearch.OptionsColumn.AllowFocus = false;
      colSearch.OptionsColumn.AllowMove = false;
      colSearch.OptionsColumn.AllowMoveToCustomizationForm = false;
      colSearch.OptionsColumn.AllowSort = false;
      colSearch.OptionsColumn.ReadOnly = true;
      colSearch.OptionsFilter.AllowFilter = false;
      colSearch.Visible = true;
      colSearch.VisibleIndex = 0;
      colSearch.Width = 24;
      colDescription1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      colDescription1.Name = "colDescription1";
      colDescription1.OptionsColumn.AllowEdit = false;
      colDescription1.OptionsColumn.AllowFocus = false;
      colDescription1.OptionsColumn.AllowMove = false;
      colDescription1.OptionsColumn.AllowMoveToCustomizationForm = false;
      colDescription1.OptionsColumn.AllowSort = false;
      colDescription1.OptionsColumn.ReadOnly = true;
      colDescription1.OptionsFilter.AllowFilter = false;
      colDescription1.Width = 20;
      colDescription2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      colDescription2.Name = "colDescription2";
      colDescription2.OptionsColumn.AllowEdit = false;
      colDescription2.OptionsColumn.AllowFocus = false;
      colDescription2.OptionsColumn.AllowMove = false;
      colDescription2.OptionsColumn.AllowMoveToCustomizationForm = false;
      colDescription2.OptionsColumn.AllowSort = false;
      colDescription2.OptionsColumn.ReadOnly = true;
      colDescription2.OptionsFilter.AllowFilter = false;
      colDescription2.Width = 20;
      colDescription3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      colDescription3.Name = "colDescription3";
      colDescription3.OptionsColumn.AllowEdit = false;
      colDescription3.OptionsColumn.AllowFocus = false;
      colDescription3.OptionsColumn.AllowMove = false;
      colDescription3.OptionsColumn.AllowMoveToCustomizationForm = false;
      colDescription3.OptionsColumn.AllowSort = false;
      colDescription3.OptionsColumn.ReadOnly = true;
      colDescription3.OptionsFilter.AllowFilter = false;
      colDescription3.Width = 20;
      AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(txtValuePopupContainer);
      Name = "DbPopup";
      Size = new System.Drawing.Size(148, 210);
      ((ISupportInitialize)txtValuePopupContainer).EndInit();
      txtValuePopupContainer.ResumeLayout(false);
      ((ISupportInitialize)txtValuePopup).EndInit();
      ResumeLayout(false);
    }
  }
}
