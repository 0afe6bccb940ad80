/*
 * Turns exceptions and polling statuses from Azure AI Vision, Document Intelligence and Language
 * calls into retry waits, logged messages or classified exceptions. Each public handler first runs
 * InternalizeException. It records the exception, resolves a WebExceptionStatus from the Client or
 * from the exception itself, and builds one composite message that every later check reads. So
 * Client, Type and TempLogFileFolder must be set before any handler runs. CheckException and
 * ExceptionHandlerGetReadResult then branch on Type, while static helpers search an exception's
 * InnerException chain for the same prefixes that the composite message writes. GoodGetReadResult
 * sorts polling statuses and cancels polling two hours after the helper was constructed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using RaltaVik;
using EvlaNia;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.Azure.ComputerVision;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
    public class AzureExceptionHelper
    {
        /// <summary>
        /// Wraps one raw JSON error body; code, message and innererror stay unset until IsValid
        /// succeeds.
        /// </summary>
        public class Error
        {
            private readonly string m_JsonBody;

            public string code { get; set; }
            public string message { get; set; }
            public Innererror innererror { get; set; }

            public Error(string jsonBody)
            {
                m_JsonBody = jsonBody;
            }

            /// <summary>
            /// Parses the stored body again on every call, expecting the shape
            /// {"error":{"code","message","innererror"}}, and copies that inner error's fields onto
            /// this object. Any failure, such as a body that is not JSON or has no error object, is
            /// swallowed and returns false, so callers check the result before reading code.
            /// </summary>
            internal bool IsValid()
            {
                bool result = false;
                try
                {
                    Root rootObject = JsonConvert.DeserializeObject<Root>(m_JsonBody);
                    code = rootObject.error.code;
                    message = rootObject.error.message;
                    innererror = rootObject.error.innererror;
                    result = true;
                }
                catch (Exception)
                {
                }

                return result;
            }

        }

        public class Innererror
        {
            public string code { get; set; }
            public string message { get; set; }
        }

        public class Root
        {
            public Error error { get; set; }
        }

        /// <summary>
        /// Selects the log tag, the system name used in messages, and the branch that
        /// CheckException and ExceptionHandlerGetReadResult take.
        /// </summary>
        public enum AzureType
        {
            Vision,
            DocIntel,
            Summarize,
            ClassesAndModels
        }
        public string AzureResourceNameForMessage { get; set; }
        public bool CalledFromSetup { get; set; }
        public ComputerVision.Client Client { get; set; }
        public string DocumentActionTempDirectory { get; set; }
        /// <summary>
        /// Maps each AzureType to its log tag and display name; DocIntel and ClassesAndModels get
        /// the same tag and name.
        /// </summary>
        private readonly Dictionary<AzureType, AzureSystemInfo> m_SystemInfo;
        public bool ParallelMode { get; set; }
        public string TempLogFileFolder { get; set; }
        public AzureType Type { get; set; }
        /// <summary>
        /// Rebuilt by InternalizeException for the current exception; every check and handler reads
        /// this instead of rebuilding it.
        /// </summary>
        private string m_CompositeExceptionMessage;
        private Exception m_Exc;
        /// <summary>
        /// Holds the Client's status, or the exception's own WebException status when the Client
        /// reports Success.
        /// </summary>
        private WebExceptionStatus m_WebExceptionStatus;
        /// <summary>
        /// The time limit counts from construction, not from the first poll.
        /// </summary>
        private readonly DateTime m_Start;
        private readonly TimeSpan m_TimeSpanOpTimeLimit = new TimeSpan(2, 0, 0);
        public ActivityLog.Tag LogTag => m_SystemInfo[Type].LogTag;
        private string SystemName => m_SystemInfo[Type].SystemName;

        private const string SystemNameAzureAiVision = "Azure AI Vision";
        private const string SystemNameAzureAiDocIntel = "Azure AI Document Intelligence";
        private const string SystemNameAzureAiLanguage = "Azure AI Language";
        /// <summary>
        /// These form the status text that CompositeExceptionMessage prepends and
        /// IsIndefiniteRetryExceptionAzureAiVision searches for, so changing them changes both
        /// sides.
        /// </summary>
        private const string WebExceptionStatusLeadText = "WebException.status: ";
        private const string WebExceptionStatusTrailText = ";";
        /// <summary>
        /// English fragments matched with ordinal, case-sensitive Contains, so differently worded
        /// or localized exception texts do not match.
        /// </summary>
        private const string ExceptionTextRemoteNotResolvedEnglish = "remote name could not be resolved";
        private const string ExceptionTextUnableConnectRemoteEnglish = "Unable to connect to the remote server";
        private const string ExceptionTextMediaWriteProtectedEnglish = "The media is write protected";
        private const string ExceptionTextRequestUriStringEnglish = "Parameter name: requestUriString";
        /// <summary>
        /// Starts GoodGetReadResult's unexpected-status message, so
        /// IsIndefiniteRetryExceptionAzureAiVision recognises the exception raised from it.
        /// </summary>
        private const string ExceptionTextGoodGetReadResult = "AzureExceptionHelper.GoodGetReadResult";
        private const string ExceptionTextHttpNotFoundEnglish = "(404) Not Found";

        /// <summary>
        /// Builds the per-type table and stamps the start time; Client is not touched here, so the
        /// public properties can be set afterwards.
        /// </summary>
        public AzureExceptionHelper()
        {
            m_SystemInfo = new Dictionary<AzureType, AzureSystemInfo>
            {
                {
                    AzureType.Vision,
                    new AzureSystemInfo
                    {
                        LogTag = ActivityLog.Tag.Azure,
                        SystemName = SystemNameAzureAiVision
                    }
                },
                {
                    AzureType.DocIntel,
                    new AzureSystemInfo
                    {
                        LogTag = ActivityLog.Tag.AzureForm,
                        SystemName = SystemNameAzureAiDocIntel
                    }
                },
                {
                    AzureType.Summarize,
                    new AzureSystemInfo
                    {
                        LogTag = ActivityLog.Tag.AzureSummarize,
                        SystemName = SystemNameAzureAiLanguage
                    }
                },
                {
                    AzureType.ClassesAndModels,
                    new AzureSystemInfo
                    {
                        LogTag = ActivityLog.Tag.AzureForm,
                        SystemName = SystemNameAzureAiDocIntel
                    }
                }
            };
            m_Start = DateTime.Now;
        }

        /// <summary>
        /// Renders a status as lead text, enum name and semicolon; ConnectFailure, for example,
        /// gives "WebException.status: ConnectFailure;".
        /// </summary>
        private static string WebStatusToMessageText(WebExceptionStatus s) {
            return $"{WebExceptionStatusLeadText}{s}{WebExceptionStatusTrailText}";
        }

        private string WebStatusToMessageText()
        {
            return WebStatusToMessageText(m_WebExceptionStatus);
        }

        /// <summary>
        /// True when the composite message holds the write-protected-media, HTTP 404 or
        /// requestUriString fragment; it requires InternalizeException to have run.
        /// </summary>
        private bool IsMessageIndefiniteRetry()
        {
            return
                m_CompositeExceptionMessage.Contains(ExceptionTextMediaWriteProtectedEnglish)
                || m_CompositeExceptionMessage.Contains(ExceptionTextHttpNotFoundEnglish)
                || m_CompositeExceptionMessage.Contains(ExceptionTextRequestUriStringEnglish);
        }

        /// <summary>
        /// Sees HTTP 429 only through the "eCode: 429" prefix that CompositeExceptionMessage adds,
        /// so it only catches 429 codes that came through a parsable JSON error body.
        /// </summary>
        public static bool IsTooManyRequests(string message) {
            const string code = "429";
            return message.Contains(MakeECodeMsg(code));
        }

        private static string MakeECodeMsg(string codeValue) {
            return $"eCode: {codeValue}";
        }

        /// <summary>
        /// ConnectFailure and NameResolutionFailure are the only statuses counted as an internet
        /// outage; every other status, Success included, is not.
        /// </summary>
        private bool IsInternetOutageWebException()
        {
            return WebExceptionStatus.ConnectFailure == m_WebExceptionStatus
                || WebExceptionStatus.NameResolutionFailure == m_WebExceptionStatus;
        }

        private void AzureLog(string text)
        {
            AzureHelper.AzureLog(TempLogFileFolder, LogTag, text);
        }

        /// <summary>
        /// Needs no helper instance: it walks the message chain for the two status texts, the
        /// English connection fragments, the indefinite-retry fragments and the GoodGetReadResult
        /// marker, and any single match returns true.
        /// </summary>
        public static bool IsIndefiniteRetryExceptionAzureAiVision(Exception e)
        {
            return ExcMessageContains(e,
                new List<string>
                {
                    WebStatusToMessageText(WebExceptionStatus.NameResolutionFailure),
                    WebStatusToMessageText(WebExceptionStatus.ConnectFailure),
                    ExceptionTextRemoteNotResolvedEnglish,
                    ExceptionTextUnableConnectRemoteEnglish,
                    ExceptionTextMediaWriteProtectedEnglish,
                    ExceptionTextHttpNotFoundEnglish,
                    ExceptionTextRequestUriStringEnglish,
                    ExceptionTextGoodGetReadResult
                }
            );
        }

        public static bool IsHttpNotFoundException(Exception e)
        {
            return ExcMessageContains(e,
                new List<string>
                {
                    ExceptionTextHttpNotFoundEnglish
                }
            );
        }

        /// <summary>
        /// Tests this exception's message, then recurses into InnerException until a match or the
        /// end of the chain; an empty text list always yields false.
        /// </summary>
        public static bool ExcMessageContains(Exception exc, List<string> text)
        {
            string excMessage = exc.Message;
            if (text.Any(excMessage.Contains))
                return true;

            return exc.InnerException == null
                ? false
                : ExcMessageContains(exc.InnerException, text);
        }

        /// <summary>
        /// Logs the base exception, then either rethrows once retryCount is used up or sleeps so
        /// the caller can retry. The post-decrement tests the old value: starting from 2, the first
        /// two calls sleep (leaving 1, then 0) and the third throws, leaving -1 through the ref
        /// parameter.
        /// </summary>
        public void ExceptionHandler(Exception exc, ref int retryCount)
        {
            // Must run first, because it fills m_Exc, which the next line reads.
            InternalizeException(exc);

            string msg = $"Exception! {m_Exc.GetBaseException().Message}";
            ALogger aLog = ALogger.GetALogger();
            aLog.Append(msg);
            AzureLog(msg);
            if (retryCount-- <= 0)
            {
                msg = "Retry limit exceeded, Throwing fatal error";
                aLog.Append(msg);
                AzureLog(msg);
                throw exc;
            }

            // Blocks the calling thread for 300000 ms before control returns to the caller's retry
            // loop.
            Thread.Sleep(300000); //5 minutes
            msg = $"Retrying...{retryCount}";
            aLog.Append(msg);
            AzureLog(msg);

            ActivityLogNameValueDict nameValueList = new ActivityLogNameValueDict(TempLogFileFolder, LogTag);

            // Placeholder "Retrying" values for model and API version are written only when no
            // name-value log exists yet for TempLogFileFolder and this tag.
            if (!nameValueList.FileExists())
            {
                IList<KeyValuePair<string, string>> keyValues = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>($"{AzureHelper.LogToken.ModelVersion}", "Retrying"),
                    new KeyValuePair<string, string>($"{AzureHelper.LogToken.ApiVersion}", "Retrying")
                };
                AzureHelper.AzureWriteKeyValueList(DocumentActionTempDirectory, LogTag, keyValues);
            }
        }

        /// <summary>
        /// Captures the exception state that every later check reads; each public entry point calls
        /// it first, and each call overwrites the previous exception's state.
        /// </summary>
        private void InternalizeException(Exception exc)
        {
            m_Exc = exc;

            m_WebExceptionStatus = Client.ExceptionStatus;
            // Client.ExceptionStatus takes precedence; only when it is Success is a WebException
            // sought, on the exception itself or its direct InnerException and no deeper.
            if (WebExceptionStatus.Success == m_WebExceptionStatus)
            {
                WebException webException = m_Exc is WebException
                    ? m_Exc as WebException
                    : m_Exc.InnerException is WebException
                        ? m_Exc.InnerException as WebException
                        : null;
                if (webException != null)
                {
                    m_WebExceptionStatus = webException.Status;
                }
            }

            // The composite message is built once m_WebExceptionStatus holds this call's value.
            m_CompositeExceptionMessage = CompositeExceptionMessage();

            // The JSON code shows "N/A" in this log line, unlike the empty default that
            // CompositeExceptionMessage uses.
            AzureLog(
                $"InternalizeException: ExStatus: {Client.ExceptionStatus}\r\n" +
                $"ExcResponseStatusCode: {Client.ExceptionResponseStatusCode}\r\n" +
                $"ErrorFromJson.code: {GetECode("N/A")}"
            );
        }

        /// <summary>
        /// Returns the JSON error code when Client.ErrorFromJson parses, else defaultValue; the
        /// empty default lets CompositeExceptionMessage leave out the eCode prefix.
        /// </summary>
        private string GetECode(string defaultValue="") {
            string code = defaultValue;
            if (Client.ErrorFromJson != null && Client.ErrorFromJson.IsValid())
                code = Client.ErrorFromJson.code;
            return code;
        }

        /// <summary>
        /// Branches on Type: DocIntel and Summarize always throw AzureOrangeException; Vision
        /// throws FatalAzureException on 429 and otherwise hands the message to ServerActionInfo;
        /// ClassesAndModels throws only on an internet outage and otherwise returns normally.
        /// </summary>
        public void ExceptionHandlerGetReadResult(Exception exc)
        {
            InternalizeException(exc);

            switch (Type)
            {
                case AzureType.Vision:
                    ExceptionHandlerGetReadResultVision();
                    break;
                case AzureType.DocIntel:
                    ExceptionHandlerGetReadResultDocIntel();
                    break;
                case AzureType.Summarize:
                    ExceptionHandlerGetReadResultSummarize();
                    break;
                case AzureType.ClassesAndModels:
                    ExceptionHandlerGetReadResultClassesAndModels();
                    break;
                // Reached only by a Type value outside the four named members, such as one cast
                // from an int.
                default:
                    throw new FatalAzureException(
                        $"AzureExceptionHelper unable to recognize type: {Type}");
            }
        }

        private void ExceptionHandlerGetReadResultVision() {
            if (IsTooManyRequests(m_CompositeExceptionMessage))
                throw new FatalAzureException(m_CompositeExceptionMessage);

            AzureLog("GetReadResult threw exception, e.Message(s): '" + m_CompositeExceptionMessage + "'");
            ServerActionInfo actionInfo = new ServerActionInfo(DocumentActionTempDirectory);
            actionInfo.ThrowAzureOrangeExceptionNonInternetProblem(m_CompositeExceptionMessage, CalledFromSetup);
        }

        private void ExceptionHandlerGetReadResultDocIntel() {
            AzureLog("GetReadResult threw exception, e.Message(s): '" + m_CompositeExceptionMessage + "'");
            throw new AzureOrangeException(m_CompositeExceptionMessage);
        }

        private void ExceptionHandlerGetReadResultSummarize()
        {
            AzureLog("GetReadResult threw exception, e.Message(s): '" + m_CompositeExceptionMessage + "'");
            throw new AzureOrangeException(m_CompositeExceptionMessage);
        }

        private void ExceptionHandlerGetReadResultClassesAndModels()
        {
            if (IsInternetOutageWebException())
            {
                AzureLog("Internet issue! " + m_Exc.GetBaseException().Message);
                // A plain Exception, not a Fatal or Orange one, carrying the composite message.
                throw new Exception(m_CompositeExceptionMessage);
            }
        }

        /// <summary>
        /// Checks an exception from a request. Type-specific checks throw FatalAzureException for
        /// authorization, bad-request and protocol errors. Outage statuses, then indefinite-retry
        /// fragments, go to ServerActionInfo's internet or non-internet variant. If nothing
        /// matches, the composite message is returned for the caller.
        /// </summary>
        public string CheckException(Exception exc)
        {
            InternalizeException(exc);

            switch (Type)
            {
                // Order matters: 403 and 401 are tested before 400, and every 400 path in
                // CheckBadRequest throws, so a 400 never reaches the protocol-error check.
                case AzureType.Vision:
                case AzureType.DocIntel:
                case AzureType.Summarize:
                    CheckForbiddenUnauthorized();
                    CheckBadRequest();
                    CheckProtocolError();
                    break;
                case AzureType.ClassesAndModels:
                    CheckExceptionClassifyAndSeparate();
                    break;
                default:
                    throw new FatalAzureException(
                        $"AzureExceptionHelper unable to recognize type: {Type}");
            }

            // Outage statuses are tested before the message fragments.
            if (IsInternetOutageWebException())
            {
                ServerActionInfo serverActionInfo = new ServerActionInfo(DocumentActionTempDirectory);
                serverActionInfo.ThrowAzureOrangeExceptionInternetProblem(m_CompositeExceptionMessage, CalledFromSetup);
            }

            if (IsMessageIndefiniteRetry())
            {
                ServerActionInfo serverActionInfo = new ServerActionInfo(DocumentActionTempDirectory);
                serverActionInfo.ThrowAzureOrangeExceptionNonInternetProblem(m_CompositeExceptionMessage, CalledFromSetup);
            }

            return m_CompositeExceptionMessage;
        }

        /// <summary>
        /// Combines the messages from ExtractRuleExtractAzure.ExceptionMessages with an "eCode: X;
        /// " prefix when a JSON code exists and the status text when the status isn't Success.
        /// ConnectFailure with code 429 and message M gives "WebException.status: ConnectFailure;
        /// eCode: 429; M".
        /// </summary>
        private string CompositeExceptionMessage()
        {
            string excMessage = ExtractRuleExtractAzure.ExceptionMessages(m_Exc);
            string eCode = GetECode();
            if (!string.IsNullOrEmpty(eCode))
                excMessage = $"{MakeECodeMsg(eCode)}; {excMessage}";

            return WebExceptionStatus.Success == m_WebExceptionStatus
                ? excMessage
                : WebStatusToMessageText() + " " + excMessage;
        }

        private void CheckProtocolError()
        {
            // Reads Client.ExceptionStatus directly, not m_WebExceptionStatus, so a ProtocolError
            // found only on the WebException does not trigger this.
            if (WebExceptionStatus.ProtocolError == Client.ExceptionStatus)
            {
                throw new FatalAzureException(m_CompositeExceptionMessage + " " + AdditionalInfoMessage());
            }
        }

        private string AdditionalInfoMessage()
        {
            return $"Additional info: {Client.AdditionalErrorText}.";
        }

        private void CheckExceptionClassifyAndSeparate()
        {
            CheckForbiddenUnauthorized();

            // && binds tighter than ||, so ConnectFailure returns at once while
            // NameResolutionFailure returns only if Utilities.IsInternetAvailable reports no
            // connection. Returning leaves the outage to CheckException's later test, and every
            // other case ends in FatalAzureException.
            if (WebExceptionStatus.ConnectFailure == m_WebExceptionStatus
                || WebExceptionStatus.NameResolutionFailure == m_WebExceptionStatus
                && !Utilities.IsInternetAvailable("Classify+Separate", Client.Proxy))
            {
                return;
            }

            // Without additional error text from the Client the composite message is used;
            // otherwise a generic remote-server text carries that additional info.
            if (string.IsNullOrEmpty(Client.AdditionalErrorText))
                throw new FatalAzureException(m_CompositeExceptionMessage);

            throw new FatalAzureException($"The remote server returned an error. {AdditionalInfoMessage()}");
        }

        /// <summary>
        /// Maps 403 to an exhausted free-plan quota and 401 to an unauthorized resource, each as
        /// FatalAzureException, with SystemName and AzureResourceNameForMessage filling the text;
        /// other codes return without effect.
        /// </summary>
        private void CheckForbiddenUnauthorized()
        {
            if (HttpStatusCode.Forbidden == Client.ExceptionResponseStatusCode)
            {
                throw new FatalAzureException(
                     "Your Free " + $"{SystemName}" + " plan has 0 calls left. "
                    + "You can wait until the 28th of the month for a reset of your free calls counter or "
                    + "login to portal.azure.com and change your plan to a paid plan or "
                    + "enter the key of another free plan in your " + $"{SystemName}" + " resource."
                );
            }

            if (HttpStatusCode.Unauthorized == Client.ExceptionResponseStatusCode)
            {
                throw new FatalAzureException(
                    "Access to the Azure " + $"{AzureResourceNameForMessage}" + " resource is unauthorized. "
                    + "This typically happens when your free 30 day trial Azure subscription expired. "
                    + "Go to portal.azure.com to upgrade your trial subscription to a free Basic plan "
                    + "or a more advanced paid plan."
                );
            }
        }

        /// <summary>
        /// Only 400 responses are examined, and every path throws. No parsable JSON error is fatal.
        /// Code InvalidImageSize or inner code InvalidContentLength gives the fatal file-too-large
        /// text. Code InvalidImage or inner code InvalidContent gives a plain Exception, not a
        /// FatalAzureException. Anything else is fatal.
        /// </summary>
        private void CheckBadRequest()
        {
            if (HttpStatusCode.BadRequest != Client.ExceptionResponseStatusCode)
                return;

            string additionalInfo = $"Additional info: {Client.AdditionalErrorText}.";
            string streamLength = AzureHelper.SizeSuffix(Client.StreamLength, 1);

            // Always throws, so code after a call to it runs only when that call's condition was
            // false.
            void ThrowFileTooLarge()
            {
                throw new FatalAzureException(
                    "The remote server returned an error: (400) Bad Request. The " + streamLength + " file exceeded "
                    + "the size limitation. If you make use of the " + $"{SystemName}" + " free tier F0, "
                    + "please consider upgrading it to the paid tier S0."
                    + " " + additionalInfo
                );
            }

            string message =
                $"The remote server returned an error: (400) Bad Request. File size: {streamLength}, {additionalInfo}";

            // A missing or unparsable JSON error body is treated as a fatal Bad Request.
            if (Client.ErrorFromJson == null || !Client.ErrorFromJson.IsValid())
                throw new FatalAzureException(message);

            if ("InvalidImageSize" == Client.ErrorFromJson.code)
            {
                ThrowFileTooLarge();
            }

            // A missing or empty inner code skips both inner-code tests.
            string innerErrorCode = Client.ErrorFromJson?.innererror?.code;
            if (!string.IsNullOrEmpty(innerErrorCode))
            {
                if (innerErrorCode == "InvalidContentLength")
                {
                    ThrowFileTooLarge();
                }
            }

            if ("InvalidImage" == Client.ErrorFromJson.code) {
                throw new Exception(message);
            }

            if (!string.IsNullOrEmpty(innerErrorCode) && innerErrorCode == "InvalidContent") {
                throw new Exception(message);
            }

            throw new FatalAzureException(message);
        }

        /// <summary>
        /// Compares time since construction with the two-hour limit; a helper built two hours and
        /// one second earlier fails on its next poll here.
        /// </summary>
        private void CheckRunningTooLong(string opDesc = "GET loop")
        {
            TimeSpan total = DateTime.Now - m_Start;
            if (total > m_TimeSpanOpTimeLimit)
            {
                throw new FatalAzureException
                (
                    $"AzureExceptionHelper.CheckRunningTooLong: {SystemName} {opDesc} auto-cancelled after running for {total}."
                );
            }
        }

        /// <summary>
        /// Compares the status case-insensitively with OperationStatusCodes names. Running or
        /// NotStarted returns false, so polling goes on, after the time-limit check; Succeeded
        /// returns true; any other string is treated as an error.
        /// </summary>
        public bool GoodGetReadResult(string resultsStatus)
        {
            bool IsEquals(OperationStatusCodes statusCode)
            {
                // ReSharper disable once UnusedVariable
                string sc = statusCode.ToString();
                return string.Equals(resultsStatus, statusCode.ToString(), StringComparison.OrdinalIgnoreCase);
            }

            if (IsEquals(OperationStatusCodes.Running)
                || IsEquals(OperationStatusCodes.NotStarted)
            )
            {
                CheckRunningTooLong();
                return false;
            }

            if (IsEquals(OperationStatusCodes.Succeeded))
                return true;

            // Starts with the GoodGetReadResult marker so IsIndefiniteRetryExceptionAzureAiVision
            // matches the resulting exception.
            string msg = $"{ExceptionTextGoodGetReadResult}: {SystemName} GetReadResult unexpected status: {resultsStatus}";
            ServerActionInfo actionInfo = new ServerActionInfo(DocumentActionTempDirectory);
            actionInfo.ThrowAzureOrangeExceptionNonInternetProblem(
                msg,
                CalledFromSetup
            );

            // Runs if ServerActionInfo returns, so an unexpected status never returns normally
            // from here.
            throw new AzureOrangeException(msg);
        }
    }
}
