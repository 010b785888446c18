namespace Brimerel.Xcalibur.Common.Models.Experiment.Constants
{
    /// <summary>
    /// This enum is used by the Method Development Sequence Page in Gatesheads to display to the sample status in the Run Status column.
    /// External software defines its own enum which is then mapped onto the Gatehsead one. Only here for now for future expansion.
    /// </summary>
    public enum SampleRunStatus : int
    {
        /// <summary>
        /// Status unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Sample pending exectution
        /// </summary>
        Pending = 1,

        /// <summary>
        /// Sample beingn executed now
        /// </summary>
        Active = 2,

        /// <summary>
        /// Sample execution complete
        /// </summary>
        Complete = 3
    }
}
