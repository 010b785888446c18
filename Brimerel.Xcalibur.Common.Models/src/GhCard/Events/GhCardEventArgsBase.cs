using System;

namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    /// <summary>
    /// Base for card event payloads; CardId is a string here, unlike the int CardId in tray events.
    /// </summary>
    public abstract class GhCardEventArgsBase : EventArgs
    {
        /// <summary>
        /// This is intended to help when debugging with GH card state machines and queued events
        /// </summary>
        public abstract string Name { get; }

        public string CardId { get; set; }

        protected GhCardEventArgsBase(string cardId)
        {
            CardId = cardId;
        }
    }
}
