/*
 * Optimize-completed payload that holds the card id and a copy of the status. The parameterless
 * constructor leaves the id empty and Status null. Its attribute excludes it from code-coverage
 * measurement.
 */
using System.Diagnostics.CodeAnalysis;

namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    /// <summary>
    /// Payload for the event <see cref="IGhCard.GatesheadCardOptimizeCompleted"/>
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class GhCardOptimizeCompletedEventArgs : GhCardStatusEventArgsBase
    {
        private static string _className;

        public override string Name => _className ?? (_className = GetType().Name);

        public GhCardOptimizeCompletedEventArgs(
            string cardId,
            GhCardStatus status)
            : base(cardId, status)
        {
        }

        public GhCardOptimizeCompletedEventArgs() : base(string.Empty, null)
        {
        }
    }
}
