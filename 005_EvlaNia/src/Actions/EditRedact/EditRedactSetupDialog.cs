/*
 * Lets the user edit an EditRedactSettings object in a modal form and writes the result back into
 * that same object. The constructor fills the field list, sets the margin unit labels and calls
 * Display to load the controls. OK validates the choice and then calls Save, so the caller's
 * object changes only when the dialog closes with DialogResult.OK. Display and Save are opposite
 * directions: margins are shown through ToLocal and stored back through ToCm. The Settings menu
 * moves whole settings objects through the clipboard without touching the caller's object.
 */
namespace EvlaNia.Actions.EditRedact;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik.Extensions;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

///-------------------------------------------------------------------------------------------------
/// <summary>   Setup dialog for the edit redact action. </summary>
///-------------------------------------------------------------------------------------------------
public partial class EditRedactSetupDialog : XtraForm
{
    ///<summary>Application settings.</summary>
    private readonly RaltaVik.AppSettings m_AppSettings;

    ///<summary>Action settings.</summary>
    private readonly EditRedactSettings m_Settings;

    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Display the Setup Dialog. </summary>
    /// <param name="settings">Settings to display.</param>
    ///-------------------------------------------------------------------------------------------------
    private void Display(EditRedactSettings settings)
    {
        txtDescription.Text = settings.Description;
        // SelectTypeId picks among the combo's items, so the fields must already be added, as the
        // constructor does before calling this.
        lstDocumentType.SelectTypeId(settings.FieldId);
        txtMarginTop.Value = settings.TopMarginCm.ToLocal();
        txtMarginLeft.Value = settings.LeftMarginCm.ToLocal();
        txtMarginRight.Value = settings.RightMarginCm.ToLocal();
        txtMarginBottom.Value = settings.BottomMarginCm.ToLocal();
    }

    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Save Settings. </summary>
    /// <param name="settings">   Object to receive the new settings. </param>
    ///-------------------------------------------------------------------------------------------------
    private void Save(EditRedactSettings settings)
    {
        settings.Description = txtDescription.Text.Trim();
        // The cast assumes an item is selected; OK checks that first through CheckSettings, but
        // Copy calls this directly and relies on its catch instead.
        settings.FieldId = ((Field)lstDocumentType.SelectedItem).Id;
        settings.TopMarginCm = txtMarginTop.Value.ToCm();
        settings.LeftMarginCm = txtMarginLeft.Value.ToCm();
        settings.RightMarginCm = txtMarginRight.Value.ToCm();
        settings.BottomMarginCm = txtMarginBottom.Value.ToCm();
    }

    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Initializes a new instance of the class. </summary>
    /// <param name="appSettings">Application settings.</param>
    /// <param name="settings">   Plug-in settings.</param>
    /// <param name="actionNumber">Id of the action.</param>
    /// <param name="fields">     Fields.</param>
    ///-------------------------------------------------------------------------------------------------
    public EditRedactSetupDialog(RaltaVik.AppSettings appSettings, EditRedactSettings settings, string actionNumber, Field[] fields)
    {
        InitializeComponent();
        // Keeps the form invisible while controls are filled; the designer also sets Opacity to 0.
        Opacity = 0;

        // Setup UI
        Text = $@"{actionNumber} {settings.Label} - Setup";

        m_AppSettings = appSettings;
        m_Settings = settings;

        // Items must be added before Display runs, or the stored FieldId has nothing to select.
        lstDocumentType.Properties.Items.AddRange(fields);

        // In a non-metric region only the unit captions change to "in"; the values still pass
        // through ToLocal and ToCm.
        if (!RegionInfo.CurrentRegion.IsMetric)
        {
            foreach (var label in new[] { lblMarginTopUnit, lblMarginLeftUnit, lblMarginBottomUnit, lblMarginRightUnit })
            {
                label.Text = "in";
            }
        }

        Display(m_Settings);
    }

    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Edit redact setup dialog load. </summary>
    /// <param name="sender">Source of the event.</param>
    /// <param name="e">     Event information.</param>
    ///-------------------------------------------------------------------------------------------------
    private void EditRedactSetupDialog_Load(object sender, EventArgs e)
    {
        // Saved window settings are looked up by the form's Name, and only the width can be
        // changed.
        this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
    }

    /// <summary>
    /// Closes the dialog only when validation and Save both succeed; any exception leaves it open
    /// and shows the message.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
        // In case of exceptions
        DialogResult = DialogResult.None;

        // DialogResult is reset to None before this block, so a failure in CheckSettings or Save
        // keeps the form open.
        try
        {
            CheckSettings();

            // Save Settings
            Save(m_Settings);

            // Close the Window
            DialogResult = DialogResult.OK;
        }
        catch (Exception exception)
        {
            XtraMessageBox.Show(this, exception.Message, this.Text);
        }
    }

    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Check the UI for valid data. </summary>
    ///-------------------------------------------------------------------------------------------------
    private void CheckSettings()
    {
        // Rejects both no selection (index -1) and a selected field whose Id is Guid.Empty, then
        // moves focus to the list so the user can correct it.
        if (lstDocumentType.SelectedIndex == -1 || Guid.Empty.Equals(((Field)lstDocumentType.SelectedItem).Id))
        {
            lstDocumentType.Focus();
            throw new Exception(@"Please select an index field.");
        }
    }

    private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
    {
        // Paste is enabled only when the clipboard currently yields an EditRedactSettings object.
        mnuPaste.Enabled = null != ClipBoard.FromClipboard<EditRedactSettings>();
    }

    private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Save writes into this deep copy, so copying never changes m_Settings, and properties
        // that Save does not set come from the current settings.
        var settings = m_Settings.DeepCopy();
        try
        {
            Save(settings);
            settings.ToClipboard();
        }
        catch
        {
            XtraMessageBox.Show(this, @"Unable to copy to clipboard.", Text);
        }
    }

    private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
        EditRedactSettings settings = ClipBoard.FromClipboard<EditRedactSettings>();
        // Pasted values only fill the controls; they reach m_Settings only if the user then
        // presses OK.
        if (settings != null) Display(settings);
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
        _ = Process.Start("https://www.dorrenia.com/metaserver/help/edit/140-050/");
    }
}
