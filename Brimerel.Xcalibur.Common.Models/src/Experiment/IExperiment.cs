/*
 * Describes an experiment for acquisition: its identity and location strings, job id, injection
 * list, settings, tray, storage folder, bracket type, user labels and audit data.
 */
using System.Collections.Generic;

using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;

using ThermoFisher.CommonCore.Data.Business;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Core experiment data used for acquisition, including injections, settings and audit data.
    /// </summary>
    public interface IExperiment
    {
        string ExperimentClass { get; }
        string ExperimentName { get; }
        string ExperimentPath { get; }
        string JobId { get; }
        IList<Injection> Injections { get; }
        AcquisitionSettings Settings { get; }
        string SelectedTrayName { get; }
        string StorageFolder { get; }
        /// <summary>
        /// Through this interface, only Bracket, UserLabel and AuditData can be assigned; the other
        /// members are read-only.
        /// </summary>
        BracketType Bracket { get; set; }
        string[] UserLabel { get; set; }
        Cfr21AuditData AuditData { get; set; }
    }
}
