/*
 * Event data carrying only the cancelled session's id; the parameterless constructor gives an
 * empty id, and Name caches the type name in a static field.
 */
namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Events
{
    public class GhMethodDownloadSessionCancelledEventArgs : GhMethodDownloadSessionEventArgsBase
    {
        private static string _className;
        public override string Name => _className ?? (_className = this.GetType().Name);

        public GhMethodDownloadSessionCancelledEventArgs(string sessionId) : base(sessionId)
        {
        }

        public GhMethodDownloadSessionCancelledEventArgs() : base(string.Empty)
        {
        }
    }
}
