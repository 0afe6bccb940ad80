namespace EvlaNia.Controls.MainView
{
  partial class OrganizerControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.panelOrganize = new EvlaNia.Controls.Organizer.OrganizeControl();
      this.SuspendLayout();
      // 
      // panelOrganize
      // 
      this.panelOrganize.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelOrganize.Enabled = false;
      this.panelOrganize.Location = new System.Drawing.Point(0, 0);
      this.panelOrganize.Name = "panelOrganize";
      this.panelOrganize.ShowPreview = true;
      this.panelOrganize.Size = new System.Drawing.Size(800, 400);
      this.panelOrganize.SplitterValidationPosition = 352;
      this.panelOrganize.TabIndex = 0;
      this.panelOrganize.View = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Large;
      // 
      // OrganizerControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelOrganize);
      this.Name = "OrganizerControl";
      this.Size = new System.Drawing.Size(800, 400);
      this.ResumeLayout(false);
    }

    private EvlaNia.Controls.Organizer.OrganizeControl panelOrganize;
  }
}
