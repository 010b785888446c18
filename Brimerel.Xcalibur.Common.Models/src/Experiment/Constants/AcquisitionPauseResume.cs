/*
 * Int-backed enum for whether acquisition is paused or resumed.
 */
namespace Brimerel.Xcalibur.Common.Models.Experiment.Constants
{
    public enum AcquisitionPauseResume : int
    {
        /// <summary>
        /// Zero, so an unset value reads as Paused.
        /// </summary>
        Paused = 0,

        Resumed = 1,
    }
}
