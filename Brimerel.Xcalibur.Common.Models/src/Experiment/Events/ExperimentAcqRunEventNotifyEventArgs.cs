using System;
using System.Collections.Generic;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Models;
using Brimerel.Xcalibur.Common.Models.Experiment.Constants;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the experiment acquisition run event notification.
    /// </summary>
    public class ExperimentAcqRunEventNotifyEventArgs : ExperimentEventArgsBase
    {
        /// <summary>
        /// The static cache stores whichever runtime type first reads Name. A subclass read first
        /// would put its own name here.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentAcqRunEventNotifyEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the instrument method.</param>
        /// <param name="runEvent">Acquisition run event.</param>
        public ExperimentAcqRunEventNotifyEventArgs(string jobId, AcquisitionRunEvent runEvent)
            : base(jobId)
        {
            this.AcqRunEvent = runEvent;
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Optional. Gets or sets the Acquisition run event.
        /// </summary>
        public AcquisitionRunEvent AcqRunEvent { get; set; }

        /// <summary>
        /// Gets or sets the message string from the instrument.
        /// </summary>
        public string InstrumentMessageString { get; set; }

        /// <summary>
        /// Gets or sets the message from the device.
        /// </summary>
        public DeviceMessage DeviceMessage { get; set; }

        /// <summary>
        /// Indicate whether the run is error or not.
        /// </summary>
        public bool IsError { get; set; }

        /// <summary>
        /// Gets or sets the id of sample
        /// </summary>
        public Guid SampleId { get; set; }

        /// <summary>
        /// Gets or sets the id of the Sequence
        /// </summary>
        public Guid SequenceId { get; set; }

        /// <summary>
        /// The list of device names that have failed (for device error events).
        /// </summary>
        public IList<string> FailedDeviceNames { get; set; }

        /// <summary>
        /// Set the array of device names that failed.
        /// </summary>
        /// <param name="failedDeviceNamesSource">List of failed device names.</param>
        public void SetFailedDeviceNames(List<string> failedDeviceNamesSource)
        {
            // A null or empty source leaves the existing FailedDeviceNames as they were rather
            // than clearing them.
            if (failedDeviceNamesSource == null || failedDeviceNamesSource.Count <= 0)
            {
                return;
            }

            // The existing list instance is reused and cleared. Anyone holding a reference to it
            // sees the new contents.
            if (this.FailedDeviceNames == null)
            {
                this.FailedDeviceNames = new List<string>();
            }
            else
            {
                this.FailedDeviceNames.Clear();
            }

            foreach (var deviceName in failedDeviceNamesSource)
            {
                this.FailedDeviceNames.Add(deviceName);
            }
        }
    }
}
