namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    /// <summary>
    /// Payload for the event <see cref="IGhCard.GatesheadCardOptimizationStatusUpdate"/>
    /// </summary>
    public class GhCardOptimizationStatusEventArgs : GhCardStatusEventArgsBase
    {
        /// <summary>
        /// Has to be static since this class is being instantiated many times.
        /// </summary>
        private static string _className;
      
        /// <summary>
        /// Lazily cached per class because this event is created often; the race on first use only
        /// writes the same value twice.
        /// </summary>
        public override string Name => _className ?? (_className = GetType().Name);

        public GhCardOptimizationStatusEventArgs(string cardId, GhCardStatus status) : base(cardId, status)
        {
        }

        /// <summary>
        /// Parameterless form, presumably for serializers, leaves Status null and CardId empty.
        /// </summary>
        public GhCardOptimizationStatusEventArgs() : base(string.Empty, null)
        {
        }
    }
}
