/*
 * Runs a background loop that unlocks documents held by unresponsive sessions, about every ten
 * minutes, until Stop or Abort is called. It waits in short sleeps of the configured delay so a
 * stop request takes effect within one delay. Each check and pause is written to the shared queue
 * status.
 */
using System;
using System.Threading;
using MetaServer.Managers;
using EvlaNia;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.MetaServer;
using DebugInfo = EvlaNia.DebugInfo;

namespace MetaServer.Actions.Actions
{
	internal class UnlockSessionsAction : IAction
	{
		private const int VerifyTimeoutSeconds = 600;

		private readonly int m_DelayMilliseconds;
		private volatile bool m_Stop;

		public string Label
		{
			get { return "Unlock Unresponsive Sessions"; }
		}

		public Guid ActionId
		{
			get { return Guid.Parse( "{30C80FA4-97AD-48BF-B0E3-B33B04764694}" ); }
		}

		public ServerInfo ServerInfo
		{
			get;
		}

		public QueueProgress QueueStatus
		{
			get;
		}

		public RefBoolean Pause
		{
			get;
		}

		public UnlockSessionsAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
		{
			ServerInfo = serverInfo;
			QueueStatus = queueStatus;
			QueueStatus.Description = Label;
			m_DelayMilliseconds = delayMilliseconds;
			Pause = pause;
		}

		public void Start()
		{
			m_Stop = false;
			try
			{
				DocumentManager documentManager = DocumentManager.Instance;
				// Starting at 1 makes the loop sleep once before the first check.
				int run = 1;
				while( !m_Stop )
				{
					if( 0 < run )
					{
						Thread.Sleep( m_DelayMilliseconds ); // to shutdown cleanly
						run--;
						if( Pause.True )
						{ // Unlocking is currently suspended  - wait it out
							LogQueueStatus( "Paused", QueueProgress.QueueStatus.Pause );
							// While paused, the counter is reset to 1 each pass, so no check runs
							// until the pause ends.
							run = 1;
						}
					}
					else
					{
						LogQueueStatus( "Verifying locks" );
						// Passes the timeout from server settings to the document manager, which
						// returns how many documents it unlocked.
						int unlockCount = documentManager.UnlockValidate( ServerSettings.Instance.DocumentTimeoutMinutes );

						// Wait for the next time to check
						run = Loops( VerifyTimeoutSeconds );
						if( 0 < unlockCount )
						{
							QueueStatus.LastTimeApplied = DateTime.Now;
						}
						LogQueueStatus( unlockCount );
					}
				}
			}
			catch( Exception ex )
			{
				DebugInfo.LogException.WriteException( nameof( MetaServer ), MetaServer.ServerValues(), Label, "", ex );
				LogQueueStatus( "Aborted\r\nError: " + ex.Message, QueueProgress.QueueStatus.Aborted );
			}
		}

		private void LogQueueStatus( int count )
		{
			string nextTime = ( DateTime.Now + TimeSpan.FromSeconds( VerifyTimeoutSeconds ) ).ToLongTimeString();
			// A count of 0 gives an empty string, so LastApplied keeps the result of the last
			// check that unlocked something.
			LogQueueStatus( "Next verification at " + nextTime, QueueProgress.QueueStatus.Running, string.Format( 0 == count ? "" : 1 == count ? "{0} document unlocked" : "{0} documents unlocked", count ) );
		}

		public void Stop()
		{
			m_Stop = true;
		}

		public void Abort()
		{
			m_Stop = true;
		}

		private int Loops(int seconds)
		{
			// Converts seconds into a number of sleeps, for example 600 seconds with a 250 ms
			// delay gives 2400. Math.Max keeps at least one sleep when the delay is longer than
			// the period.
			return Math.Max( 1, ( seconds * 1000 ) / m_DelayMilliseconds );
		}

		private void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running, string countsString = "" )
		{
			// Locking QueueStatus means the time, message, count and status are all changed
			// together for any code that locks the same object.
			lock( QueueStatus )
			{
				QueueStatus.LastCall = DateTime.Now;
				QueueStatus.Message = message;
				if( !string.IsNullOrEmpty( countsString ) )
				{
					QueueStatus.LastApplied = countsString.Trim();
				}
				QueueStatus.Status = status;
			}
		}
	}
}
