/*
 * A DevExpress drop-down button that keeps its own checked flag and flips it on each click. Its
 * view info shows both the main part and the arrow as pressed while the flag is set.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace EvlaNia.Controls {
    public class CheckAndDropDownButton : DropDownButton {
        private bool m_Checked = false;

        [Browsable(true)]
        [DefaultValue(false)]
        public bool Checked {
            get { return m_Checked; }
            set {
                m_Checked = value;
                Refresh();
            }
        }
		protected override void OnClick(EventArgs e) {
			// Flips the field without calling Refresh, before base click handling runs, so click
			// handlers already see the new value.
			m_Checked = !m_Checked;
			base.OnClick(e);
		}

        protected override BaseStyleControlViewInfo CreateViewInfo() {
            return new CheckAndDropDownButtonViewInfo(this);
        }
    }

    public class CheckAndDropDownButtonViewInfo : DropDownButtonViewInfo {
        public CheckAndDropDownButtonViewInfo(DropDownButton owner) : base(owner) {
        }

        protected override bool UpdateObjectState() {
            bool result = base.UpdateObjectState();
            // The cast holds because CreateViewInfo builds this view info only for this button
            // type.
            if (((CheckAndDropDownButton)OwnerControl).Checked)
                ButtonInfo.BaseButtonInfo.State = ButtonInfo.ArrowButtonInfo.State = ObjectState.Pressed;
            return result;
        }
    }
}
