using EvlaNia.Actions.Validate.Fields.Text;
using EvlaNia.MetaServer;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// WARNING: This class must remain backward compatible.

namespace EvlaNia.Actions.Validate.Fields
{
    public partial class FieldsPanel : XtraUserControl
    {
        #region Properties

        private const int LeftMargin = 10;
        private const int RightMargin = 10;
        /// <summary>
        /// The value is -1 when no field has focus. It is reset by InitializeFields and set by
        /// focus-enter events.
        /// </summary>
        public int CurrentFieldIndex;

        /// <summary>
        /// This is the control that gets focus back after Tab lands on a document-switch stop.
        /// </summary>
        private Control m_LastControl;
        /// <summary>
        /// Fonts are indexed by the FontSize level 0 to 2. Any other level makes SizeFields throw.
        /// </summary>
        private Font[] m_Font;

        private bool m_CompactView;
        private int m_FontSize;

        #endregion // Properties

        #region Events

        public event EventHandler FocusChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler ValueChanged;
        public event EventHandler HighlightChanged;
        public event EventHandler DocPrevious;
        public event EventHandler DocNext;

        #endregion // Events

        /// <summary>
        /// Provides access to the fields.
        /// </summary>
        public Control.ControlCollection Fields { get { return fields.Controls; } }

        #region Constructors

        public FieldsPanel()
        {
            InitializeComponent();

            // Sizes are 1, 1.25 and 1.5 times the control font. For example, 8pt gives 8, 10 and
            // 12.
            m_Font = new Font[]
            {
                new Font(Font.FontFamily, Font.Size),
                new Font(Font.FontFamily, Font.Size * 1.25f),
                new Font(Font.FontFamily, Font.Size * 1.5f)
            };

            LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;
        }

        #endregion

        #region Layout

