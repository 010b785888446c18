using System;
using Brimerel.Xcalibur.Common.Models.Experiment.Constants;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the experiment acquisition run state changed event.
    /// </summary>
    public class ExperimentAcqRunStateChangedEventArgs : ExperimentEventArgsBase
    {
        /// <summary>
        /// The cache is static on this type. RunStateModelInfo inherits Name, so whichever of the
        /// two types reads it first fixes the string for both.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentAcqRunStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the instrument method.</param>
        /// <param name="runState">Current acquisition run state.</param>
        public ExperimentAcqRunStateChangedEventArgs(string jobId, AcqusitionRunState runState)
            : base(jobId)
        {
            // AcqRunState has a public setter, so it can be changed after the event is created.
            this.AcqRunState = runState;
        }

        /// <summary>
        /// Gets the current acquisition run state.
        /// </summary>
        public AcqusitionRunState AcqRunState { get; set; }

        /// <summary>
        /// Gets or sets the id of sample
        /// </summary>
        public Guid SampleId { get; set; }

        /// <summary>
        /// Gets or sets the id of the Sequence
        /// </summary>
        public Guid SequenceId { get; set; }   
        
        /// <summary>
        /// Gets or sets the alias of acquisition run state
        /// </summary>
        public string AcqRunStateAlias { get; set; }

        /// <summary>
        /// Gets or sets the information of sequence.
        /// </summary>
        public AcquisitionSequenceInfo SequenceInfo { get; set; }

        /// <summary>
        /// Flag determines if the current state represents paused
        /// </summary>
        public bool IsPaused { get; set; }
        
        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);
    }
}
