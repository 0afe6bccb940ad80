/*
 * Gives import actions their options. These cover the passwords to try, whether to force
 * processing or accept invalid or password-protected files, PDF repair, and conversion to image
 * PDF with its settings. They also cover page-setup settings and ReloadWorkflow, which refreshes
 * workflow data on a given document.
 */
using System.Windows.Forms;
using MiroNor;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions;

public interface IImportActionSettings : IDescActionSettings, IActionSettings, ISerializable
{
	// Properties
	bool Enabled { get; }
	string[] Passwords { get; }
	bool ForceProcessFiles { get; }
	bool ProcessInvalidFiles { get; }
	bool ProcessPasswordProtectedFiles { get; }
	bool ConvertToImagePdf { get; }
	ConvertToImagePdfSettings ConvertToImagePdfSettings { get; }
	ImportPageSetupSettings ImportPageSetupSettings { get; }
	bool RepairPdf { get; }
	void ReloadWorkflow(WfDocument document);
}
