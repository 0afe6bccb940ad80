/*
 * Shows a folder tree for a destination that can list directories and returns the focused folder's
 * path. The form's Load starts a timer, and the tick builds the root node and then expands the
 * tree along the preset path. Each expansion asks the host for that folder's subfolders again.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;


namespace EvlaNia.Actions.ExportToFolder.Destination {
  public class DestinationBrowseDirectoryDialog : DevExpress.XtraEditors.XtraForm {
    private readonly AppSettings m_AppSettings;
    private readonly IDestinationWithDirectories m_Host;
    private string m_Directory;

    /// <summary>
    /// Get returns the focused node's path, or an empty string when nothing is focused. Set only
    /// stores the starting path used when the tree loads.
    /// </summary>
    public string Directory {
      get {
        if (null != lstDirectories.FocusedNode) {
          return ((DestDirectory) lstDirectories.FocusedNode.Tag).Path;
        }

        return string.Empty;
      }
      set { m_Directory = value; }
    }

    public DestinationBrowseDirectoryDialog(AppSettings appSettings, IDestinationWithDirectories host) {
      InitializeComponent();
      Opacity = 0.0;

      m_AppSettings = appSettings;
      m_Host = host;
    }

    private void DestinationBrowseDirectoryDialog_Load(object sender, EventArgs e) {
      this.AllowResize(m_AppSettings.WindowSettings(Name));

      timerLoad.Start();
    }

    /// <summary>
    /// The timer is stopped first so the tree is built only once. m_Directory must be set before
    /// this runs.
    /// </summary>
    private void timerLoad_Tick(object sender, EventArgs e) {
      timerLoad.Stop();

      using (new WaitCursor(this)) {
        lstDirectories.Nodes.Clear();

        // GetRoot is called before any listing, since listing moves the host's current directory,
        // which GetRoot reads.
        var newRootItem = new DestDirectory(m_Host.GetRoot(), string.Empty);
        var root = lstDirectories.AppendNode(new object[] {m_Host.GetRootLabel()}, (int) lstDirectories.RootValue, newRootItem);
        if (m_Host.GetDirectories((DestDirectory) root.Tag).Length > 0) {
          root.HasChildren = true;
          root.Expanded = true;
        }

        var node = root;
        // The preset path is taken relative to the root: root "/home/u" and "/home/u/out/daily"
        // give "out" and "daily". A path outside the root gives one empty segment, which matches
        // no child.
        var subDirectories = (m_Directory.StartsWith(newRootItem.Path) ? m_Directory : newRootItem.Path).Substring(newRootItem.Path.Length).Trim('/').Split('/');
        foreach (var subDirectory in subDirectories) {
          var found = false;
          foreach (var childNode in node.Nodes) {
            if (0 != string.Compare(subDirectory, ((DestDirectory) childNode.Tag).Name, StringComparison.CurrentCultureIgnoreCase)) {
              continue;
            }

            node = childNode;
            found = true;
            break;
          }

          // Stops at the first segment without a case-insensitive match. Expanding each matched
          // node loads the children that the next segment is matched against.
          if (!found) {
            break;
          }

          lstDirectories.FocusedNode = node;
          lstDirectories.Update();
          node.Expanded = true;
        }
      }
    }

    private void lstDirectories_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e) {
      using (new WaitCursor(this)) {
        e.Node.Nodes.Clear();

        foreach (var childItem in m_Host.GetDirectories((DestDirectory) e.Node.Tag)) {
          // Children are reloaded on every expansion, and each one is marked as having children so
          // it shows an expander before it is listed.
          lstDirectories.AppendNode(new object[] {childItem.Name}, e.Node, childItem).HasChildren = true;
        }
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && null != components) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    // ReSharper disable InconsistentNaming
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraTreeList.TreeList lstDirectories;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDirectory;
    private System.Windows.Forms.Timer timerLoad;
    // ReSharper restore InconsistentNaming

    private void InitializeComponent() {
      this.lstDirectories = new DevExpress.XtraTreeList.TreeList();
      this.colDirectory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.timerLoad = new System.Windows.Forms.Timer();
      ((System.ComponentModel.ISupportInitialize)(this.lstDirectories)).BeginInit();
      this.SuspendLayout();
      // 
      // lstDirectories
      // 
      this.lstDirectories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstDirectories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDirectory});
      this.lstDirectories.Location = new System.Drawing.Point(12, 12);
      this.lstDirectories.Name = "lstDirectories";
      this.lstDirectories.OptionsMenu.EnableColumnMenu = false;
      this.lstDirectories.OptionsView.ShowIndicator = false;
      this.lstDirectories.Size = new System.Drawing.Size(310, 351);
      this.lstDirectories.TabIndex = 0;
      this.lstDirectories.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.lstDirectories_BeforeExpand);
      // 
      // colDirectory
      // 
      this.colDirectory.Caption = "Folder";
      this.colDirectory.FieldName = "Folder";
      this.colDirectory.Name = "colDirectory";
      this.colDirectory.OptionsColumn.AllowEdit = false;
      this.colDirectory.OptionsColumn.AllowFocus = false;
      this.colDirectory.OptionsColumn.AllowMove = false;
      this.colDirectory.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colDirectory.OptionsColumn.AllowSort = false;
      this.colDirectory.OptionsColumn.ReadOnly = true;
      this.colDirectory.OptionsFilter.AllowFilter = false;
      this.colDirectory.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      this.colDirectory.Visible = true;
      this.colDirectory.VisibleIndex = 0;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(247, 377);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(158, 377);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      // 
      // timerLoad
      // 
      this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
      // 
      // DestinationBrowseDirectoryDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(334, 412);
      this.Controls.Add(this.lstDirectories);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DestinationBrowseDirectoryDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Select a Folder";
      this.Load += new System.EventHandler(this.DestinationBrowseDirectoryDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.lstDirectories)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
