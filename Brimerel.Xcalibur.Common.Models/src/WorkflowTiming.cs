namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>
    /// Indicates whether the workflow is running before, during or after the acquisition
    /// </summary>
    public enum WorkflowTiming
    {
        Initial = 0,
        PreAcquiring,
        Acquiring,
        PostAcquiring,
        StartingUp,
        ShuttingDown,
        Other = 9
    }
}
