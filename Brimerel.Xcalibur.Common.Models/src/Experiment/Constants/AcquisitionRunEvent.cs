namespace Brimerel.Xcalibur.Common.Models.Experiment.Constants
{
    /// <summary>
    /// An event of an acquisition run, as reported by the acquisition service.
    /// </summary>
    public enum AcquisitionRunEvent
    {
    }
}
