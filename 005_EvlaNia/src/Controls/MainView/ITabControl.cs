/*
 * Defines the internal contract for a main-view tab. Initialize wires the tab to the main form,
 * program mode, settings, file browser and a shared dictionary. Write-only properties then push
 * the server, user and workflow context into the tab. Enable, Disable, Deactivate and Close manage
 * its lifecycle, and CanClose reports whether closing is allowed. CmdKey returns whether the tab
 * handled a key, and the Ctrl and Shift methods report modifier key presses and releases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.LicenseService;

namespace EvlaNia.Controls.MainView;

interface ITabControl
{
	void Initialize(MainForm mainForm, IProgramMode programMode,
		AppSettings appSettings, FileBrowser fileBrowser, IDictionary<Guid, object> share);
	void Close();
	string ServerUrl { set; }
	ServerInfo ServerInfo { set; }
	RemoteUserInfo ConnectedUserInfo { set; }
	SelectedWorkflows SelectedWorkflows { set; }
	bool CanClose { get; }
	void Deactivate();
	void Enable(bool init);
	void Disable();
	bool CmdKey(Keys keyData);
	void CtrlDown();
	void ShiftDown();
	void CtrlUp();
	void ShiftUp();
}
