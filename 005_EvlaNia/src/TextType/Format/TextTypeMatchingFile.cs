/*
 * Checks a value by looking for a file whose name is the value plus a configured extension inside
 * a configured folder. The text type keeps Directory and Extension as public fields and writes
 * them through a versioned Serialize/Deserialize pair. It also hands itself to a modal setup
 * dialog that edits those fields in place. The dialog shows the extension without its leading dot
 * and adds the dot back on save, so Extension keeps the dot while the dialog text does not. The
 * single validate button passes Directory to Utilities.Explore.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.TextType.Format
{

  #region Text Type

  public class TextTypeMatchingFile : ITextType
  {

    #region IObjectTypeId

    public Guid ObjectTypeId
    {
      get
      {
        return TypeId;
      }
    }

    #endregion

    public Guid TypeId
    {
      get
      {
        return new Guid("{C5BB27FB-BBC0-4DD5-87C9-6326A45EC034}");
      }
    }

    #region ITextType

    public string Label
    {
      get
      {
        return "Matching File";
      }
    }

    public override string ToString()
    {
      return Label;
    }

    public string Category
    {
      get
      {
        return "Text Type";
      }
    }

    public bool HasSetup
    {
      get
      {
        return true;
      }
    }

    public bool HasRefresh
    {
      get
      {
        return true;
      }
    }

    public Bitmap[] ValidateButtons
    {
      get
      {
        return new[] { Resources.EditOpen_14 };
      }
    }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      // Version 0 is the only layout read, and any other version throws DeserializeException.
      // Directory is read before Extension, the same order Serialize writes them.
      int version = reader.ReadInt32();
      if (0 == version)
      {
        return new TextTypeMatchingFile
        {
          Directory = reader.ReadString(),
          Extension = reader.ReadString()
        };
      }
      else
      {
        throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      writer.Write(0);
      writer.Write(Directory);
      writer.Write(Extension);
    }

    public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
    {
      // The dialog saves into this instance only after a successful OK, so Cancel leaves Directory
      // and Extension as they were; the using block disposes the form either way.
      using (TextTypeMatchingFileSetupDialog dialog = new TextTypeMatchingFileSetupDialog(appSettings, this))
      {
        return (DialogResult.OK == dialog.ShowDialog());
      }
    }

    public string IsValid(System.Collections.Generic.IDictionary<Guid, FieldValue> fieldValues, string value)
    {
      if (!Valid(value))
        return Resources.Error_InvalidValue;
      return string.Empty;
    }


    bool Valid(string value)
    {
      // For example, value "A17" with Extension ".XML" gives "A17.XML", looked up as Directory
      // combined with that name. A value holding a path separator or any other character not
      // allowed in a file name is rejected before the disk is touched, so the lookup stays a
      // single name inside Directory.
      string fileName = value + Extension;
      if (-1 != fileName.IndexOfAny(Path.GetInvalidFileNameChars()))
        return false;
      return File.Exists(Path.Combine(Directory, fileName));
    }

    public int ValidLength(string value)
    {
      // Always 0, the value the other text types return when nothing matches.
      return 0;
    }

    public void ValidateButtonClick(int buttonIndex)
    {
      Utilities.Explore(Directory);
    }

    #endregion

    #region Fields

    /// <summary>
    /// Folder searched by Valid; when it is empty, Path.Combine returns just the file name.
    /// </summary>
    public string Directory = string.Empty;
    /// <summary>
    /// Kept with its leading dot, since Valid appends it directly to the value.
    /// </summary>
    public string Extension = ".XML";

    #endregion

  }

  #endregion

  #region Setup Dialog

  public class TextTypeMatchingFileSetupDialog : XtraForm
  {

    #region Creation & Destruction

    public TextTypeMatchingFileSetupDialog(AppSettings appSettings, TextTypeMatchingFile settings)
    {
      InitializeComponent();
      Opacity = 0;

      m_AppSettings = appSettings;
      m_Settings = settings;

      lstExtension.Properties.Items.AddRange(new[] { "BIN", "DAT", "DOC", "DOCX", "PDF", "TIF", "TXT", "XML" });

      // Transfer data to dialog.

      Display(m_Settings);

    }

    private readonly AppSettings m_AppSettings;
    private readonly TextTypeMatchingFile m_Settings;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #endregion

    #region Settings

    private void Display(TextTypeMatchingFile settings)
    {
      lstDirectory.Text = settings.Directory;
      // Drops the first character, the dot, so ".XML" shows as "XML"; an empty Extension shows as
      // empty instead of failing in Substring.
      lstExtension.Text = (settings.Extension.Length < 1) ? string.Empty : settings.Extension.Substring(1);
    }

    private void Save(TextTypeMatchingFile settings)
    {
      settings.Directory = lstDirectory.Text;
      // Blanks and trailing dots are removed and one dot is put in front: " txt. " becomes ".txt",
      // and an empty box becomes ".".
      settings.Extension = "." + lstExtension.Text.Trim().TrimEnd('.');
    }

    #endregion

    #region Event Handlers

    private void TextTypeMatchingFileSetupDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, 1000, -1, true);
    }

    private void lstFileDiskDirectory_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // Index 1 is the ellipsis button, the second entry added to lstDirectory's buttons in
      // InitializeComponent; index 0 is the drop-down.
      if (1 == e.Button.Index)
        Utilities.BrowseForDirectory(lstDirectory);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Cleared first so the dialog stays open if CheckSettings or Save throws; btnOK has no
      // DialogResult of its own, so only the assignment after Save closes the form with OK.
      DialogResult = DialogResult.None;
      try
      {
        CheckSettings();
        Save(m_Settings);
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
      }
    }

    private void CheckSettings()
    {
    }

    #endregion

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.ComboBoxEdit lstDirectory;
    private DevExpress.XtraEditors.LabelControl lblDirectory;
    private DevExpress.XtraEditors.ComboBoxEdit lstExtension;
    private DevExpress.XtraEditors.LabelControl lblExtension;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;

    private void InitializeComponent()
    {
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      this.lstDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblDirectory = new DevExpress.XtraEditors.LabelControl();
      this.lstExtension = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblExtension = new DevExpress.XtraEditors.LabelControl();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.lstDirectory.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstExtension.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lstDirectory
      // 
      this.lstDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstDirectory.Location = new System.Drawing.Point(100, 12);
      this.lstDirectory.Name = "lstDirectory";
      toolTipItem1.Text = "Browse";
      superToolTip1.Items.Add(toolTipItem1);
      this.lstDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
      this.lstDirectory.Properties.DropDownRows = 15;
      this.lstDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFileDiskDirectory_Properties_ButtonClick);
      this.lstDirectory.Size = new System.Drawing.Size(432, 20);
      this.lstDirectory.TabIndex = 1;
      // 
      // lblDirectory
      // 
      this.lblDirectory.Location = new System.Drawing.Point(12, 15);
      this.lblDirectory.Name = "lblDirectory";
      this.lblDirectory.Size = new System.Drawing.Size(34, 13);
      this.lblDirectory.TabIndex = 0;
      this.lblDirectory.Text = "Folder:";
      // 
      // lstExtension
      // 
      this.lstExtension.Location = new System.Drawing.Point(100, 38);
      this.lstExtension.Name = "lstExtension";
      this.lstExtension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstExtension.Size = new System.Drawing.Size(70, 20);
      this.lstExtension.TabIndex = 3;
      // 
      // lblExtension
      // 
      this.lblExtension.Location = new System.Drawing.Point(12, 41);
      this.lblExtension.Name = "lblExtension";
      this.lblExtension.Size = new System.Drawing.Size(70, 13);
      this.lblExtension.TabIndex = 2;
      this.lblExtension.Text = "File extension:";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(457, 72);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(368, 72);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // TextTypeMatchingFileSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(544, 107);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lstExtension);
      this.Controls.Add(this.lblExtension);
      this.Controls.Add(this.lblDirectory);
      this.Controls.Add(this.lstDirectory);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TextTypeMatchingFileSetupDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Matching File - Setup";
      this.Load += new System.EventHandler(this.TextTypeMatchingFileSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.lstDirectory.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstExtension.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

  }

  #endregion

}
