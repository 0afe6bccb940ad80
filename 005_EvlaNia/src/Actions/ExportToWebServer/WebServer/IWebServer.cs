/*
 * Defines a serializable web-server target with a type id. Setup gathers its settings through a
 * parent control and the workflow fields, and returns whether setup went ahead. Export then sends
 * a document and its selected files, using the temporary and sets directories it is given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWebServer.WebServer;

public interface IWebServer : ISerializable, IObjectTypeId
{
	bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, DateTime setupStart, Field[] fields);
	void Export(ServerInfo serverInfo, string tempDirectory, string setsDirectory, WfDocument document, List<SelectedFile> selectedFiles);
}
