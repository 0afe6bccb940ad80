/*
 * Modal dialog that lets the user pick the index field supplying the cabinet or tray at export
 * time; after OK, the caller reads the choice from CabinetFieldId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ExportToDocuWare
{
    public class CabinetDialog : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private LabelControl lblCabinetField;
        private ComboBoxEdit lstCabinetField;

        /// <summary>
        /// Gives Guid.Empty when nothing is selected, otherwise the selected Field's Id.
        /// </summary>
        public Guid CabinetFieldId => ((Field)lstCabinetField.SelectedItem)?.Id ?? Guid.Empty;

        public CabinetDialog(Field[] indexFields, Guid cabinetFieldId)
        {
            InitializeComponent();

            // A default-constructed Field is added alongside the index fields, so the list holds
            // one more entry than indexFields.
            lstCabinetField.Properties.Items.Add(new Field());
            lstCabinetField.Properties.Items.AddRange(indexFields);
            lstCabinetField.SelectTypeId(cabinetFieldId);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblCabinetField = new DevExpress.XtraEditors.LabelControl();
            this.lstCabinetField = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCabinetField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(328, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(417, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // lblCabinetField
            // 
            this.lblCabinetField.Location = new System.Drawing.Point(12, 15);
            this.lblCabinetField.Name = "lblCabinetField";
            this.lblCabinetField.Size = new System.Drawing.Size(121, 13);
            this.lblCabinetField.TabIndex = 0;
            this.lblCabinetField.Text = "Cabinet / Tray from field:";
            // 
            // lstCabinetField
            // 
            this.lstCabinetField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCabinetField.Location = new System.Drawing.Point(150, 12);
            this.lstCabinetField.Name = "lstCabinetField";
            this.lstCabinetField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstCabinetField.Properties.DropDownRows = 15;
            this.lstCabinetField.Properties.Sorted = true;
            this.lstCabinetField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCabinetField.Size = new System.Drawing.Size(342, 20);
            this.lstCabinetField.TabIndex = 1;
            // 
            // CabinetDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 79);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblCabinetField);
            this.Controls.Add(this.lstCabinetField);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CabinetDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dynamic Cabinet / Tray";
            ((System.ComponentModel.ISupportInitialize)(this.lstCabinetField.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
