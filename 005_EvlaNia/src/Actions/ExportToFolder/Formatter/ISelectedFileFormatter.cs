/*
 * Defines a serializable formatter for exported files. Setup configures it through a parent
 * control and previews up to maxPreviewLineCount lines, returning whether setup went ahead. Export
 * then writes a document's data to indexFileName, opened with the given FileMode, and records
 * results in exportedFiles.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToFolder.Formatter;

public interface ISelectedFileFormatter : ISerializable
{
	string DefaultExtension { get; }
	bool IsCustomizable { get; }
	bool Setup(AppSettings appSettings, Control parent, bool allowUpdate, ServerInfo serverInfo, DateTime setupStart, Field[] fields, int maxPreviewLineCount);
	bool HasFooter { get; }
	void Export(ServerInfo serverInfo, WfDocument document, string indexFileName, FileMode fileMode, ExportedFiles exportedFiles);
}
