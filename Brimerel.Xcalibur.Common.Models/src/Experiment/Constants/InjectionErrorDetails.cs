/*
 * Fixed error-detail texts reported when an injection's method update or post-processing fails.
 */
namespace Brimerel.Xcalibur.Common.Models.Experiment.Constants
{
    public static class InjectionErrorDetails
    {
        public const string MethodUpdateError = "Method update failed";

        public const string PostProcessingError = "Post Processing Issue";
    }
}
