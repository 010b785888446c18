/*
 * Experiment contract that adds a read-only experiment type, blank and MS2 method names and a
 * SelectPycoTemplate flag, plus a settable dictionary of group parameters keyed by string.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Newtonsoft.Json;

using Brimerel.Xcalibur.Common.Models.Detectors.Constants;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    public interface IAcqXExperiment : IExperiment
    {
        string ExperimentType { get; }
        string BlankMethod { get; }
        string Ms2Method { get; }
        bool SelectPycoTemplate { get; }
        IDictionary<string, AcqXGroupParameters> GroupParametersDictionary { get; set; }
    }
}
