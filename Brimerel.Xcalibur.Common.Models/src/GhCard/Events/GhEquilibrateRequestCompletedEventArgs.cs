/*
 * Payload for the outcome of an equilibrate request: a completion flag, error text and id, and the
 * request type. Unlike the other event payloads here, it carries no card status. The zero- and
 * one-argument constructors leave Completed false, the error fields null and RequestType at its
 * default value.
 */
namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    public class GhEquilibrateRequestCompletedEventArgs : GhCardEventArgsBase
    {
        private static string _className;

        public override string Name => _className ?? (_className = GetType().Name);

        public GhEquilibrateRequestCompletedEventArgs() : base(string.Empty)
        {
        }

        public GhEquilibrateRequestCompletedEventArgs(string cardId) : base(cardId)
        {
        }

        public GhEquilibrateRequestCompletedEventArgs(string cardId, bool completed, string error, string errorId, EquilibrateRequestType requestType) : base(cardId)
        {
            Completed = completed;
            Error = error;
            ErrorId = errorId;
            RequestType = requestType;
        }

        public bool Completed { get; set; }

        public string Error { get; set; }

        public string ErrorId { get; set; }

        public EquilibrateRequestType RequestType { get; set; }
    }
}
