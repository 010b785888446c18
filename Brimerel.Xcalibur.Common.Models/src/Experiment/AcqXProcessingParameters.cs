namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Processing parameters to be used during an AcquireX acquisition.
    /// </summary>
    public class AcqXProcessingParameters
    {
        /// <summary>
        /// Both list intensity thresholds start from this value. Changing it moves the default for
        /// exclusion and inclusion together.
        /// </summary>
        private const int DefaultThreshold = 50000;
        /// <summary>
        /// This is an int, so the default tolerance and any value stored in MzTolerance are always
        /// whole numbers.
        /// </summary>
        private const int DefaultMzTolerance = 5;
        /// <summary>
        /// A new parameter set does not select a PycoTemplate unless the caller turns it on.
        /// </summary>
        private const bool DefaultSelectPycoTemplate = false;

        /// <summary>
        /// Gets or sets the exclusion intensity factor.
        /// </summary>
        public int ExclusionIntensityFactor { get; set; }

        /// <summary>
        /// Gets or sets the selected preferred ions filename.
        /// </summary>
        public string SelectedPreferredIons { get; set; }

        /// <summary>
        /// Gets or sets how long to exclude a particular ion before it can be triggered again in seconds.
        /// </summary>
        public double ExclusionWindowSeconds { get; set; }

        /// <summary>
        /// Gets or sets whether to add isotopes automatically.
        /// </summary>
        public bool AutomaticallyAddIsotopes { get; set; }

        /// <summary>
        /// Gets or sets how many seconds to extend the exclusion window before/after the peak.
        /// </summary>
        public int ExclusionPeakWindowExtension { get; set; }

        /// <summary>
        /// Gets or sets how many seconds to extend the inclusion window before/after the peak.
        /// </summary>
        public int InclusionPeakWindowExtension { get; set; }

        /// <summary>
        /// Gets or sets the inclusion intensity factor.
        /// </summary>
        public int InclusionIntensityFactor { get; set; }

        /// <summary>
        /// Gets or sets the exclusion list intensity threshold.
        /// </summary>
        public int ExclusionListIntensityThreshold { get; set; }

        /// <summary>
        /// Gets or sets the inclusion list intensity threshold.
        /// </summary>
        public int InclusionListIntensityThreshold { get; set; }

        /// <summary>
        /// Gets or sets the m/z tolerance.
        /// </summary>
        public int MzTolerance { get; set; }

        /// <summary>
        /// Gets or sets whether to use a PycoTemplate.
        /// </summary>
        public bool SelectPycoTemplate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AcqXProcessingParameters"/> class.
        /// </summary>
        public AcqXProcessingParameters()
        {
            // The defaults are set in this constructor, not in property initializers. Any new
            // property needs a default here and a matching line in the copy constructor.
            this.ExclusionListIntensityThreshold = DefaultThreshold;
            this.InclusionListIntensityThreshold = DefaultThreshold;
            // The exclusion factor starts at 3 and the inclusion factor at 50. They are set
            // separately and are not derived from each other.
            this.ExclusionIntensityFactor = 3;
            // This starts as an empty string, not null, so callers can test the filename without a
            // null check.
            this.SelectedPreferredIons = string.Empty;
            this.ExclusionWindowSeconds = 10;
            this.AutomaticallyAddIsotopes = false;
            this.ExclusionPeakWindowExtension = 0;
            this.InclusionPeakWindowExtension = 0;
            this.InclusionIntensityFactor = 50;
            this.MzTolerance = DefaultMzTolerance;
            this.SelectPycoTemplate = DefaultSelectPycoTemplate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AcqXProcessingParameters"/> class.
        /// </summary>
        /// <param name="sourceProcessingParameters">Value to use for initialization.</param>
        public AcqXProcessingParameters(AcqXProcessingParameters sourceProcessingParameters)
        {
            // This is a member-by-member copy. A null source throws NullReferenceException here. A
            // property left out of this list keeps its type default instead of the source's value.
            this.ExclusionListIntensityThreshold = sourceProcessingParameters.ExclusionListIntensityThreshold;
            this.InclusionListIntensityThreshold = sourceProcessingParameters.InclusionListIntensityThreshold;
            this.ExclusionIntensityFactor = sourceProcessingParameters.ExclusionIntensityFactor;
            this.SelectedPreferredIons = sourceProcessingParameters.SelectedPreferredIons;
            this.ExclusionWindowSeconds = sourceProcessingParameters.ExclusionWindowSeconds;
            this.AutomaticallyAddIsotopes = sourceProcessingParameters.AutomaticallyAddIsotopes;
            this.ExclusionPeakWindowExtension = sourceProcessingParameters.ExclusionPeakWindowExtension;
            this.InclusionPeakWindowExtension = sourceProcessingParameters.InclusionPeakWindowExtension;
            this.InclusionIntensityFactor = sourceProcessingParameters.InclusionIntensityFactor;
            this.MzTolerance = sourceProcessingParameters.MzTolerance;
            this.SelectPycoTemplate = sourceProcessingParameters.SelectPycoTemplate;
        }
    }
}
