/*
 * Event data for a finished session, adding the completion time to the session id. The
 * parameterless constructor sets an empty id and DateTime.MinValue as the time.
 */
using System;

namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Events
{
    public class GhMethodDownloadSessionCompletedEventArgs : GhMethodDownloadSessionEventArgsBase
    {
        private static string _className;
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Stored exactly as passed; no time zone conversion is applied.
        /// </summary>
        public DateTime CompletedDateTime { get; set; }

        public GhMethodDownloadSessionCompletedEventArgs(string sessionId, DateTime completedDateTime) : base(sessionId)
        {
            CompletedDateTime = completedDateTime;
        }

        public GhMethodDownloadSessionCompletedEventArgs() : base(string.Empty)
        {
            CompletedDateTime = DateTime.MinValue;
        }
    }
}
