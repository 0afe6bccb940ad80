/*
 * Defines a serializable extraction rule that can be switched on and off. It describes its
 * settings against the workflow fields, and Setup configures it through a parent control using
 * workflow, password, page-size and JPEG-quality context plus the other rules, returning whether
 * setup went ahead. Apply later runs the rule on a WfDocument with logging, database, license and
 * page-separation context.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract;

public interface IExtractRule : ISerializable
{
	// Properties
	bool Enabled { get; set; }
	// Description
	string Description { get; }
	string Settings(Field[] fields);
	// ToString
	string ToString();
	// Get any data the extract rule needs when it is created
	bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo,
		string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex);
	// Activate
	void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo,
		bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document);
}
