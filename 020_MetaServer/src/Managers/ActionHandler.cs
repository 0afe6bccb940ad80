/*
 * Wraps an IAction so it runs on its own thread named after the action's label and starting at the
 * action's Start method. Stop and Abort pass straight to the action, and IsAlive reports the
 * thread's state.
 */
using MetaServer.Actions;
using EvlaNia.DebugInfo;
using System.Threading;
using System;

namespace MetaServer.Managers
{
	internal class ActionHandler
	{
		internal readonly IAction Action;
		private readonly Thread m_ActionThread;
        internal string Label => Action.Label;
        internal QueueProgress QueueStatus => Action.QueueStatus;
        // Used for log-stripping
        internal Guid WorkflowId => Action.QueueStatus.WorkflowId;
        internal ActionHandler(IAction action)
		{
			Action = action;
			m_ActionThread = new Thread(action.Start)
			{
				Name = action.Label
			};
		}

		public void Start()
		{
			// The apartment state has to be set before the thread is started, because the call
			// throws once the thread is running.
			m_ActionThread.SetApartmentState(ApartmentState.STA);
			m_ActionThread.Start();
		}

		internal void Stop()
		{
			Action.Stop();
		}

		public void Abort()
		{
			Action.Abort();
		}

		public bool IsAlive => m_ActionThread.IsAlive;
    }
}
