using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;

namespace Brimerel.Xcalibur.Common.Models.SequenceData.Models
{
    /// <summary>Defines the acuqisiton sample list information model.</summary>
    public class AcquisitionSequenceInfo
    {
        #region Xadd Methods

        /// <summary>
        /// Starts with no samples and both end flags cleared.
        /// </summary>
        public AcquisitionSequenceInfo()
        {
            this.AcquisitionSamples = new List<SampleInformationModel>();
            this.IsNormalEnded = false;
            this.IsDeletedSkipTo = false;
            // Always 20 empty labels, matching the 20 user text fields in the raw file header.
            this.ExperimentUserLabels = Enumerable.Repeat(string.Empty, ExperimentUserLabelInfo.TotalNumUserLabels).ToArray();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether the experiment is normal ended.
        /// </summary>
        public bool IsNormalEnded { get; set; }

        /// <summary>
        /// Whether the experiment has been deleted by using SkipTo.
        /// </summary>
        public bool IsDeletedSkipTo { get; set; }

        /// <summary>
        /// Gets the acquisition sample information.
        /// </summary>
        /// <value>The acquisition samples.</value>
        public IList<SampleInformationModel> AcquisitionSamples { get; set; }

        /// <summary>
        /// allows the device adapter to extend SequenceParameterSetup for the specific application
        /// should be like "1:4500 DSQ"
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets the acquistion sample id, used by the OCX plugin.
        /// </summary>
        /// <value>The id of acquisition sample.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets the sequence file name.
        /// </summary>
        public string SequenceFileName { get; set; }

        /// <summary>
        /// The working sequence file name; it is used by user
        /// to set there own sequence name on a per job basis and
        /// have it appear in the data file names
        /// </summary>
        public string WorkingSequenceFileName { get; set; }

        /// <summary>
        /// Gets the additional sequence data that needs to be passed to VIExtension after acquisition.
        /// </summary>
        public OtherSubmitSequenceData OtherSequenceData { get; set; }

        /// <summary>
        /// value of the 20 User/Experiment Text fields to be put in RUN HEADER of the .raw (CVS COPY only gets first 9)
        /// </summary>
        public string[] ExperimentUserLabels { get; set; }

        #endregion
    }
}
