/*
 * A multi-line formula editor that evaluates its memo text on every edit. It stores the rendered
 * result in PreviewValue and colours the text red when evaluation throws. The embedded
 * EvaluateMenu holds the evaluator and builds the option menus. The drop-down button rebuilds the
 * popup each time it is pressed, while the memo's context menu gets the "Modify" submenu only on
 * its first showing. Picking an option from either menu goes through ApplyMenuOption, which
 * inserts text at the caret. Changing Syntax pushes it into the evaluator, reconverts the preview
 * prefix and menu captions, and refreshes the preview.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using EvlaNia.Evaluate;
using EvlaNia.Text;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Menu;

namespace EvlaNia.Controls
{
    public partial class FormulaMultiLine : FormulaControl
    {
        /// <summary>
        /// Starts without an evaluator, so until Evaluator is set, Value reads as an empty array
        /// and setting it clears the text.
        /// </summary>
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();

        /// <summary>
        /// Captured once in the constructor so ShowPreview can restore the normal colour after an
        /// evaluation error.
        /// </summary>
        private readonly Color m_ValidForeColor;
        private PopupMenu m_PopupMenuButton;
        private DXSubMenuItem m_PopupMenuRightClick;
        private EvlaNia.Evaluate.EvaluateText.SyntaxType m_Syntax;
        private bool m_Preview;
        private string m_PreviewPrefix;

        /// <summary>
        /// Guards the context menu so the option submenu is added to it only once.
        /// </summary>
        private bool m_MenuUpdated;

        [Browsable(false)]
        public override string Text { get; set; } = "";
        [Browsable(false)]
        public override bool AutoSize { get; set; }
        [Browsable(false)]
        public string[] Value
        {
            get
            {
                return m_Menu.Normalize(txtValue.Text);
            }
            set
            {
                // noError is passed as true when localizing values assigned from code.
                txtValue.Text = m_Menu.Localize(value, true);
            }
        }
        [Browsable(false)]
        public string PreviewValue { get; private set; }
        [Browsable(false)]
        public EvlaNia.Evaluate.EvaluateText Evaluator
        {
            get
            {
                return m_Menu.Evaluator;
            }
            set
            {
                // A null assignment is ignored and keeps the current evaluator; a new evaluator
                // gets the current syntax before it is installed.
                if (value != null)
                {
                    value.Syntax = Syntax;
                    m_Menu.Evaluator = value;
                }
            }
        }

        [Category("Usual")]
        public DevExpress.XtraBars.BarManager Manager { get; set; }
        [Category("Usual")]
        [DefaultValue(typeof(EvaluateText.SyntaxType), "Text")]
        public EvlaNia.Evaluate.EvaluateText.SyntaxType Syntax
        {
            get
            {
                return m_Syntax;
            }
            set
            {
                m_Syntax = value;
                if (Evaluator != null)
                {
                    Evaluator.Syntax = value;
                }
                // Assigning the prefix to itself reruns its setter, so the stored prefix is
                // converted to the new syntax.
                PreviewPrefix = PreviewPrefix;
                FilterSyntaxMenu();
                ShowPreview();
            }
        }
        [Category("Usual")]
        [DefaultValue(typeof(bool), "true")]
        public bool Preview
        {
            get
            {
                return m_Preview;
            }
            set
            {
                m_Preview = value;
                // Only repaints; PreviewValue is not recomputed until the next ShowPreview.
                Invalidate();
            }
        }
        [Category("Usual")]
        [DefaultValue(typeof(string), ".../")]
        public string PreviewPrefix
        {
            get
            {
                return m_PreviewPrefix;
            }
            set
            {
                // The prefix is stored already converted to the current syntax's text form.
                m_PreviewPrefix = new Block(value, null).Text(m_Syntax);
            }
        }

        public override bool IsValid
        {
            get
            {
                // Validity is read from the text colour that ShowPreview sets, so red means the
                // last evaluation threw.
                return (Color.Red != txtValue.Properties.Appearance.ForeColor);
            }
        }

        public event EventHandler EditValueChanged;

        public FormulaMultiLine()
        {
            InitializeComponent();
            // Set through the property so its setter pushes the syntax and refreshes the preview.
            Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            PreviewPrefix = ".../";
            m_ValidForeColor = txtValue.Properties.Appearance.ForeColor;
            m_Preview = true;
        }

        private void btnMenu_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the Down button, the second in the designer's button list. The memo is
            // focused first so the inserted text lands at its caret.
            if (e.Button.Index == 1)
            {
                txtValue.Focus();
                CreatePopupMenu();
                // The popup opens under the button in screen coordinates. It is null when no
                // Manager or evaluator is set.
                m_PopupMenuButton?.ShowPopup(PointToScreen(new Point(btnMenu.Left, btnMenu.Bottom)));
            }
        }

        private void CreatePopupMenu()
        {
            m_PopupMenuButton = m_Menu.CreatePopupMenu(
                Manager,
                new DevExpress.XtraBars.ItemClickEventHandler(menu_Click),
                new EventHandler(menu_RightClick),
                out m_PopupMenuRightClick,
                Syntax,
                new List<string[]>());
            // Only links directly on the popup are recaptioned; buttons inside submenus keep their
            // option text.
            FilterSyntaxMenu();
        }

        private void FilterSyntaxMenu()
        {
            if (m_PopupMenuButton != null)
            {
                foreach (object o in m_PopupMenuButton.ItemLinks)
                {
                    if (o is BarButtonItemLink link)
                    {
                        link.Caption = new Block(link.Caption, null).Text(Syntax);
                    }
                }
            }
        }

        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }

        public void menu_RightClick(object sender, EventArgs e)
        {
            var tag = (sender as DXMenuItem)?.Tag;
            ApplyMenuOption((EvaluateOption)tag);
        }

        private void ApplyMenuOption(EvaluateOption option)
        {
            // The "json" option, matched case-insensitively, opens a setup dialog and inserts its
            // JSON at the caret only when the dialog returns OK.
            if ("json" == option.Text.ToLower())
            {
                using (var dialog = new Dialogs.JsonSetupDialog(Evaluator.AppSettings, Evaluator.Fields))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        txtValue.SelectedText = dialog.JsonText();
                    }
                }
            }
            else
            {
                // Without a ValueName, Parameters is used as is. Otherwise the normalized tokens
                // "", the option Tag joined with any Parameters, and "" are localized. For
                // example, Tag X with Parameters p gives "X,p", and with empty Parameters gives
                // "X".
                var value = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : m_Menu.Localize(new[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" });
                // An option that produces no value clears the whole text instead of inserting
                // anything.
                if (string.IsNullOrEmpty(value))
                {
                    txtValue.Text = string.Empty;
                    return;
                }
                txtValue.SelectedText = new Block(value, null).Text(Syntax);
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview();
            // Raised after the preview is updated, so subscribers see the fresh PreviewValue and
            // IsValid.
            EditValueChanged?.Invoke(this, null);
        }

        public override void ShowPreview()
        {
            try
            {
                // Any exception from evaluation falls into the catch and marks the text invalid.
                var block = m_Menu.Evaluate(txtValue.Text);
                if (m_Preview)
                {
                    // The block is rendered with line breaks between parts, the syntax-converted
                    // prefix and a space, followed by PreviewSuffix.
                    PreviewValue = block.Text(Syntax, "\r\n", PreviewPrefix, " ") + PreviewSuffix;
                }
                txtValue.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                if (m_Preview)
                {
                    PreviewValue = string.Empty;
                }
                txtValue.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        private void txtValue_Properties_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
        {
            if (!m_MenuUpdated)
            {
                m_MenuUpdated = true;
                // Builds the menus so that m_PopupMenuRightClick exists before it is appended to
                // the memo's context menu.
                CreatePopupMenu();
                ((DXSubMenuItem)e.Menu).Items.Add(m_PopupMenuRightClick);
            }
        }

        private void FormulaMultiLine_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the button at the right edge, lets the memo overlap it by one pixel, and gives
            // the memo the full height.
            btnMenu.Left = Width - (btnMenu.Width);
            txtValue.Width = btnMenu.Left + 1;
            txtValue.Height = Height;
        }
    }
}
