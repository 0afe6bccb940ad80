/*
 * Edits a split-booklet settings object through a dialog. The constructor fills the controls from
 * the caller's settings with Display. On OK, the controls are first saved into a scratch object
 * and checked, and only then written back into the caller's object. The settings drop-down copies
 * the current control values to the clipboard and pastes a settings object back into the controls.
 * Small handlers keep related controls in step: the page list and the page radio group, the size
 * and resolution checkboxes and their inputs, and each cover picture and its delete checkbox.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using RaltaVik.Extensions;
using MiroNor;

namespace EvlaNia.Actions.EditSplitBooklet
{
	public partial class EditSplitBookletSetupDialog : XtraForm
	{
		private readonly RaltaVik.AppSettings m_AppSettings;
		/// <summary>
		/// The caller's object. Only the OK handler saves into it, and only after CheckSettings
		/// passes, so Cancel, Copy and Paste leave it unchanged.
		/// </summary>
		private readonly EditSplitBookletSettings m_Settings;

		/// <summary>
		/// Changing a checkbox here fires its CheckedChanged handler, so enabled states and cover
		/// pictures follow the loaded values. Values that don't change keep the designer's initial
		/// state.
		/// </summary>
		private void Display( EditSplitBookletSettings settings )
		{
			txtDescription.Text = settings.Description;
			// The radio index is the SelectionType value cast to int, so the enum order must match
			// the items All, List and The first booklet.
			radPages.SelectedIndex = ( int )settings.PageSelection;
			// The page list is set after the radio group. Setting it first would let a non-List
			// index clear it. A non-empty list also forces the List option through
			// txtPages_EditValueChanged.
			txtPages.Text = settings.PageList;
			chkSize.Checked = settings.Size;
			txtWidthMin.Value = settings.MinimumCm.Width.ToLocal();
			txtHeightMin.Value = settings.MinimumCm.Height.ToLocal();
			txtWidthMax.Value = settings.MaximumCm.Width.ToLocal();
			txtHeightMax.Value = settings.MaximumCm.Height.ToLocal();
			chkResolution.Checked = settings.Resolution;
			lstResolution.Text = settings.Dpi.ToString();
			chkDelete1.Checked = settings.DeleteCover[ 0 ];
			chkDelete2.Checked = settings.DeleteCover[ 1 ];
			chkDelete3.Checked = settings.DeleteCover[ 2 ];
			chkDelete4.Checked = settings.DeleteCover[ 3 ];
			chkInsertNext.Checked = settings.InsertNext;
			chkInsertBeforeMiddle.Checked = settings.InsertBeforeMiddle;
		}

		/// <summary>
		/// Reverses Display and trims text fields. DeleteCover becomes a new four-element array in
		/// cover order 1 to 4.
		/// </summary>
		private void Save( EditSplitBookletSettings settings )
		{
			settings.Description = txtDescription.Text.Trim();
			settings.PageSelection = ( EditSplitBookletSettings.SelectionType )radPages.SelectedIndex;
			settings.PageList = txtPages.Text.Trim();
			settings.Size = chkSize.Checked;
			settings.MinimumCm = new System.Drawing.SizeF( txtWidthMin.Value.ToCm(), txtHeightMin.Value.ToCm() );
			settings.MaximumCm = new System.Drawing.SizeF( txtWidthMax.Value.ToCm(), txtHeightMax.Value.ToCm() );
			settings.Resolution = chkResolution.Checked;
			// Convert.ToInt32 throws on empty or non-numeric text. During OK, that exception
			// appears as a message box.
			settings.Dpi = Convert.ToInt32( lstResolution.Text );
			settings.DeleteCover = new bool[] { chkDelete1.Checked, chkDelete2.Checked, chkDelete3.Checked, chkDelete4.Checked };
			settings.InsertNext = chkInsertNext.Checked;
			settings.InsertBeforeMiddle = chkInsertBeforeMiddle.Checked;
		}

		public EditSplitBookletSetupDialog( RaltaVik.AppSettings appSettings, EditSplitBookletSettings settings, string actionNumber )
		{
			InitializeComponent();

			Opacity = 0;

			Text = actionNumber + " " + settings.Label + " - Setup";

			m_AppSettings = appSettings;
			m_Settings = settings;

			// Only the unit labels switch to inches. The stored values stay in centimetres through
			// ToLocal and ToCm.
			if( RegionInfo.CurrentRegion.IsMetric == false )
				foreach( var label in new LabelControl[] { lblWidthMinUnit, lblWidthMaxUnit, lblHeightMinUnit, lblHeightMaxUnit } )
					label.Text = "in";

			Display( m_Settings );
		}

		private void EditSplitBookletSetupDialog_Load( object sender, EventArgs e )
		{
			this.AllowResize( m_AppSettings.WindowSettings( Name ), XtraFormExtension.ResizeMode.WidthOnly );
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			// Clearing DialogResult first keeps the dialog open when the check or the save throws.
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save( m_Settings );
				DialogResult = DialogResult.OK;
			}
			catch( Exception ex )
			{
				XtraMessageBox.Show( this, ex.Message, Text );
			}
		}

		/// <summary>
		/// Parses the controls into a throwaway object so that errors surface before m_Settings is
		/// touched. Each failing check focuses its control before throwing. Example: with Size
		/// checked, a minimum width of 30 and a maximum of 21 passes the first test (21 &gt; 0),
		/// fails the second, and focuses txtWidthMin.
		/// </summary>
		private void CheckSettings()
		{
			DialogResult = DialogResult.None;
			var parsedSettings = new EditSplitBookletSettings();
			Save( parsedSettings );

			if( EditSplitBookletSettings.SelectionType.List == parsedSettings.PageSelection )
			{
				// Focus comes first so the page box is active if Validate throws.
				txtPages.Focus();
				RaltaVik.NumberList.Validate( parsedSettings.PageList );
			}

			if( parsedSettings.Size == true )
			{
				if( parsedSettings.MaximumCm.Width <= 0 )
				{
					txtWidthMax.Focus();
					throw new Exception( "Invalid maximum width." );
				}
				if( parsedSettings.MinimumCm.Width >= parsedSettings.MaximumCm.Width )
				{
					txtWidthMin.Focus();
					throw new Exception( "The minimum width must be smaller than the maximum width." );
				}
				if( parsedSettings.MaximumCm.Height <= 0 )
				{
					txtHeightMax.Focus();
					throw new Exception( "Invalid maximum height." );
				}
				if( parsedSettings.MinimumCm.Height >= parsedSettings.MaximumCm.Height )
				{
					txtHeightMin.Focus();
					throw new Exception( "The minimum height must be smaller than the maximum height." );
				}
			}

			DialogResult = DialogResult.OK;
		}

		private void popupMenuSettings_BeforePopup( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// Paste is offered only when the clipboard yields a settings object of this type.
			mnuPaste.Enabled = null != ClipBoard.FromClipboard<EditSplitBookletSettings>();
		}

		private void mnuCopy_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
		{
			// A deep copy lets the unconfirmed control values be copied without changing
			// m_Settings. Any failure, including a bad resolution, shows one generic message.
			var settings = m_Settings.DeepCopy();
			try
			{
				Save( settings );
				ClipBoard.ToClipboard( ( ISerializable )settings );
			}
			catch( Exception )
			{
				XtraMessageBox.Show( this, "Unable to copy to clipboard.", Text );
			}
		}

		private void mnuPaste_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
		{
			var settings = ClipBoard.FromClipboard<EditSplitBookletSettings>();
			if( null != settings )
			{
				// Pasted values only fill the controls. They reach m_Settings when OK is pressed.
				Display( settings as EditSplitBookletSettings );
			}
		}

		private void btnHelp_Click( object sender, EventArgs e )
		{
			System.Diagnostics.Process.Start( "https://www.vendor.example/metaserver/help/edit/140-020/" );
		}

		private void radPages_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Any option other than List (index 1) empties the page list.
			switch( radPages.SelectedIndex )
			{
				case 1:
					break;
				default:
					txtPages.Text = string.Empty;
					break;
			}
		}

		private void txtPages_EditValueChanged( object sender, EventArgs e )
		{
			// Typing a page list selects List automatically, so the text and the radio choice stay
			// consistent.
			if( false == string.IsNullOrWhiteSpace( txtPages.Text ) )
			{
				radPages.SelectedIndex = 1;
			}
		}

		private void chkSize_CheckedChanged( object sender, EventArgs e )
		{
			// The checkbox enables or disables all twelve size labels and inputs together.
			foreach( var c in new Control[] { lblWidthMin, txtWidthMin, lblWidthMinUnit, lblWidthMax, txtWidthMax, lblWidthMaxUnit, lblHeightMin, txtHeightMin, lblHeightMinUnit, lblHeightMax, txtHeightMax, lblHeightMaxUnit } )
				c.Enabled = chkSize.Checked;
		}

		private void chkResolution_CheckedChanged( object sender, EventArgs e )
		{
			lstResolution.Enabled = chkResolution.Checked;
		}

		private void chkDelete1_CheckedChanged( object sender, EventArgs e )
		{
			// Shows the delete or keep image for the first cover. The other three handlers do the
			// same for their covers.
			imgCover1.Image = ( ( sender as CheckEdit ).Checked ) ? EvlaNia.Properties.Resources.SplitCoverDelete : EvlaNia.Properties.Resources.SplitCoverKeep;
		}

		private void chkDelete2_CheckedChanged( object sender, EventArgs e )
		{
			imgCover2.Image = ( ( sender as CheckEdit ).Checked ) ? EvlaNia.Properties.Resources.SplitCoverDelete : EvlaNia.Properties.Resources.SplitCoverKeep;
		}

		private void chkDelete3_CheckedChanged( object sender, EventArgs e )
		{
			imgCover3.Image = ( ( sender as CheckEdit ).Checked ) ? EvlaNia.Properties.Resources.SplitCoverDelete : EvlaNia.Properties.Resources.SplitCoverKeep;
		}

		private void chkDelete4_CheckedChanged( object sender, EventArgs e )
		{
			imgCover4.Image = ( ( sender as CheckEdit ).Checked ) ? EvlaNia.Properties.Resources.SplitCoverDelete : EvlaNia.Properties.Resources.SplitCoverKeep;
		}

		private void imgCover1_Click( object sender, EventArgs e )
		{
			// Clicking the picture flips the checkbox, whose handler then swaps the picture.
			chkDelete1.Checked = !chkDelete1.Checked;
		}

		private void imgCover2_Click( object sender, EventArgs e )
		{
			chkDelete2.Checked = !chkDelete2.Checked;
		}

		private void imgCover3_Click( object sender, EventArgs e )
		{
			chkDelete3.Checked = !chkDelete3.Checked;
		}

		private void imgCover4_Click( object sender, EventArgs e )
		{
			chkDelete4.Checked = !chkDelete4.Checked;
		}

		private void chkInsertNext_CheckedChanged( object sender, EventArgs e )
		{
			// The second insert option is usable only when the first is checked. Its checked value
			// is still saved while it is disabled.
			chkInsertBeforeMiddle.Enabled = chkInsertNext.Checked;
		}
	}
}
