/*
 * Copies experiment fields from one object onto another, in three separate steps: base data,
 * AcqX-specific settings, and injections. None of the methods clears or checks the target first.
 */
using System.Collections.Generic;
using Brimerel.Xcalibur.Common.Models.Experiment;

namespace Brimerel.Xcalibur.Common.Models.Extensions
{
    public static class ExperimentHelpers
    {
        public static void CopyExperimentBaseData(IExperiment source, Experiment.Experiment target)
        {
            target.ExperimentName = source.ExperimentName;
            target.Bracket = source.Bracket;
            target.SelectedTrayName = source.SelectedTrayName;
            target.StorageFolder = source.StorageFolder;
            // A new array is built and filled element by element, so the target does not hold the
            // source's array; a null source UserLabel throws here.
            target.UserLabel = new string[source.UserLabel.Length];
            for (var i = 0; i < target.UserLabel.Length; i++)
            {
                target.UserLabel[i] = source.UserLabel[i];
            }
            target.AuditData = new Cfr21AuditData(source.AuditData);
        }

        public static void CopyAcqXExperimentData(AcqXExperiment source, AcqXExperiment target)
        {
            target.ExperimentType = source.ExperimentType;
            target.Ms2Method = source.Ms2Method;
            target.BlankMethod = source.BlankMethod;
            target.SelectPycoTemplate = source.SelectPycoTemplate;
            target.GroupParametersDictionary = source.GroupParametersDictionary;
        }

        public static void CopyExperimentInjections(IEnumerable<IInjection> injections, IExperiment target)
        {
            foreach (var injection in injections)
            {
                // Each injection is wrapped in a new Experiment.Injection and appended, so calling
                // twice adds the injections twice.
                target.Injections.Add(new Experiment.Injection(injection));
            }
        }
    }
}
