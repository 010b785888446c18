/*
 * Event data pairing a session id with a message text. The parameterless constructor sets both to
 * empty strings, while the other constructor stores its arguments unchanged, null included.
 */
namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Events
{
    public class GhMethodDownloadSessionErrorEventArgs : GhMethodDownloadSessionEventArgsBase
    {
        private static string _className;
        public override string Name => _className ?? (_className = this.GetType().Name);

        public string Message { get; set; }

        public GhMethodDownloadSessionErrorEventArgs(string sessionId, string message) : base(sessionId)
        {
            Message = message;
        }

        public GhMethodDownloadSessionErrorEventArgs() : base(string.Empty)
        {
            Message = string.Empty;
        }
    }
}
