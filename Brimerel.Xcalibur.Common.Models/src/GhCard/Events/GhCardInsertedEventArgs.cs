/*
 * Card-inserted payload that holds the card id and a copy of the status. Name computes the type
 * name once and caches it in a static field.
 */
namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    public class GhCardInsertedEventArgs : GhCardStatusEventArgsBase
    {
        private static string _className;

        public override string Name => _className ?? (_className = GetType().Name);

        public GhCardInsertedEventArgs(string cardId, GhCardStatus status)
            : base(cardId, status)
        {
        }

        public GhCardInsertedEventArgs()
            : base(string.Empty, null)
        {
        }
    }
}
