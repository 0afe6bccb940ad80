/*
 * Holds the worker process, its running flag, its image count and its job folder, shared by
 * PdfMrcEngine's StartWorker, ConvertPdfMrcWait, WriteJobFileContents and CloseWorker.
 */
using System.Diagnostics;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using DevExpress.Pdf;
using Galtarix.OmniPageCSDK.Objects;
using Galtarix.OmniPageCSDK.RecPDF;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Actions.Extract.Extract.Azure;
using Newtonsoft.Json;
using ArgTypes = Galtarix.OmniPageCSDK.ArgTypes;

namespace EvlaNia.Actions.ConvertToPdfMrc
{
    public class PdfMrcEngineState
    {
        public bool WorkerIsRunning = false;
        public int WorkerImageCount = 0;
        /// <summary>
        /// StartWorker replaces this process, and CloseWorker sets it to null.
        /// </summary>
        public Process WorkerProcess = new Process();
        public string WorkerJobFolder = string.Empty;
    }
}
