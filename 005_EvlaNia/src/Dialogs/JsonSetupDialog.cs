/*
 * Builds a JSON-like "Fields" text block from a dialog where the user checks fields, checks which
 * of Label, Value and Confidence to emit, and types a line prefix. The constructor fills both
 * checkbox lists, and Selection and Properties read back the checked nodes each time they are
 * accessed. OK runs CheckSettings and closes with DialogResult.OK only when at least one field and
 * one property are checked. A focus flag lets Tab type a tab character into the prefix box instead
 * of moving focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  public class JsonSetupDialog : DevExpress.XtraEditors.XtraForm
  {
    private readonly RaltaVik.AppSettings m_AppSettings;
    /// <summary>
    /// Set by the prefix box's Enter handler and cleared by its Leave handler, so ProcessDialogKey
    /// knows whether Tab should be inserted as text.
    /// </summary>
    private bool m_PrefixFocused;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraTreeList.TreeList lstFields;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.LabelControl lblPrefix;
    private DevExpress.XtraEditors.TextEdit txtPrefix;
    private DevExpress.XtraTreeList.TreeList lstProperties;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colProperty;
    private DevExpress.XtraEditors.LabelControl lblProperties;
    private DevExpress.XtraEditors.LabelControl lblFields;

    /// <summary>
    /// Output order follows node order in the lists, not click order. Example with an empty prefix,
    /// one field labelled A and only Label checked gives the lines "Fields":, [, tab {{, two tabs
    /// "Label": "{ Field Label, A }", tab }}, then ] and a trailing CRLF.
    /// </summary>
    public string JsonText()
    {
      List<string> lstFields = new List<string>();

      foreach (Actions.Field field in this.Selection)
      {
        List<string> lstProps = new List<string>();
        
        // A property name not matched by the switch adds no line for that field.
        foreach (string prop in this.Properties)
          switch(prop)
          {
            case "Label":
              lstProps.Add($"{txtPrefix.Text}\t\t\"Label\": \"{{ Field Label, {field.FieldLabel} }}\"");
              break;
            case "Value":
              lstProps.Add($"{txtPrefix.Text}\t\t\"Value\": \"{{ Field, {field.FieldLabel} }}\"");
              break;
            case "Confidence":
              lstProps.Add($"{txtPrefix.Text}\t\t\"Confidence\": \"{{ Field Confidence, {field.FieldLabel} }}\"");
              break;
          }

        lstFields.Add(string.Join(",\r\n", lstProps));
      }

      List<string> lstLines = new List<string>();
      
      lstLines.Add($"{txtPrefix.Text}\"Fields\":");
      lstLines.Add($"{txtPrefix.Text}[");
      // Four braces in an interpolated string produce two literal braces in the output, and the
      // same holds for the closing and separator lines.
      lstLines.Add($"{txtPrefix.Text}\t{{{{");
      // The separator closes one field's block and opens the next, so N fields give N blocks
      // between the opening and closing lines above and below.
      lstLines.Add(string.Join($"\r\n{txtPrefix.Text}\t}}}},\r\n{txtPrefix.Text}\t{{{{\r\n", lstFields));
      lstLines.Add($"{txtPrefix.Text}\t}}}}");
      lstLines.Add($"{txtPrefix.Text}]\r\n");

      return string.Join("\r\n", lstLines);
    }

    /// <summary>
    /// Each checked node's cell holds the Field object appended by the constructor, so the cast
    /// gets that object back.
    /// </summary>
    private EvlaNia.Actions.Field[] Selection
    {
      get
      {
        List<EvlaNia.Actions.Field> lstField = new List<EvlaNia.Actions.Field>();

        foreach(TreeListNode node in lstFields.Nodes)
        {
          if(node.Checked)
            lstField.Add((EvlaNia.Actions.Field)node[this.colField]);
        }

        return lstField.ToArray();
      }
    }

    private string[] Properties
    {
      get
      {
        List<string> lstProp = new List<string>() ;

        foreach(TreeListNode node in lstProperties.Nodes)
        {
          if (node.Checked)
            lstProp.Add((string)node[this.colProperty]);
        }

        return lstProp.ToArray();
      }
    }

    private void txtPrefix_Enter(object sender, EventArgs e)
    {
      this.m_PrefixFocused = true;
    }

    private void txtPrefix_Leave(object sender, EventArgs e)
    {
      this.m_PrefixFocused = false;
    }

    /// <summary>
    /// Returning true consumes the Tab so focus stays in the prefix box, and the tab character
    /// replaces any selected text.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
      if (this.m_PrefixFocused && (keyData == Keys.Tab))
      {
        this.txtPrefix.SelectedText = "\t";
        return true;
      }
      else
        return base.ProcessDialogKey(keyData);
    }

    public JsonSetupDialog(RaltaVik.AppSettings appSettings, Actions.Field[] fields)
    {
      InitializeComponent();
      
      this.m_AppSettings = appSettings;

      foreach (Actions.Field field in fields)
        lstFields.AppendNode(new object[] { field }, -1);

      // The prefix defaults to two tab characters.
      txtPrefix.Text = "\t\t";

      lstProperties.AppendNode(new object[] { "Label" }, -1);
      lstProperties.AppendNode(new object[] { "Value" }, -1);
      lstProperties.AppendNode(new object[] { "Confidence" }, -1);
      // Indices 0 to 2 match the append order above, so all three properties start checked.
      lstProperties.Nodes[0].Checked = true;
      lstProperties.Nodes[1].Checked = true;
      lstProperties.Nodes[2].Checked = true;
    }

    private void JsonSetupDialog_Load(object sender, EventArgs e)
    {
      // Window size and position settings apply only when an AppSettings instance was passed in.
      if(this.m_AppSettings != null)
        this.AllowResize(this.m_AppSettings.WindowSettings(this.Name), RaltaVik.Extensions.XtraFormExtension.ResizeMode.WidthAndHeight);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Resetting to None keeps the form open if CheckSettings throws, and the exception text is
      // then shown in a message box.
      this.DialogResult = System.Windows.Forms.DialogResult.None;

      try
      {
        this.CheckSettings();

        this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, this.Text);
      }
    }

    private void CheckSettings()
    {
      if (this.Selection.Length == 0)
      {
        // Focus moves to the list that needs a checked item before the exception is raised.
        lstFields.Focus();
        throw new Exception("No field selected.");
      }

      if(this.Properties.Length == 0)
      {
        lstProperties.Focus();
        throw new Exception("No property selected.");
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
        this.components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// The two lists have UseTabKey off so Tab moves between controls. Enter triggers btnOK's
    /// validation, and Escape or Cancel closes with DialogResult.Cancel.
    /// </summary>
    private void InitializeComponent()
    {
      this.lstFields = new DevExpress.XtraTreeList.TreeList();
      this.colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.lblPrefix = new DevExpress.XtraEditors.LabelControl();
      this.txtPrefix = new DevExpress.XtraEditors.TextEdit();
      this.lstProperties = new DevExpress.XtraTreeList.TreeList();
      this.colProperty = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.lblProperties = new DevExpress.XtraEditors.LabelControl();
      this.lblFields = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.lstFields)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstProperties)).BeginInit();
      this.SuspendLayout();
      // 
      // lstFields
      // 
      this.lstFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstFields.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colField});
      this.lstFields.Location = new System.Drawing.Point(75, 12);
      this.lstFields.Name = "lstFields";
      this.lstFields.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
      this.lstFields.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.False;
      this.lstFields.OptionsMenu.EnableColumnMenu = false;
      this.lstFields.OptionsNavigation.UseTabKey = false;
      this.lstFields.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstFields.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
      this.lstFields.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
      this.lstFields.OptionsView.ShowColumns = false;
      this.lstFields.OptionsView.ShowHorzLines = false;
      this.lstFields.OptionsView.ShowIndicator = false;
      this.lstFields.OptionsView.ShowRoot = false;
      this.lstFields.OptionsView.ShowVertLines = false;
      this.lstFields.Size = new System.Drawing.Size(197, 177);
      this.lstFields.TabIndex = 1;
      // 
      // colField
      // 
      this.colField.FieldName = "Name";
      this.colField.Name = "colField";
      this.colField.OptionsColumn.AllowEdit = false;
      this.colField.OptionsColumn.AllowMove = false;
      this.colField.OptionsColumn.AllowSort = false;
      this.colField.OptionsFilter.AllowFilter = false;
      this.colField.Visible = true;
      this.colField.VisibleIndex = 0;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(108, 326);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 6;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(197, 326);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "Cancel";
      // 
      // lblPrefix
      // 
      this.lblPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblPrefix.Location = new System.Drawing.Point(12, 198);
      this.lblPrefix.Name = "lblPrefix";
      this.lblPrefix.Size = new System.Drawing.Size(32, 13);
      this.lblPrefix.TabIndex = 2;
      this.lblPrefix.Text = "Prefix:";
      // 
      // txtPrefix
      // 
      this.txtPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtPrefix.Location = new System.Drawing.Point(75, 195);
      this.txtPrefix.Name = "txtPrefix";
      this.txtPrefix.Size = new System.Drawing.Size(197, 20);
      this.txtPrefix.TabIndex = 3;
      this.txtPrefix.Enter += new System.EventHandler(this.txtPrefix_Enter);
      this.txtPrefix.Leave += new System.EventHandler(this.txtPrefix_Leave);
      // 
      // lstProperties
      // 
      this.lstProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstProperties.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colProperty});
      this.lstProperties.Location = new System.Drawing.Point(75, 221);
      this.lstProperties.Name = "lstProperties";
      this.lstProperties.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
      this.lstProperties.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.False;
      this.lstProperties.OptionsMenu.EnableColumnMenu = false;
      this.lstProperties.OptionsNavigation.UseTabKey = false;
      this.lstProperties.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstProperties.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
      this.lstProperties.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
      this.lstProperties.OptionsView.ShowColumns = false;
      this.lstProperties.OptionsView.ShowHorzLines = false;
      this.lstProperties.OptionsView.ShowIndicator = false;
      this.lstProperties.OptionsView.ShowRoot = false;
      this.lstProperties.OptionsView.ShowVertLines = false;
      this.lstProperties.Size = new System.Drawing.Size(197, 91);
      this.lstProperties.TabIndex = 5;
      // 
      // colProperty
      // 
      this.colProperty.FieldName = "Name";
      this.colProperty.Name = "colProperty";
      this.colProperty.OptionsColumn.AllowEdit = false;
      this.colProperty.OptionsColumn.AllowMove = false;
      this.colProperty.OptionsColumn.AllowSort = false;
      this.colProperty.OptionsFilter.AllowFilter = false;
      this.colProperty.Visible = true;
      this.colProperty.VisibleIndex = 0;
      // 
      // lblProperties
      // 
      this.lblProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblProperties.Location = new System.Drawing.Point(12, 224);
      this.lblProperties.Name = "lblProperties";
      this.lblProperties.Size = new System.Drawing.Size(53, 13);
      this.lblProperties.TabIndex = 4;
      this.lblProperties.Text = "Properties:";
      // 
      // lblFields
      // 
      this.lblFields.Location = new System.Drawing.Point(12, 15);
      this.lblFields.Name = "lblFields";
      this.lblFields.Size = new System.Drawing.Size(31, 13);
      this.lblFields.TabIndex = 0;
      this.lblFields.Text = "Fields:";
      // 
      // JsonSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(284, 361);
      this.Controls.Add(this.lblFields);
      this.Controls.Add(this.lblProperties);
      this.Controls.Add(this.lstProperties);
      this.Controls.Add(this.lblPrefix);
      this.Controls.Add(this.txtPrefix);
      this.Controls.Add(this.lstFields);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "JsonSetupDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "JSON - Setup";
      this.Load += new System.EventHandler(this.JsonSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.lstFields)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstProperties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
