/*
 * Declares a small WCF contract: an API version number, the workflow ids, one workflow's header,
 * and creating a document in a workflow from named files in a directory plus mapped values, which
 * returns a DateTime.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace MetaServer.Services
{
    [ServiceContract]
    public interface              IRestService
    {
        [OperationContract]
        int                       ApiVersion();

        [OperationContract]
        Guid[]                    WorkflowIds();

        [OperationContract]
        RestWorkflow              WorkflowHeader(Guid workflowId);

        [OperationContract]
        DateTime                  CreateDocument(Guid workflowId, string directory, string[] fileNames, IDictionary<string, string> mappedValues);
    }
}
