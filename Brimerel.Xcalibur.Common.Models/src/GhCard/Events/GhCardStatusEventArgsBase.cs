namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    /// <summary>
    /// This class exists to allow the GH card communication library to send error status about the card
    /// along with other event payloads.
    /// NOTE: it doesn't implement the name property, so it's useless to try to instantiate it.
    /// </summary>
    public abstract class GhCardStatusEventArgsBase : GhCardEventArgsBase
    {
        /// <summary>
        /// A null status leaves Status null, which is what the parameterless derived constructors
        /// rely on.
        /// </summary>
        protected GhCardStatusEventArgsBase(
            string cardId,
            GhCardStatus status)
            : base(cardId)
        {
            if (status != null)
            {
                // Make a copy so it can be queued
                Status = new GhCardStatus(status);
            }
        }

        /// <summary>
        /// Valid for all the payload classes derived from this class... This is a snapshot of the status at the time
        /// the arg object was created.
        /// </summary>
        public GhCardStatus Status { get; set; }
    }
}
