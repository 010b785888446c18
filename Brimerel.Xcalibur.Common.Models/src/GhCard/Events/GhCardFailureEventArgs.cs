namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    /// <summary>
    /// This event occurs when the Gh card can only function at a failure level and needs to be reset
    /// </summary>
    public class GhCardFailureEventArgs : GhCardStatusEventArgsBase
    {
        /// <summary>
        /// Static cache shared by all instances; GetType().Name would differ for a subclass, but
        /// the first caller's name wins.
        /// </summary>
        private static string _className;

        public override string Name => _className ?? (_className = GetType().Name);

        /// <summary>
        /// Status is copied by the base class, so later changes to the caller's status do not reach
        /// this event.
        /// </summary>
        public GhCardFailureEventArgs(string cardId, GhCardStatus status)
            : base(cardId, status)
        {
        }

        public GhCardFailureEventArgs()
            : base(string.Empty, null)
        {
        }
    }
}
