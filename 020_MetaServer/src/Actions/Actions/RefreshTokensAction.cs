/*
 * Refreshes the sign-in tokens of each Office user that OfficeManager lists, on the same
 * sleep-and-countdown loop, by default every 30 days. The first pass sleeps once and then
 * refreshes. Updated user info is saved, and users whose refresh fails with a message containing
 * "(400)" are deleted. The first other error is kept until all users are done and is then thrown
 * with that user's name, which ends the loop as Aborted. Stop and Abort only set the flag checked
 * on each pass.
 */
using MetaServer.Managers;
using EvlaNia;
using EvlaNia.DebugInfo;
using EvlaNia.Office;
using EvlaNia.MetaServer;
using System;
using System.Threading;

namespace MetaServer.Actions.Actions
{
    internal class RefreshTokensAction : IAction
    {
        private readonly int m_DelayMilliseconds;
        /// <summary>
        /// Volatile because Stop and Abort set it from another thread while Start is looping.
        /// </summary>
        private volatile bool m_Stop;

        public string Label => "Refresh Tokens";

        public Guid ActionId => new Guid("{F1AA0799-E5A0-455F-B609-E1A33C7245F0}");

        public ServerInfo ServerInfo { get; }

        public QueueProgress QueueStatus { get; }

        public RefBoolean Pause { get; }

        /// <summary>
        /// 30 days is 2,592,000 seconds.
        /// </summary>
        private int RefreshTimeoutSeconds = (int)TimeSpan.FromDays(30).TotalSeconds;

        public RefreshTokensAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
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
            string user = string.Empty;
            try
            {
                int loops = 1;
                while (!m_Stop)
                {
                    // The user name prefix is cleared on each pass so an old name never appears in
                    // a later error.
                    user = string.Empty;
                    string account = string.Empty;
                    if (0 < loops)
                    {
                        Thread.Sleep(m_DelayMilliseconds);
                        loops--;
                        if (Pause.True)
                        {
                            LogQueueStatus("Paused", QueueProgress.QueueStatus.Pause);
                            loops = 1;
                        }
                    }
                    else
                    {
                        Exception exception = null;
                        // One connection object is reused and connected again for each user.
                        OfficeConnection officeConnection = new OfficeConnection();
                        foreach (OfficeUser officeUser in Managers.OfficeManager.Instance.Users())
                        {
                            try
                            {
                                officeConnection.Connect("MetaServer", Log.DirectoryName(false, "MetaServer"), true, 100, 30, officeUser);
                                // User info is saved only when RefreshTokens reports true.
                                if (OfficeConnector.RefreshTokens(officeConnection))
                                {
                                    Managers.OfficeManager.Instance.SaveUserInfo(officeConnection.User.ToBytes());
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure with "(400)" in its message removes that user, records
                                // no error and lets the loop go on to the next user.
                                if (ex.Message.Contains("(400)"))
                                {
                                    Managers.OfficeManager.Instance.DeleteUserInfo(officeUser.Name);
                                }
                                else if (null == exception)
                                {
                                    exception = ex;
                                    account = officeUser.Name + ": ";
                                }
                            }
                        }
                        if (null != exception)
                        {
                            user = account;
                            // Rethrowing leaves the loop for good; user carries the failing
                            // account name into the log and the status message.
                            throw exception;
                        }
                        loops = Loops(RefreshTimeoutSeconds);
                        LogQueueStatus();
                    }
                }
            }
            catch (Exception exception)
            {
                LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, user, exception);
                LogQueueStatus("Aborted\r\nError: " + user + exception.Message, QueueProgress.QueueStatus.Aborted);
            }
        }

        private void LogQueueStatus()
        {
            DateTime next = DateTime.Now + TimeSpan.FromSeconds(RefreshTimeoutSeconds);
            LogQueueStatus(string.Format("Next refresh on " + next.ToLongDateString() + " at " + next.ToShortTimeString()), QueueProgress.QueueStatus.Running);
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
            // Float math is used because 2,592,000 seconds times 1000 exceeds the int range; with
            // a 1000 ms delay this gives 2,592,000 loops, and Convert.ToInt32 rounds the result.
            return Convert.ToInt32(Math.Max(1f, (seconds * 1000f) / m_DelayMilliseconds));
        }

        private void LogQueueStatus(string message, QueueProgress.QueueStatus status = QueueProgress.QueueStatus.Running, string documentStringId = "")
        {
            // The lock keeps the fields updated together; no caller here passes a document id, so
            // LastApplied is not changed.
            lock (QueueStatus)
            {
                QueueStatus.LastCall = DateTime.Now;
                QueueStatus.Message = message;
                if (!string.IsNullOrEmpty(documentStringId))
                {
                    QueueStatus.LastTimeApplied = QueueStatus.LastCall; 
                    QueueStatus.LastApplied = documentStringId.Trim();
                }
                QueueStatus.Status = status;
            }
        }
    }
}
