/*
 * Provides a search-box look and match-highlight painting, and a popup that filters workflows by
 * name for picking one. SearchBox configures a ButtonEdit with a glyph, a clear button and a
 * prompt, reads its text as a pattern, and paints a translucent rectangle behind a matched
 * substring. WorkflowSearchPopup hosts such a box above a list inside a PopupControlContainer.
 * Show loads the workflows and opens the popup. Every text change re-runs
 * RaltaVik.FuzzySearch.Filter to rebuild the list, and keys or clicks move the selection. Choosing
 * an item hides the popup and hands the workflow to the caller's callback.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;

namespace EvlaNia.Controls
{
    public static class SearchBox
    {
        public const string Prompt = "Search workflows...";

        /// <summary>
        /// Loaded lazily by SearchGlyph on first use and then shared by every configured editor.
        /// </summary>
        private static SvgImage s_SearchGlyph;

        private static SvgImage SearchGlyph
        {
            get
            {
                if (null == s_SearchGlyph)
                {
                    s_SearchGlyph = SvgImage.FromResources("EvlaNia.Resources.Search.svg", typeof(SearchBox).Assembly);
                }
                return s_SearchGlyph;
            }
        }

        public static void Configure(ButtonEdit edit)
        {
            // Existing buttons are cleared so the Delete button added below is the only one.
            edit.Properties.Buttons.Clear();
            edit.Properties.ContextImageOptions.SvgImage = SearchGlyph;
            edit.Properties.ContextImageOptions.SvgImageSize = new Size(12, 12);
            edit.Properties.ContextImageOptions.Alignment = ContextImageAlignment.Near;
            edit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete) { ToolTip = "Clear" });
            edit.Properties.NullText = Prompt;
            // The prompt shows when the value is null or empty, including while the editor has
            // focus, so clearing to null brings it back.
            edit.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.NullValue | ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;

            edit.ButtonClick += Edit_ButtonClick;
        }

        /// <summary>
        /// Any non-string EditValue, including null, reads as an empty pattern.
        /// </summary>
        public static string Pattern(BaseEdit edit) => edit.EditValue as string ?? string.Empty;

        private static void Edit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (sender is BaseEdit edit)
            {
                if (ButtonPredefines.Delete == e.Button.Kind)
                {
                    // Setting null rather than an empty string lets the null-value prompt
                    // reappear. Focus returns to the editor for any button.
                    edit.EditValue = null;
                }
                edit.Focus();
            }
        }

        /// <summary>
        /// Alpha 110 of 255 keeps text drawn over or under the fill readable.
        /// </summary>
        public static Color HighlightColor = Color.FromArgb(110, 255, 190, 0);

        public static void DrawHighlight(GraphicsCache cache, AppearanceObject appearance, Rectangle textBounds, string text, int start, int length)
        {
            // Empty text, a non-positive length or a start outside the text draws nothing.
            if (string.IsNullOrEmpty(text) || 0 >= length || 0 > start || start >= text.Length)
            {
                return;
            }
            // The match is clipped to the text's end: text length 6, start 4, length 5 gives
            // length 2.
            length = Math.Min(length, text.Length - start);
            using (var format = (StringFormat)appearance.GetStringFormat().Clone())
            {
                // Trailing spaces must count in the prefix widths; otherwise a prefix such as "My
                // " would measure short and shift the highlight left.
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                format.Trimming = StringTrimming.None;
                // The highlight's left edge is the width of the text before the match. Its width
                // is the width through the match end minus that, so both come from whole-prefix
                // measurements of the same line.
                var startX = 0 < start ? (int)Math.Round(appearance.CalcTextSize(cache, format, text.Substring(0, start), 0).Width) : 0;
                var width = (int)Math.Round(appearance.CalcTextSize(cache, format, text.Substring(0, start + length), 0).Width) - startX;
                var rect = new Rectangle(textBounds.X + startX, textBounds.Y, width, textBounds.Height);
                // Clipping to the text bounds keeps the fill inside the cell; a match lying wholly
                // outside leaves an empty rectangle and nothing is drawn.
                rect.Intersect(textBounds);
                if (!rect.IsEmpty)
                {
                    cache.FillRectangle(cache.GetSolidBrush(HighlightColor), rect);
                }
            }
        }

        public static void DrawNodeCell(CustomDrawNodeCellEventArgs e, int start, int length)
        {
            // The cell is drawn normally first, then the translucent highlight is laid over its
            // text.
            e.DefaultDraw();
            Rectangle textBounds;
            if (e.EditViewInfo is TextEditViewInfo vi)
            {
                // For text editors the mask box rectangle is where the text sits; other cells use
                // the bounds narrowed by 2 pixels on each side.
                textBounds = vi.MaskBoxRect;
            }
            else
            {
                textBounds = Rectangle.Inflate(e.Bounds, -2, 0);
            }
            DrawHighlight(e.Cache, e.Appearance, textBounds, e.CellText, start, length);
            // Marking the event handled stops the tree list from painting the cell again over the
            // highlight.
            e.Handled = true;
        }
    }

    public class WorkflowSearchPopup : IDisposable
    {
        private readonly PopupControlContainer m_Container;
        private readonly ButtonEdit txtSearch;
        private readonly ListBoxControl lstResults;
        private Action<DisplayWorkflow> m_OnSelected;
        /// <summary>
        /// Starts empty so filtering before the first Show works on no items instead of null.
        /// </summary>
        private DisplayWorkflow[] m_Workflows = new DisplayWorkflow[0];
        /// <summary>
        /// True while the pattern has non-whitespace text. It switches between
        /// highlight-and-select-first and plain list with the current workflow selected.
        /// </summary>
        private bool m_Filtered;
        private Guid m_CurrentWorkflowId = Guid.Empty;

        public WorkflowSearchPopup(BarManager manager, Control parent)
        {
            this.txtSearch = new ButtonEdit { Dock = DockStyle.Top };
            SearchBox.Configure(this.txtSearch);
            this.txtSearch.Properties.AutoHeight = false;
            this.txtSearch.Height = 24;
            // Each edit re-runs the filter, so the list tracks the text as it is typed.
            this.txtSearch.EditValueChanged += txtSearch_EditValueChanged;
            this.txtSearch.KeyDown += txtSearch_KeyDown;
            this.lstResults = new ListBoxControl
            {
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyles.NoBorder,
                ItemHeight = 20
            };
            this.lstResults.DrawItem += lstResults_DrawItem;
            this.lstResults.MouseClick += lstResults_MouseClick;
            this.lstResults.KeyDown += lstResults_KeyDown;
            m_Container = new PopupControlContainer
            {
                Manager = manager,
                BorderStyle = BorderStyles.NoBorder,
                Visible = false,
                Size = new Size(c_MinimumWidth, c_Height)
            };
            m_Container.Controls.Add(this.lstResults);
            // The list is added before the text box because WinForms docks controls in reverse
            // z-order: the Top-docked box claims its strip first and the Fill list takes the rest.
            m_Container.Controls.Add(this.txtSearch);
            m_Container.Popup += m_Container_Popup;
            parent.Controls.Add(m_Container);
        }

        public void Dispose()
        {
            m_Container.Dispose();
        }

        public bool Visible => m_Container.Visible;

        public void Show(Control anchor, System.Collections.Generic.IEnumerable<object> workflows, string initialText, Guid currentWorkflowId, Action<DisplayWorkflow> onSelected)
        {
            // Separator entries and objects that are not DisplayWorkflow are dropped, so the list
            // holds only selectable workflows.
            m_Workflows = workflows.OfType<DisplayWorkflow>().Where(workflow => false == workflow.Separator).ToArray();
            m_CurrentWorkflowId = currentWorkflowId;
            m_OnSelected = onSelected;
            // Without an anchor the popup opens at the cursor; otherwise just below the anchor's
            // bottom-left corner. It is at least 350 pixels wide and otherwise matches the anchor.
            var location = anchor is null ? Cursor.Position : anchor.PointToScreen(new Point(0, anchor.Height));
            m_Container.Width = Math.Max(c_MinimumWidth, anchor is null ? 0 : anchor.Width);
            m_Container.Height = c_Height;
            // Null or empty initial text becomes null so the prompt shows. The workflows are
            // stored before this line, so a filter run by the change event already uses the new
            // list.
            this.txtSearch.EditValue = 0 >= (initialText?.Length ?? 0) ? null : initialText;
            // Filter is called explicitly because setting an unchanged value raises no
            // EditValueChanged, and the list must still reflect the new workflows.
            Filter();
            m_Container.ShowPopup(location);
        }

        public void Hide()
        {
            m_Container.HidePopup();
        }

        private void m_Container_Popup(object sender, EventArgs e)
        {
            this.txtSearch.Focus();
            // The caret goes to the end of any initial text so typing extends it rather than
            // replacing it.
            this.txtSearch.SelectionStart = SearchBox.Pattern(this.txtSearch).Length;
            this.txtSearch.SelectionLength = 0;
        }

        private void Filter()
        {
            string pattern = SearchBox.Pattern(this.txtSearch);
            m_Filtered = false == string.IsNullOrWhiteSpace(pattern);
            // Updates are batched and EndUpdate sits in finally so the list is not left frozen if
            // filtering throws.
            this.lstResults.BeginUpdate();
            try
            {
                this.lstResults.Items.Clear();
                foreach (var match in RaltaVik.FuzzySearch.Filter(m_Workflows, workflow => workflow.Name, pattern))
                {
                    this.lstResults.Items.Add(new ResultItem
                    {
                        Workflow = match.Item,
                        Start = match.Position,
                        Length = match.Length
                    });
                }
            }
            finally
            {
                this.lstResults.EndUpdate();
            }
            // An empty result leaves no selection.
            if (0 < this.lstResults.ItemCount)
            {
                // Filtered results select the top match. Unfiltered, the current workflow is
                // selected, and a -1 from FindIndex becomes 0, the first item.
                this.lstResults.SelectedIndex = m_Filtered ? 0 : Math.Max(0, this.lstResults.Items.Cast<ResultItem>().ToList()
                    .FindIndex(item => item.Workflow.WorkflowId == m_CurrentWorkflowId));
            }
        }

        private void Select()
        {
            if (this.lstResults.SelectedItem is ResultItem selected)
            {
                // The popup closes before the callback runs, so the callback sees it hidden.
                // Nothing happens when no item is selected.
                m_Container.HidePopup();
                m_OnSelected?.Invoke(selected.Workflow);
            }
        }

        private void MoveSelection(int delta)
        {
            if (0 < this.lstResults.ItemCount)
            {
                // The new index is clamped to the list: with 25 items at index 20, PageDown (+10)
                // lands on 24, and Up from 0 stays at 0.
                this.lstResults.SelectedIndex = Math.Max(0, Math.Min(this.lstResults.ItemCount - 1, this.lstResults.SelectedIndex + delta));
            }
        }

        private void lstResults_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (!(e.Item is ResultItem item))
            {
                return;
            }
            // Item drawing is done entirely here: background, optional highlight beneath the text,
            // then the text itself, trimmed with an ellipsis on one line.
            e.Appearance.FillRectangle(e.Cache, e.Bounds);
            var textBounds = Rectangle.Inflate(e.Bounds, -3, 0);
            var text = item.ToString();
            if (m_Filtered)
            {
                // Match offsets are only drawn for a filtered list; unfiltered items show plain
                // text.
                SearchBox.DrawHighlight(e.Cache, e.Appearance, textBounds, text, item.Start, item.Length);
            }
            using (var format = (StringFormat)e.Appearance.GetStringFormat().Clone())
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
                e.Appearance.DrawString(e.Cache, text, textBounds, format);
            }
            // Unfiltered, a line is drawn under the tenth item, only when more than ten items
            // exist.
            if (!m_Filtered && c_RecentCount < this.lstResults.ItemCount && c_RecentCount - 1 == e.Index)
            {
                e.Cache.DrawLine(e.Cache.GetPen(e.Appearance.GetForeColor()),
                    new Point(e.Bounds.Left + 2, e.Bounds.Bottom - 1),
                    new Point(e.Bounds.Right - 3, e.Bounds.Bottom - 1));
            }
            // Handled stops the list's default drawing from painting over this item.
            e.Handled = true;
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            Filter();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys in the text box drive the list, so the user can type and move
            // without leaving the box.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    MoveSelection(-1);
                    break;
                // PageUp and PageDown move by c_RecentCount, ten items.
                case Keys.PageUp:
                    MoveSelection(-c_RecentCount);
                    break;
                case Keys.Down:
                    MoveSelection(1);
                    break;
                case Keys.PageDown:
                    MoveSelection(c_RecentCount);
                    break;
                case Keys.Return:
                    Select();
                    break;
                case Keys.Escape:
                    m_Container.HidePopup();
                    break;
                default:
                    // Other keys return unhandled so they still reach the text box for typing.
                    return;
            }
            // Suppressing handled keys keeps Up/Down from moving the caret and Return/Escape from
            // reaching the editor.
            e.Handled = e.SuppressKeyPress = true;
        }

        private void lstResults_MouseClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint is negative for a click below the last item, which is ignored.
            if (MouseButtons.Left == e.Button && 0 <= this.lstResults.IndexFromPoint(e.Location))
            {
                this.lstResults.SelectedIndex = this.lstResults.IndexFromPoint(e.Location);
                Select();
            }
        }

        private void lstResults_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    Select();
                    break;
                case Keys.Escape:
                    m_Container.HidePopup();
                    break;
                default:
                    return;
            }
            e.Handled = e.SuppressKeyPress = true;
        }

        /// <summary>
        /// List entry pairing a workflow with the match start and length used for highlighting. Its
        /// text is the workflow's ToString.
        /// </summary>
        private class ResultItem
        {
            public DisplayWorkflow Workflow;
            public int Start;
            public int Length;

            public override string ToString() => this.Workflow.ToString();
        }

        private const int c_MinimumWidth = 350;
        private const int c_Height = 360;
        private const int c_RecentCount = 10;
    }
}
