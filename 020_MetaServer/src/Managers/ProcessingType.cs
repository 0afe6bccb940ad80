/*
 * Lists two processing kinds, Delete and ReloadWorkflow, as named constants.
 */
namespace MetaServer.Managers
{
    internal enum ProcessingType
    {
        Delete,
        ReloadWorkflow
    }
}
