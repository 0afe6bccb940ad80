/*
 * Declares an empty workflow class with three choices for existing documents.
 */
namespace EvlaNia
{
    

    public class UploadWorkflow
    {
        public UploadWorkflow()
        {
           
        }

        public enum ExistingDocuments
        {
            ReloadWorkflow, Continue, Delete
        }
    }
}
