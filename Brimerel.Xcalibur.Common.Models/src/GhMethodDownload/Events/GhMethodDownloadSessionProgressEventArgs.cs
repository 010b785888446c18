/*
 * Event data pairing a session id with a completion percentage. The value is stored exactly as
 * passed, with no range check; the parameterless constructor uses an empty id and 0.0.
 */
namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Events
{
    public class GhMethodDownloadSessionProgressEventArgs : GhMethodDownloadSessionEventArgsBase
    {
        private static string _className;
        public override string Name => _className ?? (_className = this.GetType().Name);

        public double PercentageComplete { get; set; }

        public GhMethodDownloadSessionProgressEventArgs(string sessionId, double percentageComplete) : base(sessionId)
        {
            PercentageComplete = percentageComplete;
        }

        public GhMethodDownloadSessionProgressEventArgs() : base(string.Empty)
        {
            PercentageComplete = 0.0;
        }
    }
}
