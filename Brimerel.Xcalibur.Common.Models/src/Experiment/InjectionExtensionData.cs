using System;

using Newtonsoft.Json;

using ThermoFisher.CommonCore.Data.Business;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Description of injection extension data.
    /// </summary>
    public class InjectionExtensionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionExtensionData"/> class.
        /// </summary>
        public InjectionExtensionData()
        {
            // The default and copy constructors share these defaults through Initialization().
            this.Initialization();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionExtensionData"/> class, performing a copy.
        /// </summary>
        /// <param name="source">Injection extension object to copy from.</param>
        public InjectionExtensionData(InjectionExtensionData source)
        {
            // A null source yields the same defaults as the parameterless constructor and does not
            // throw.
            if (source == null)
            {
                this.Initialization();
                return;
            }

            this.DilutionFactor = source.DilutionFactor;
            this.BarcodeStatus = source.BarcodeStatus;
            this.IstdAmount = source.IstdAmount;
            this.SampleVolume = source.SampleVolume;
            this.SampleWeight = source.SampleWeight;
            this.ProcessingMethodFileName = source.ProcessingMethodFileName;
            this.Barcode = source.Barcode;
            this.CalibrationFileName = source.CalibrationFileName;
            this.Comment = source.Comment;
            this.Level = source.Level;
        }

        /// <summary>
        /// Gets or sets the sample dilution factor.
        /// </summary>
        public double DilutionFactor { get; set; }

        /// <summary>
        /// Gets or sets the barcode status information for this sample.
        /// </summary>
        public string BarcodeStatus { get; set; }

        /// <summary>
        /// Gets or sets the internal standard amount [ng/ml].
        /// </summary>
        public double IstdAmount { get; set; }

        /// <summary>
        /// Gets or sets the sample volume [ml].
        /// </summary>
        public double SampleVolume { get; set; }

        /// <summary>
        /// Gets or sets the sample weight [g].
        /// </summary>
        public double SampleWeight { get; set; }

        /// <summary>
        /// Gets or sets the full path to the processing method file.
        /// </summary>
        public string ProcessingMethodFileName { get; set; }

        /// <summary>
        /// Gets or sets the barcode of the sample.
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Gets or sets the full path to the calibration file to use.
        /// </summary>
        public string CalibrationFileName { get; set; }

        /// <summary>
        /// Gets or sets a general-purpose field for injection level comments.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets a general-purpose field for injection level-specific instrument status information.
        /// </summary>
        public string Level { get; set; }

        private void Initialization()
        {
            // The dilution factor defaults to 1 rather than 0. Amounts are 0 and strings are
            // empty.
            this.DilutionFactor = 1;
            // BarcodeStatus holds the enum member name as a string. A reader of this field has to
            // parse the name back into the enum.
            this.BarcodeStatus = Enum.GetName(typeof(BarcodeStatusType), BarcodeStatusType.NotRead);
            this.IstdAmount = 0;
            this.SampleVolume = 0;
            this.SampleWeight = 0;
            this.ProcessingMethodFileName = string.Empty;
            this.Barcode = string.Empty;
            this.CalibrationFileName = string.Empty;
            this.Comment = string.Empty;
            this.Level = string.Empty;
        }
    }
}
