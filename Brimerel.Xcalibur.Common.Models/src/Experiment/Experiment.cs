using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Newtonsoft.Json;

using ThermoFisher.CommonCore.Data.Business;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Definition of an experiment.
    /// </summary>
    public class Experiment : IExperiment
    {
        private string _experimentPath;
        private string _expClass;

        /// <summary>
        /// Initializes a new instance of the <see cref="Experiment"/> class.
        /// for XML serialization
        /// </summary>
        public Experiment()
        {
            // This records the runtime type's full name, so a subclass stores its own name and not
            // "Experiment".
            this.ExperimentClass = this.GetType().FullName;
            // "TempSequence" is the fallback name. It also feeds ExperimentPath when IsChild is
            // false.
            this.ExperimentName = "TempSequence";
            // Injections is never null after default construction, so ToString can enumerate it
            // directly.
            this.Injections = new List<Injection>();
        }

        /// <summary>
        /// Gets the experiment job Id (the acquisition job Id).
        /// </summary>
        [JsonProperty]
        public string JobId { get; internal set; }

        /// <summary>
        /// Gets or sets the experiment class name.
        /// </summary>
        public string ExperimentClass
        {
            get { return this._expClass; }
            set { this._expClass = value; }
        }

        /// <summary>
        /// Gets or sets the experiment name.
        /// </summary>
        public string ExperimentName { get; set; }

        /// <summary>
        /// Gets the list of injections.
        /// </summary>
        public IList<Injection> Injections { get; protected set; }

        /// <summary>
        /// Gets or sets the acquisition settings for the experiment.
        /// </summary>
        public AcquisitionSettings Settings { get; set; }

        /// <summary>
        /// Gets or sets the number of syringe washes before and after an injection.
        /// </summary>
        public BracketType Bracket { get; set; }

        /// <summary>
        /// Gets or sets the user label strings for the experiment.
        /// </summary>
        public string[] UserLabel { get; set; }

        #region Additional fields for AcquireX

        /// <summary>
        /// Gets or sets the currently selected autosampler tray.
        /// </summary>
        public string SelectedTrayName { get; set; }

        /// <summary>
        /// Gets or sets whether the experiment is part of a child experiment (only relevant to AcquireX).
        /// </summary>
        public bool IsChild { get; set; }

        /// <summary>
        /// Gets or sets the experiment path (only relevant to AcquireX).
        /// </summary>
        public string ExperimentPath
        {
            get
            {
                // A child experiment returns the stored path as it is. Any other experiment
                // computes StorageFolder + ExperimentName and ignores the stored value; with no
                // StorageFolder that is the name alone.
                return this.IsChild ? this._experimentPath : System.IO.Path.Combine(this.StorageFolder ?? string.Empty, this.ExperimentName);
            }

            set
            {
                // The setter always stores the value, but the getter returns it only when IsChild
                // is true.
                this._experimentPath = value;
            }
        }

        /// <summary>
        /// Gets or sets the folder in which the experiment is saved.
        /// </summary>
        public string StorageFolder { get; set; }

        #endregion // Additional fields for AcquireX

        #region Additional fields for CFR21 audit trail

        /// <summary>
        /// Gets or sets data to save for CFR21 audit trail.
        /// </summary>
        public Cfr21AuditData AuditData { get; set; }

        #endregion // Additional fields for CFR21 audit trail

        /// <summary>
        /// Returns a string that represents the experiment.
        /// </summary>
        /// <returns>String representing the experiment</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine($"Job Id = {this.JobId}");
            sb.AppendLine($"Experiment Name = {this.ExperimentName}");
            // Each injection adds one line, so an experiment with no injections produces just the
            // two header lines.
            foreach (var injection in this.Injections)
            {
                sb.AppendLine($"Injection: {injection.RawFileNameWithoutExtension}");
            }

            return sb.ToString();
        }
    }
}
