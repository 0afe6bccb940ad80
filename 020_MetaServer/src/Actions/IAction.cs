/*
 * Declares the contract of a queue action: its label, type id, server info, progress record and
 * shared pause flag, driven by Start, Stop and Abort; import actions add ReloadWorkflow.
 */
using MetaServer.Managers;
using MetaServer.Actions.Actions;
using EvlaNia.MetaServer;
using System;

namespace MetaServer.Actions
{
    internal interface IAction
    {
        string              Label          { get; }
        Guid                ActionId       { get; }
        ServerInfo          ServerInfo     { get; }
        QueueProgress       QueueStatus    { get; }
        RefBoolean          Pause          { get; }

        void                Start();
        void                Stop();
        void                Abort();
    }

    internal interface IImportAction : IAction
    {
        void ReloadWorkflow();
    }
}
