using System.Collections.Generic;
namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>
    /// Auditing model error messages
    /// </summary>
    public sealed class ErrorMessageContainer
    {
        /// <summary>
        /// Auditing Error.
        /// </summary>
        public const int AuditingError = 200;

        #region 1XXX Cloud Access errors

        /// <summary>
        /// Unexpected start download.
        /// </summary>
        public const int UnexpectedStartDownload = 1000;

        /// <summary>
        /// Retry session error.
        /// </summary>
        public const int RetrySessionError = 1001;

        /// <summary>
        /// Unexpected retry download.
        /// </summary>
        public const int UnexpectedRetryDownload = 1002;

        /// <summary>
        /// Cancel session error.
        /// </summary>
        public const int CancelSessionError = 1003;

        /// <summary>
        /// Nothing to download, meta data is empty.
        /// </summary>
        public const int NothingToDownload = 1004;

        /// <summary>
        /// xcalibur service access error.
        /// </summary>
        public const int XcalServiceAccessError = 1090;

        /// <summary>
        /// cloud get meta data error.
        /// </summary>
        public const int CloudGetMetaDataError = 1200;

        /// <summary>
        /// Cloud get download url error.
        /// </summary>
        public const int CloudGetDownloadUrlError = 1201;

        /// <summary>
        /// Cloud get file stream error.
        /// </summary>
        public const int CloudGetFileStreamError = 1202;

        /// <summary>
        /// cloud other errors.
        /// </summary>
        public const int CloudOtherError = 1290;

        /// <summary>
        /// Agent Service is not connected to TFC.
        /// </summary>
        public const int AgentServiceNotConnectedToTfc = 1300;

        /// <summary>
        /// Agent service access error.
        /// </summary>
        public const int AgentServiceAccessError = 1390;

        #endregion

        #region 1400s: Download Template

        /// <summary>
        /// Method template list is empty, nothing to update.
        /// </summary>
        public const int MethodNothingToUpdate = 1400;

        /// <summary>
        /// Zip file name is empty.
        /// </summary>
        public const int MethodEmptyZipFileName = 1401;

        /// <summary>
        /// Error on processing the method template.
        /// </summary>
        public const int MethodProcessTemplateFailed = 1402;

        /// <summary>
        /// failed on getting matched latest templates.
        /// </summary>
        public const int MethodGetMatchedLatestTemplatesFailed = 1403;

        /// <summary>
        /// method template commit error.
        /// </summary>
        public const int MethodCommitUpdateFailed = 1404;

        /// <summary>
        /// method other error.
        /// </summary>
        public const int MethodOtherError = 1449;
        #endregion

        #region Equilibration:  Start Stop error
        /// <summary>
        /// Codes 1503 to 1505 cover equilibration errors. Each has a text in ErrorMessageDictionary
        /// below.
        /// </summary>
        public const int EquilibrationValidationError = 1503;
        public const int EquilibrationStopError = 1504;
        public const int EquilibrationStartError = 1505;
        #endregion

        #region 19XX Simulation error
        /// <summary>
        ///  Simulation download failed.
        /// </summary>
        public const int SimulationDownloadFail = 1900;

        #endregion

        /// <summary>
        /// ErrorMessages
        /// </summary>
        public static Dictionary<int, string> ErrorMessageDictionary { get; } = new Dictionary<int, string>()
        {
            //unexpected errors
            {
                ErrorMessageContainer.UnexpectedStartDownload, "Unexpected start download"
            },
            {
                ErrorMessageContainer.NothingToDownload, "Nothing to download"
            },

            {
                ErrorMessageContainer.RetrySessionError,
                "invalid session during retry - session id: {0}, active session is {1}"
            },

            {
                ErrorMessageContainer.UnexpectedRetryDownload, "current state is {0} - Unexpected Retry Download"
            },

            {
                ErrorMessageContainer.CancelSessionError,
                "invalid session during cancel - session id: {0}, active session is {1}"
            },

            {ErrorMessageContainer.CloudGetMetaDataError, "Get meta data error"},
            {ErrorMessageContainer.CloudGetDownloadUrlError, "Get download url error"},
            {ErrorMessageContainer.CloudGetFileStreamError, "Cannot get Pre-signed Url File Stream"},
            {
                ErrorMessageContainer.AgentServiceNotConnectedToTfc, "Agent Service is not connected to cloud"
            },

            //Simulate errors
            {ErrorMessageContainer.SimulationDownloadFail, "Simulate Method Download Failed in the middle"},

            
            //method download errors
            {
                ErrorMessageContainer.MethodNothingToUpdate,
                "Template method list is empty, nothing to update"
            },
            {
                ErrorMessageContainer.MethodProcessTemplateFailed,
                "Error on processing the method template"
            },
            {
                ErrorMessageContainer.MethodGetMatchedLatestTemplatesFailed,
                "Failed on getting matched latest templates: {0}"
            },
            {
                ErrorMessageContainer.MethodEmptyZipFileName,
                "Zip file name is empty"
            },
            {
                ErrorMessageContainer.MethodCommitUpdateFailed,
                "Method template update failed"
            },
	        //equilibrate
            {
                ErrorMessageContainer.EquilibrationValidationError,
                "Equilibration Method Validation failed"
            },
            {
                ErrorMessageContainer.EquilibrationStopError,
                "Stop Equilibration failed"
            },
            {
                ErrorMessageContainer.EquilibrationStartError,
                "Start Equilibration Start failed"
            },
            //auditing errors
            {ErrorMessageContainer.AuditingError, "Auditing error"},
        };
    }
}
