/*
 * Experiment kinds valued 1 to 3; zero, the default, names none.
 */
namespace Brimerel.Xcalibur.Common.Models
{
    public enum ExperimentKit
    {
        Standard = 1,
        AcquireX = 2,
        GatesHead = 3
    }
}
