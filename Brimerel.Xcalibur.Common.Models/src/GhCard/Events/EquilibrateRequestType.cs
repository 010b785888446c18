namespace Brimerel.Xcalibur.Common.Models.GhCard.Events
{
    /// <summary>
    /// Equilibrate request types.
    /// </summary>
    public enum EquilibrateRequestType : int
    {
        /// <summary>
        /// Starting the equilibrate. This type has a value of 0, for backward compatibility.
        /// </summary>
        Start,
        /// <summary>
        /// Stop the equilibrate.
        /// </summary>
        Stop,
    }
}
