/*
 * Holds camelCase key strings for previous injection status, left and right card status, original
 * raw file name and error details.
 */
namespace Brimerel.Xcalibur.Common.Models.Experiment.Constants
{
    public static class ModelCamelConstants
    {
        /// <summary>
        /// Keys are compared as exact strings, so casing must stay lowercase-first.
        /// </summary>
        public const string InjectionPrevStatus = "injectionPrevStatus";
        public const string LeftCardStatus = "leftCardStatus";
        public const string RightCardStatus = "rightCardStatus";
        public const string OriginalRawFileName = "originalRawFileName";
        public const string ErrorDetails = "errorDetails";
    }
}
