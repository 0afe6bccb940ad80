using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Text;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Edits a field's processed value, one line of the block a line; OK makes Value the edited
  /// block.
  /// </summary>
  public class EditValueDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly MemoEdit txtValue;

    public Block Value { get; private set; }

    public EditValueDialog(AppSettings appSettings, string fieldName, Block value)
    {
      m_AppSettings = appSettings;
      Value = value;
      txtValue = new MemoEdit { Location = new Point(12, 12), Size = new Size(400, 150), Name = "txtValue", Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
      txtValue.Text = null == value ? string.Empty : value.Text("\r\n", string.Empty, " ", false);
      var btnOK = new SimpleButton { DialogResult = DialogResult.OK, Location = new Point(256, 174), Size = new Size(75, 23), Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
      btnOK.Click += (sender, e) => Value = new Block(txtValue.Lines);
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(337, 174), Size = new Size(75, 23), Text = "Cancel", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
      CancelButton = btnCancel;
      ClientSize = new Size(424, 209);
      Controls.AddRange(new Control[] { txtValue, btnOK, btnCancel });
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "EditValueDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = fieldName;
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight);
    }
  }
}
