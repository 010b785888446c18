/*
 * Device-source-changed payload that holds the card id and a copy of the status. Name computes the
 * type name once and caches it statically.
 */
namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    public class GhDeviceSourceChangedEventArgs : GhCardStatusEventArgsBase
    {
        private static string _className;

        public override string Name => _className ?? (_className = GetType().Name);

        public GhDeviceSourceChangedEventArgs(string cardId, GhCardStatus status)
            : base(cardId, status)
        {
        }

        public GhDeviceSourceChangedEventArgs()
            : base(string.Empty, null)
        {
        }
    }
}
