using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvlaNia.Evaluate;
using EvlaNia.Text;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace EvlaNia.Controls
{
    /// <summary>
    /// The one-line formula editor: FormulaMultiLine's text box and evaluate menu on a single line,
    /// with an optional setup button (HasSetup) that raises Button3_Click.
    /// </summary>
    public class Formula : FormulaControl
    {
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();
        private readonly Color m_ValidForeColor;
        private TextEdit txtValue;
        private ButtonEdit btnMenu;
        private PopupMenu m_PopupMenuButton;
        private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
        private EvaluateText.SyntaxType m_Syntax;
        private bool m_Preview = true;
        private string m_PreviewPrefix;

        public event EventHandler EditValueChanged;
        public event EventHandler Button3_Click;

        public Formula()
        {
            InitializeComponent();
            Syntax = EvaluateText.SyntaxType.Text;
            PreviewPrefix = ".../";
            m_ValidForeColor = txtValue.Properties.Appearance.ForeColor;
        }

        [Browsable(false)]
        public override string Text
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        [Browsable(false)]
        public string[] Value
        {
            get { return m_Menu.Normalize(txtValue.Text); }
            set { txtValue.Text = m_Menu.Localize(value, true); }
        }

        [Browsable(false)]
        public string PreviewValue { get; private set; }

        [Browsable(false)]
        public EvaluateText Evaluator
        {
            get { return m_Menu.Evaluator; }
            set
            {
                if (value != null)
                {
                    value.Syntax = Syntax;
                    m_Menu.Evaluator = value;
                }
            }
        }

        [Category("Usual")]
        public BarManager Manager { get; set; }

        [Category("Usual")]
        [DefaultValue(typeof(EvaluateText.SyntaxType), "Text")]
        public EvaluateText.SyntaxType Syntax
        {
            get { return m_Syntax; }
            set
            {
                m_Syntax = value;
                if (Evaluator != null)
                    Evaluator.Syntax = value;
                PreviewPrefix = PreviewPrefix;
                ShowPreview();
            }
        }

        [Category("Usual")]
        [DefaultValue(true)]
        public bool Preview
        {
            get { return m_Preview; }
            set { m_Preview = value; Invalidate(); }
        }

        [Category("Usual")]
        [DefaultValue(".../")]
        public string PreviewPrefix
        {
            get { return m_PreviewPrefix; }
            set { m_PreviewPrefix = new Block(value, null).Text(m_Syntax); }
        }

        /// <summary>
        /// Shows the setup button (the third button) beside the menu button.
        /// </summary>
        [Category("Usual")]
        [DefaultValue(false)]
        public bool HasSetup
        {
            get { return btnMenu.Properties.Buttons[1].Visible; }
            set { btnMenu.Properties.Buttons[1].Visible = value; FitButtons(); }
        }

        [Browsable(false)]
        public bool EnableSetup
        {
            get { return btnMenu.Properties.Buttons[1].Enabled; }
            set { btnMenu.Properties.Buttons[1].Enabled = value; }
        }

        public override bool IsValid => Color.Red != txtValue.Properties.Appearance.ForeColor;

        public void CursorAtEnd()
        {
            txtValue.Focus();
            txtValue.SelectionStart = txtValue.Text.Length;
            txtValue.SelectionLength = 0;
        }

        public override void ShowPreview()
        {
            try
            {
                var block = m_Menu.Evaluate(txtValue.Text);
                if (m_Preview)
                    PreviewValue = block.Text(Syntax, "\r\n", PreviewPrefix, " ") + PreviewSuffix;
                txtValue.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                if (m_Preview)
                    PreviewValue = string.Empty;
                txtValue.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        private void btnMenu_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                Button3_Click?.Invoke(this, EventArgs.Empty);
                return;
            }
            txtValue.Focus();
            m_PopupMenuButton = m_Menu.CreatePopupMenu(Manager, menu_Click, menu_RightClick, out m_PopupMenuRightClick, Syntax, new List<string[]>());
            m_PopupMenuButton?.ShowPopup(PointToScreen(new Point(btnMenu.Left, btnMenu.Bottom)));
        }

        private void menu_Click(object sender, ItemClickEventArgs e)
        {
            ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }

        private void menu_RightClick(object sender, EventArgs e)
        {
            ApplyMenuOption((EvaluateOption)(sender as DevExpress.Utils.Menu.DXMenuItem)?.Tag);
        }

        private void ApplyMenuOption(EvaluateOption option)
        {
            var value = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : m_Menu.Localize(new[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" });
            if (string.IsNullOrEmpty(value))
            {
                txtValue.Text = string.Empty;
                return;
            }
            txtValue.SelectedText = new Block(value, null).Text(Syntax);
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void FitButtons()
        {
            btnMenu.Width = HasSetup ? 42 : 21;
            btnMenu.Left = Width - btnMenu.Width;
            txtValue.Width = btnMenu.Left + 1;
        }

        private void InitializeComponent()
        {
            txtValue = new TextEdit();
            btnMenu = new ButtonEdit();
            ((ISupportInitialize)txtValue.Properties).BeginInit();
            ((ISupportInitialize)btnMenu.Properties).BeginInit();
            SuspendLayout();
            txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValue.Location = new Point(0, 0);
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(130, 20);
            txtValue.TabIndex = 0;
            txtValue.EditValueChanged += txtValue_EditValueChanged;
            btnMenu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMenu.Location = new Point(129, 0);
            btnMenu.Name = "btnMenu";
            btnMenu.Properties.Buttons.AddRange(new[] {
                new EditorButton(ButtonPredefines.Down),
                new EditorButton(ButtonPredefines.Ellipsis) { Visible = false } });
            btnMenu.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            btnMenu.Properties.ButtonClick += btnMenu_ButtonClick;
            btnMenu.Size = new Size(21, 20);
            btnMenu.TabIndex = 1;
            btnMenu.TabStop = false;
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnMenu);
            Controls.Add(txtValue);
            Name = "Formula";
            Size = new Size(150, 20);
            SizeChanged += (sender, e) => FitButtons();
            ((ISupportInitialize)txtValue.Properties).EndInit();
            ((ISupportInitialize)btnMenu.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
