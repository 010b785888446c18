/*
 * Holds the event stream name used for nominal flow gradient events.
 */
namespace Brimerel.Xcalibur.Common.Models.Detectors.Constants
{
    public static class DetectorConstants
    {
        public const string NominalFlowGradientEventStreamName = "OnNominalFlowGradientEvent";
    }
}
