/*
 * Runs a single import action that receives documents through SOAP calls instead of polling a
 * source. The constructor registers the object as the static Instance and fails if one is already
 * registered; Dispose clears it again. Start loops until Stop or Abort: it sleeps, and about once
 * every VerifyLicenseSeconds it checks the Soap license and updates the queue status.
 * CreateDocument is the SOAP entry point: it checks the license and the pause flag, creates the
 * document through DocumentManager and returns its capture date. Both paths report progress
 * through LogQueueStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RaltaVik.Exceptions;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using MetaServer.Managers;
using MetaServer.Actions.Actions;
using EvlaNia.Activation;

namespace MetaServer.Actions.InBuilt
{
	class ImportFromWebServiceAction : IImportAction, IDisposable
	{
		private const int VerifyLicenseSeconds = 60;
		private readonly int m_DelayMilliseconds;
		/// <summary>
		/// Volatile because Stop and Abort set it from another thread while Start reads it.
		/// </summary>
		private volatile bool m_Stop;
		private static ImportFromWebServiceAction m_Instance;

		#region IAction Members

		public string Label => "Import from Web Service";
		public Guid ActionId => new Guid("{1E11A3EA-D001-4029-9D1D-1BE707A4F616}");

		public ServerInfo ServerInfo => null;

		public QueueProgress QueueStatus { get; }

		public RefBoolean Pause { get; }

		#endregion IAction Members

		#region Public Data

		/// <summary>
		/// The getter throws while no instance is registered, so callers cannot receive null.
		/// </summary>
		internal static ImportFromWebServiceAction Instance
		{
			get
			{
				if (m_Instance == null)
					throw new Exception("Import from Web Service is not running.");
				return m_Instance;
			}
			set => m_Instance = value;
		}

		#endregion Public Data

		#region IDisposable

		public void Dispose()
		{
			lock (m_InstanceLock)
			{
				m_Instance = null;
			}
		}

		#endregion IDisposable

		#region Constructor

		public ImportFromWebServiceAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
		{
			lock (m_InstanceLock)
			{
				if (m_Instance != null)
					throw new Exception("Trying to create a second instance of the Import from Web Service action.");
				m_Instance = this;
			}

			QueueStatus = queueStatus;
			QueueStatus.Description = Label;

			m_DelayMilliseconds = delayMilliseconds;
			Pause = pause;
		}

		#endregion Constructor

		#region IAction Members

		public void Start()
		{
			m_Stop = false;

			try
			{
				int delayLoops = 1;

				// Stop and Abort take effect only after the current sleep ends, up to
				// m_DelayMilliseconds later.
				while (!m_Stop)
				{
					if (0 < delayLoops)
					{
						Thread.Sleep(m_DelayMilliseconds);
						delayLoops--;

						// While paused the counter is reset to 1 after each sleep, so the license
						// check and status update are skipped until the pause ends.
						if (Pause.True)
						{
							LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
							delayLoops = 1;
						}
					}
					else
					{
						// Always verify the license status before going to sleep, because
						// the licesne may have been removed, while it is still running.

						LicenseManager.Status status = LicenseManager.Instance.LicenseStatus(LicenseInfo.MsModule.Soap);
						if (LicenseManager.Status.Licensed != status)
							LogQueueStatus(status == LicenseManager.Status.NotLicensed ? "Paused: Module is not licensed" : "Paused: Module has expired", QueueProgress.QueueStatus.Pause);
						else
							LogQueueStatus("Waiting for document");

						// For example, with a 500 ms delay the license is checked again after
						// 60000 / 500 = 120 sleeps.
						delayLoops = Loops(VerifyLicenseSeconds);
					}
				}
			}
			catch (Exception ex)
			{
				LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, string.Empty, ex);
				LogQueueStatus("Aborted\r\nError: " + ex.Message, QueueProgress.QueueStatus.Aborted);
			}
		}

		/// <summary>SOAP Call: Creates a document in the document manager and returns the capture date</summary>
		/// <returns>The capture Date</returns>
		public DateTime CreateDocument(Guid workflowId, string directory, string[] fileNames, IDictionary<string, string> mappedValues)
		{
			// An unlicensed or expired module shows a pause status, and ValidateLicense is then
			// called for the Soap module.
			LicenseManager.Status status = LicenseManager.Instance.LicenseStatus(LicenseInfo.MsModule.Soap);
			if (LicenseManager.Status.Licensed != status)
			{
				LogQueueStatus(status == LicenseManager.Status.NotLicensed ? "Paused: Module is not licensed" : "Paused: Module has expired", QueueProgress.QueueStatus.Pause);
				ProcessAction.ValidateLicense(LicenseInfo.MsModule.Soap);
			}

			// A paused server rejects the SOAP call with an error instead of queuing the document.
			if (Pause.True)
				throw new Exception("Server is paused.");

			LogQueueStatus("Importing document");

			string workflowName;
			// The capture date is returned to the caller and also produces the short document id
			// shown in the status.
			DateTime captureDate = DocumentManager.Instance.CreateDocument(workflowId, directory, fileNames, mappedValues, out workflowName);

			LogQueueStatus("Waiting for document", QueueProgress.QueueStatus.Running, $"Document {WfDocument.DocumentShortStringId(captureDate)}, Workflow {workflowName}");

			return captureDate;
		}

		public void Stop()
		{
			m_Stop = true;
		}

		public void Abort()
		{
			m_Stop = true;
		}

		public void ReloadWorkflow()
		{
			// Nothing to do
		}

		#endregion IAction Members

		#region Helper functions

		private int Loops(int seconds)
		{
			// Never returns less than 1, so a delay longer than the requested seconds still waits
			// one loop.
			return Math.Max(1, seconds * 1000 / m_DelayMilliseconds);
		}

		private void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running, string documentStringId = "")
		{
			// Locks QueueStatus so that updates from Start and from SOAP calls on other threads
			// are not interleaved.
			lock (QueueStatus)
			{
				QueueStatus.LastCall = DateTime.Now;
				QueueStatus.Message = message;

				// Only a call that names a document updates the last applied document and its
				// time.
				if (!string.IsNullOrEmpty(documentStringId))
				{
					QueueStatus.LastTimeApplied = QueueStatus.LastCall;
					QueueStatus.LastApplied = documentStringId.Trim();
				}
				QueueStatus.Status = status;
			}
		}

		#endregion Helper functions

		#region Private Data

		private readonly object m_InstanceLock = new object();

		#endregion Private Data
	}
}
