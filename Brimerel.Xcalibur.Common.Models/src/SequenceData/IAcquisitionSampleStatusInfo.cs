/*
 * Read-only status view of one acquisition sample: file names, identity, calibration level, run
 * status, start-up or shut-down flags, display row and vial; only DisplayLabel can be set.
 */
using Brimerel.Xcalibur.Common.Models.Experiment.Constants;

namespace Brimerel.Xcalibur.Common.Models.SequenceData
{
    public interface IAcquisitionSampleStatusInfo
    {
        string InstrumentMethodFile { get; }
        string RawFileNameFull { get; }
        string ProcessingMethodFile { get; }
        string SampleName { get; }
        string SampleId { get; }
        string CalibrationLevel { get; }
        /// <summary>
        /// Run Status value; defaults to Unknown when unset.
        /// </summary>
        SampleRunStatus Status { get; }
        bool IsStartUpMethod { get; }
        bool IsShutDownMethod { get; }
        int DisplayRowNumber { get; }
        /// <summary>
        /// Separate from Id below: this one names the bound injection.
        /// </summary>
        System.Guid InjectionId { get; }
        string OriginalRawFileNameWithoutExtension { get; }
        InjectionDisplayLabel DisplayLabel { get; set; }

        System.Guid Id { get;  }
        string Vial { get; }
    }
}
