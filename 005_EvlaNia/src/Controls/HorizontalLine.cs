using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using System.Drawing;

namespace EvlaNia.Controls
{
    /// <summary>
    /// The lying twin of VerticalLine: a panel edge drawn across the middle of the control.
    /// </summary>
    public class HorizontalLine : XtraUserControl
    {
        private PanelControl panelControl;
        private PictureEdit barBackground;

        public HorizontalLine()
        {
            InitializeComponent();
            lookAndFeel_StyleChanged(null, null);
            LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;
            CenterLine();
        }

        private void HorizontalLine_SizeChanged(object sender, EventArgs e)
        {
            CenterLine();
        }

        private void CenterLine()
        {
            panelControl.Location = new Point(-10, Height / 2);
            panelControl.Width = Width + 20;
        }

        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            barBackground.Properties.Appearance.BackColor = BackColor;
            barBackground.Properties.Appearance.Options.UseBackColor = true;
        }

        private void InitializeComponent()
        {
            panelControl = new PanelControl();
            barBackground = new PictureEdit();
            ((ISupportInitialize)panelControl).BeginInit();
            panelControl.SuspendLayout();
            ((ISupportInitialize)barBackground.Properties).BeginInit();
            SuspendLayout();
            panelControl.Controls.Add(barBackground);
            panelControl.Location = new Point(-10, 0);
            panelControl.Name = "panelControl";
            panelControl.Size = new Size(170, 115);
            panelControl.TabIndex = 0;
            barBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            barBackground.EditValue = Properties.Resources.Background;
            barBackground.Location = new Point(0, 1);
            barBackground.Name = "barBackground";
            barBackground.Properties.AllowFocused = false;
            barBackground.Properties.BorderStyle = BorderStyles.NoBorder;
            barBackground.Size = new Size(170, 115);
            barBackground.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelControl);
            Name = "HorizontalLine";
            Size = new Size(409, 10);
            SizeChanged += HorizontalLine_SizeChanged;
            ((ISupportInitialize)panelControl).EndInit();
            panelControl.ResumeLayout(false);
            ((ISupportInitialize)barBackground.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
