namespace Brimerel.Xcalibur.Common.Models.Experiment.Constants
{
    /// <summary>
    /// The state of an acquisition run, as reported by the acquisition service.
    /// </summary>
    public enum AcqusitionRunState
    {
    }
}
