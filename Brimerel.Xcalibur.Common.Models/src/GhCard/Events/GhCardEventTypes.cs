namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    /// <summary>
    /// Gh Card event types.
    /// </summary>
    public enum GhCardEventTypes : int
    {
        /// <summary>
        /// Unknown event type.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Gh card Inserted.
        /// </summary>
        Inserted = 0,
        /// <summary>
        /// Gh card Ejected.
        /// </summary>
        Ejected = 1,
        /// <summary>
        /// Gh card Failure.
        /// </summary>
        Failure = 2
    }
}
