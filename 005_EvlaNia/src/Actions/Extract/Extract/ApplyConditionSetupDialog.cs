/*
 * Lets the user pick a field and, unless the condition wording mentions "blank", enter the
 * condition values, then writes both back into the ApplyConditionSettings object passed in. The
 * constructor takes the condition text, chooses between the single-line and multi-line formula
 * editor, wires an evaluator over a preview document and fills the controls from the settings. The
 * Load handler then hides the unused editor and sizes the form. OK validates first and only then
 * saves into that same settings object and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Extract
{
	public partial class ApplyConditionSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;

	    private readonly ApplyConditionSettings m_Settings;

		private readonly DateTime m_SetupStart;

		/// <summary>
		/// True only for "is equal to" and "is not equal to", whose values are entered one per
		/// line; decides which editor Save reads and how Load lays out the form.
		/// </summary>
		private readonly bool m_MultiLine;

	    private void Display(ApplyConditionSettings settings)
		{
			// Both editors get the value so whichever one Load leaves visible shows it.
			lstField.SelectTypeId(settings.ConditionFieldId);
			txtCondition.Value = settings.ConditionValue;
            txtConditionMulti.Value = settings.ConditionValue;
		}

		private void Save(ApplyConditionSettings settings)
		{
			// A missing selection would store Guid.Empty, but CheckSettings stops that case before
			// Save runs.
			settings.ConditionFieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.ConditionValue = m_MultiLine ? txtConditionMulti.Value : txtCondition.Value;
        }

        public ApplyConditionSetupDialog(AppSettings appSettings, ApplyConditionSettings settings, string condition, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
		{
			InitializeComponent();
			Opacity = 0.0;
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_SetupStart = setupStart;
			m_MultiLine = condition == "is equal to" || condition == "is not equal to";
			tipConditionEqual.Visible = condition == "is equal to";
			tipConditionNotEqual.Visible = condition == "is not equal to";
            lstField.Properties.Items.AddRange(fields);
            lblCondition.Text = condition;

			// Blank-type conditions need no value, so both editors stay hidden and disabled as the
			// designer left them, and no evaluator is created.
			if (!condition.Contains("blank"))
			{
				lblCondition.Text += ":";
				txtCondition.Enabled = txtCondition.Visible = txtConditionMulti.Enabled = txtConditionMulti.Visible = true;
				txtConditionMulti.Evaluator = txtCondition.Evaluator =
				    new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
				((EvaluateDocument)txtCondition.Evaluator).Evaluate(serverInfo,
				    WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null,
					new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21f, 29.7f) });
			}

			Display(m_Settings);
		}

		private void ApplyConditionSetupDialog_Load(object sender, EventArgs e)
		{
			if (m_MultiLine)
			{
				txtCondition.Enabled = txtCondition.Visible = false;
				this.AllowResize(m_AppSettings.WindowSettings(Name + "Multi"), XtraFormExtension.ResizeMode.WidthAndHeight, -1, -1, true);
			}
			else
			{
				txtConditionMulti.Enabled = txtConditionMulti.Visible = false;
				// With designer heights of 143 and 41 the delta is 102, so the form shrinks by 102
				// pixels to fit the single-line editor.
				var delta = txtConditionMulti.Height - txtCondition.Height;
				Height -= delta;
                this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None, -1, -1, true);
				FormBorderStyle = FormBorderStyle.FixedDialog;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open if CheckSettings throws; the message is shown and the user can
            // correct the input.
            DialogResult = DialogResult.None;
            
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

		private void CheckSettings()
		{
			if (-1 == lstField.SelectedIndex)
			{
				lstField.Focus();
				throw new Exception("Please select a field.");
			}
		}
    }
}
