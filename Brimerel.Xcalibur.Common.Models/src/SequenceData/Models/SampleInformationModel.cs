using System;
using System.Linq;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using Brimerel.Xcalibur.Common.Models.Experiment.Constants;
using ThermoFisher.CommonCore.Data.Business;
using ThermoFisher.CommonCore.Data.Interfaces;

namespace Brimerel.Xcalibur.Common.Models.SequenceData.Models
{
    /// <summary>Defines the acquisition sample information model.</summary>
    public class SampleInformationModel : ISampleInformation, IAcquisitionSampleStatusInfo
    {
        #region Implementation of IAcquisitionSampleStatusInfo

        /// <summary>
        /// The unique ID of the sample. Guid can not be null, this type will be 
        /// Serialized automatically.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public SampleRunStatus Status { get; set; }

        // line number from CSV file
        public int DisplayRowNumber { get; set; }

        /// <summary>
        /// Guid.Empty until assigned; set by the constructor.
        /// </summary>
        public Guid InjectionId { get; set; }

        public SampleType SampleType { get; set; }

        public string SampleName { get; set; }

        public string RawFileName { get; set; }

        public string RawFileNameFull { get; set; }

        public string SampleId { get; set; }

        public string Path { get; set; }

        public string InstrumentMethodFile { get; set; }

        public string ProcessingMethodFile { get; set; }

        public string CalibrationFile { get; set; }

        public string Vial { get; set; }

        public double InjectionVolume { get; set; }

        public string CalibrationLevel { get; set; }

        public double SampleWeight { get; set; }

        public double SampleVolume { get; set; }

        public double IstdAmount { get; set; }

        public double DilutionFactor { get; set; }

        public string[] UserText { get; set; }

        public string Comment { get; set; }

        public int RowNumber { get; set; }

        public string Barcode { get; set; }

        public BarcodeStatusType BarcodeStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is sdjusting shut down method.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is sdjusting shut down method; otherwise, <c>false</c>.
        /// </value>
        public bool IsShutDownMethod { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is sdjusting start up method.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is sdjusting start up method; otherwise, <c>false</c>.
        /// </value>
        public bool IsStartUpMethod { get; set; }

        #region ISampleInformation and shared

        public InjectionDisplayLabel DisplayLabel { get; set; }

        /// <summary>
        /// Gets or sets the original name of the raw file without extension.
        /// RawFileName can be overrided when error occured.
        /// So, the OriginalRawFileNameWithoutExtension can be used to find out the file
        /// durting failure/re-acquisition.
        /// </summary>
        /// <value>The name of the original raw file without extension.</value>
        public string OriginalRawFileNameWithoutExtension { get; set; }

        /// <summary>
        /// String fields start empty instead of null. UserText is not set here and stays null.
        /// </summary>
        public SampleInformationModel()
        {
            SampleName = string.Empty;
            SampleId = string.Empty;
            InstrumentMethodFile = string.Empty;
            ProcessingMethodFile = string.Empty;
            CalibrationFile = string.Empty;
            Vial = string.Empty;
            CalibrationLevel = string.Empty;
            Comment = string.Empty;
            Barcode = string.Empty;
            RawFileName = string.Empty;
            RawFileNameFull = string.Empty;
            InstrumentMethodFile = string.Empty;
            RowNumber = 0;
            DisplayRowNumber = 0;
            DisplayLabel = InjectionDisplayLabel.No;
            InjectionId = Guid.Empty;
            OriginalRawFileNameWithoutExtension = string.Empty;
        }

        /// <summary>
        /// Used for Deep Copy of UserText[] in SampleInformationModel
        /// </summary>
        public static string[] CopyUserText(string[] strings)
        {
            // Null or empty input gives 20 empty strings.
            if (strings == null || strings.Length == 0)
            {
                return Enumerable.Repeat(string.Empty, SampleUserTextInfo.TotalNumUserTexts).ToArray();
            }

            // Fixed at 20 slots. Input longer than 20 throws IndexOutOfRangeException in the loop.
            // Shorter input leaves the trailing slots null, for example 3 strings give slots 3 to
            // 19 as null.
            var copy = new string[SampleUserTextInfo.TotalNumUserTexts];
            for (int i = 0; i < strings.Length; i++)
            {
                // Null entries become empty strings within the copied range.
                copy[i] = strings[i] ?? string.Empty;
            }

            return copy;
        }

        #endregion
        #endregion
    }
}