        /// <summary>
        /// Gets/sets background colors.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // The style handler is reused so the scroll area takes the new color and the
                // fields are laid out again.
                lookAndFeel_StyleChanged(null, null);
            }
        }

        /// <summary>
        /// Changes background colors when the look and feel style changes.
        /// </summary>
        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            fields.BackColor = BackColor;

            ReloadFields();
        }

        #endregion // Layout

        #region Field Management

        /// <summary>
        /// Clears the validate fields.
        /// </summary>
        public void ClearFields(System.Collections.Generic.IDictionary<Guid, object> share)
        {
            // Close runs only when shared resources exist. share must not be null here, since
            // Count is read.
            if (0 < share.Count)
            {
                Close(share);
            }

            fields.Controls.Clear();
        }

        /// <summary>
        /// Initializes the validate fields with the given controls.
        /// </summary>
        /// <param name="controls">Controls to be placed on the validate fields.</param>
        /// <param name="validateFields">Field data.</param>
        /// <param name="validity">Validity of each image.</param>
        /// <param name="data">Data for each image.</param>
        public void InitializeFields(
            IDictionary<Guid, object> share,
            AppSettings appSettings,
            ServerInfo serverInfo,
            Guid workflowId,
            IDictionary<Guid, Document.FieldValue> fieldValues,
            IValidateField[] validateFields,
            Validity[] validity,
            IFieldData[] data)
        {
            // This is reset before new controls are created, so no old index points into the new
            // list.
            CurrentFieldIndex = -1;

            // Cleanup old fields.
            ClearFields(share);

            // Prevent layout messages while suspended.
            fields.Dock = DockStyle.None;

            // So constraints can be placed between controls.
            fields.Size = new Size(Width, int.MaxValue);

            if (validateFields != null)
            {
                // The fonts are rebuilt from the current Font, which may have changed since
                // construction.
                m_Font = new Font[]
                {
                        new Font(Font.FontFamily, Font.Size),
                        new Font(Font.FontFamily, Font.Size * 1.25f),
                        new Font(Font.FontFamily, Font.Size * 1.5f)
                };

                // Get a list of fields that are hidden.
                var hidden = new List<Guid>();
                // Hidden ids are collected from all fields first, because any field may hide
                // another.
                foreach (var field in validateFields)
                {
                    hidden.AddRange(field.HiddenFieldIds);
                }

                // Initialize fields.
                for (int i = 0; i < validateFields.Length; i++)
                {
                    // validity and data are read with the same index, so both must be at least as
                    // long as validateFields. Only a field's first id is tested against the hidden
                    // list.
                    Control field = validateFields[i].CreateField(
                        share,
                        appSettings,
                        serverInfo,
                        workflowId,
                        hidden.Contains(validateFields[i].FieldIds[0]),
                        fieldValues,
                        validity[i],
                        data[i],
                        i);

                    // Controls are added in validateFields order. The focus handler relies on this
                    // to map FieldIndex back to its control.
                    field.Name = validateFields[i].FieldLabel;
                    fields.Controls.Add(field);

                    validateFields[i].FocusChanged += field_FocusChanged;
                    validateFields[i].ColumnChanged += field_ColumnChanged;
                    validateFields[i].ValueChanged += field_ValueChanged;
                    validateFields[i].HighlightChanged += field_HighlightChanged;
                }
            }

            // Sizing runs while the panel is undocked and unbounded in height, before Fill is
            // restored.
            ResizeFields();

            // Prevent layout messages while suspended.
            fields.Dock = DockStyle.Fill;

            // Until a field gains focus, a Tab-driven document switch returns focus to the exit
            // stop.
            m_LastControl = tabExitFocus;
        }

        #endregion // Field Management

        #region Appearance

        /// <summary>
        /// Gets/sets whether to compact field view.
        /// </summary>
        public bool CompactView
        {
            set
            {
                m_CompactView = value;
                ReloadFields();
            }
        }

        /// <summary>
        /// Sets the font size level.
        /// </summary>
        /// <remarks>0-Normal, 1-Large, 2-Extra Large</remarks>
        public int FontSize
        {
            set
            {
                m_FontSize = value;
                ReloadFields();
            }
        }

        /// <summary>
        /// Refreshes the fields.
        /// </summary>
        private void ReloadFields()
        {
            // Handle this by resizing all validate fields.
            // Needs to resize the labels.
            List<Control> us = new List<Control>();
            // The controls are copied first, because the collection cannot change while it is
            // being enumerated.
            foreach (Control us2 in fields.Controls)
            {
                us.Add(us2);
            }
            // Removing and re-adding keeps the order but re-parents each field before it is
            // resized with the new settings.
            fields.Controls.Clear();
            foreach (var field in us)
            {
                fields.Controls.Add(field);
            }

            ResizeFields();
        }

        /// <summary>
        /// Resizes the fields.
        /// </summary>
        internal void ResizeFields()
        {
            // Prevent layout messages while suspended.
            fields.Dock = DockStyle.None;

            // So constraints can be placed between controls.
            fields.Size = new Size(Width, int.MaxValue);

            // A second pass runs only when notes exist, because a note's size depends on the
            // parent sized in the first pass.
            SizeFields();
            if (fields.Controls.OfType<Note.FieldNote>().Any())
            {
                // Notes take their size from their parent.
                SizeFields();
            }

            // Prevent layout messages while suspended.
            fields.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sizes the fields.
        /// </summary>
        private void SizeFields()
        {
            Control temp;
            // A temporary label measures one line of text in the chosen font. Its height is the
            // unit passed to GetHeight.
            temp = new LabelControl();
            temp.Parent = this;
            temp.Font = m_Font[m_FontSize];
            int lineSize = temp.Height;
            temp.Dispose();
            int top = 0;

            foreach (Control field in fields.Controls)
            {
                // Every child must implement IValidateControlBase, or this cast throws.
                var control = (IValidateControlBase)field;

                control.CompactView = m_CompactView;
                control.FontSize = m_FontSize;

                field.Location = new Point(LeftMargin, top);
                // Width stays 0 while fields are stacked. The real width is applied after every
                // height is known.
                field.Width = 0;
                field.Height = control.GetHeight(lineSize);

                top += field.Height;
            }

            // For example, a panel width of 300 gives fields a width of 280.
            int width = Width - LeftMargin - RightMargin;
            foreach (var field in fields.Controls)
            {
                ((Control)field).Width = width;
            }

            SetScrollPageHeight();
        }

        /// <summary>
        /// Update scroll page size when the form changes.
        /// </summary>
        private void FieldsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetScrollPageHeight();
        }

        /// <summary>
        /// One page of scrolling is the visible height of the field area.
        /// </summary>
        private void SetScrollPageHeight()
        {
            fields.VerticalScroll.LargeChange = Math.Max(1, fields.ClientSize.Height);
        }

        #endregion // Appearance

        /// <summary>
        /// Closes all the validate field types' resources.
        /// </summary>
        public void Close(IDictionary<Guid, object> share)
        {
            if (share != null)
            {
                foreach (var field in Field.FieldTypes())
                {
                    field.CloseFieldType(share);
                }
            }
        }

        /// <summary>
        /// A validate field got focus or lost focus.
        /// </summary>
        private void field_FocusChanged(object sender, EventArgs e)
        {
            var focusChanged = e as FocusChangedEventArgs;
            if (focusChanged != null)
            {
                if (focusChanged.Enter)
                {
                    // The event args are changed before forwarding, so listeners see which field
                    // had focus before.
                    focusChanged.FromFieldIndex = CurrentFieldIndex;
                    CurrentFieldIndex = focusChanged.FieldIndex;
                    // This relies on FieldIndex matching the control's position in fields.
                    m_LastControl = fields.Controls[focusChanged.FieldIndex];
                }
            }

            FocusChanged?.Invoke(this, e);
        }

        /// <summary>
        /// A validate field got column focus or lost column focus.
        /// </summary>
        private void field_ColumnChanged(object sender, EventArgs e)
        {
            ColumnChanged?.Invoke(this, e);
        }

        /// <summary>
        /// A validate field's value changed.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>
        /// A validate field's highlight changed.
        /// </summary>
        private void field_HighlightChanged(object sender, EventArgs e)
        {
            HighlightChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The hidden stop catches Tab leaving the fields. Restarting the timer delays the document
        /// switch until the focus change has finished.
        /// </summary>
        private void tabPrevDoc_Enter(object sender, EventArgs e)
        {
            timerPrevious.Stop();
            timerPrevious.Start();
        }

        private void tabNextDoc_Enter(object sender, EventArgs e)
        {
            timerNext.Stop();
            timerNext.Start();
        }

        /// <summary>
        /// Focuses the given field, stopping TAB presses from continuing.
        /// </summary>
        /// <param name="fieldIndex">Field index to focus.</param>
        public void Focus(int fieldIndex)
        {
            // Indexes out of range are ignored.
            if (fieldIndex.IsWithin(0, fields.Controls.Count - 1))
            {
                m_LastControl = fields.Controls[fieldIndex];

                // Focus is first parked on the exit stop, then the field is asked to focus itself.
                tabExitFocus.Focus();

                // Need to ask control to focus since controls may focus a child control.
                ((IValidateControlBase)m_LastControl).FocusForceTabStop();
            }
        }

        /// <summary>
        /// This timer is used to detect TAB keypress event to navigate to previous document.
        /// </summary>
        private void timerPrevious_Tick(object sender, EventArgs e)
        {
            // Stopping makes the timer fire once. Focus returns to the last field before listeners
            // switch the document.
            timerPrevious.Stop();
            m_LastControl?.Focus();
            DocPrevious?.Invoke(this, e);
        }

        /// <summary>
        /// This timer is used to detect TAB keypress event to navigate to next document.
        /// </summary>
        private void timerNext_Tick(object sender, EventArgs e)
        {
            timerNext.Stop();
            m_LastControl?.Focus();
            DocNext?.Invoke(this, e);
        }

        private void tabExitFocus_Leave(object sender, EventArgs e)
        {
        }

        private void tabExitFocus_Enter(object sender, EventArgs e)
        {
        }
    }
}
