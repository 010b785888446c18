/*
 * Holds one group's full-scan and MSn template method names plus its processing parameters, and
 * can be created empty or as a copy.
 */
namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    public class AcqXGroupParameters
    {
        public string FullScanMethod { get; set; }

        public string MsnTemplateMethod { get; set; }

        public AcqXProcessingParameters ProcessingParameters { get; set; }

        /// <summary>
        /// Requires a non-null source. The strings are immutable and can be shared, and the
        /// processing parameters are rebuilt through their own copy constructor.
        /// </summary>
        public AcqXGroupParameters(AcqXGroupParameters sourceGroupParameters)
        {
            FullScanMethod = sourceGroupParameters.FullScanMethod;
            MsnTemplateMethod = sourceGroupParameters.MsnTemplateMethod;
            ProcessingParameters = new AcqXProcessingParameters(sourceGroupParameters.ProcessingParameters);
        }

        public AcqXGroupParameters()
        {
            FullScanMethod = string.Empty;
            MsnTemplateMethod = string.Empty;
            ProcessingParameters = new AcqXProcessingParameters();
        }
    }
}
