/*
 * Names the event streams for a method download session's progress, completion, error and
 * cancellation.
 */
namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Constants
{
    public static class GhMethodDownloadConstants
    {
        #region Xcalibur Like StreamEvents

        /// <summary>
        /// Each of the four names follows the OnDownloadSession…Event pattern; keep new names
        /// consistent with it.
        /// </summary>
        public const string DownloadSessionProgressStreamName = "OnDownloadSessionProgressEvent";

        public const string DownloadSessionCompletedStreamName = "OnDownloadSessionCompletedEvent";

        public const string DownloadSessionErrorStreamName = "OnDownloadSessionErrorEvent";

        public const string DownloadSessionCancelledStreamName = "OnDownloadSessionCancelledEvent";

        #endregion
    }
}
