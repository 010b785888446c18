/*
 * Copies acquisition experiments so a copy shares no collections or settings object with its
 * source. The copy constructor builds new audit data, settings, label array, injection list and
 * group-parameter map, and copies the other values directly. DeepClone wraps the copy constructor
 * and can also clear the job id and give every copied injection fresh Guids, so the copy does not
 * carry the source's identifiers.
 */
using System;
using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    public class AcqXExperiment : Experiment, IAcqXExperiment, IExperiment
    {
        public const string GroupIdForLegacyExperiment = "GroupIdForV0100";

        /// <summary>
        /// Starts with an empty group map so entries can be added without a null check; the other
        /// properties keep their default values.
        /// </summary>
        public AcqXExperiment()
        {
            GroupParametersDictionary = new Dictionary<string, AcqXGroupParameters>();
        }

        public string ExperimentType { get; set; }

        public string BlankMethod { get; set; }

        public string Ms2Method { get; set; }

        public bool SelectPycoTemplate { get; set; }

        public IDictionary<string, AcqXGroupParameters> GroupParametersDictionary { get; set; }

        /// <summary>
        /// With newId false the result is a plain copy. With newId true the copy's JobId is cleared
        /// and each injection in the copy gets new Id and AcqSampleId Guids. The source keeps its
        /// ids because the copy constructor fills the list with new Injection objects.
        /// </summary>
        public static AcqXExperiment DeepClone(IAcqXExperiment source, bool newId = false)
        {
            var clone = new AcqXExperiment(source);
            if (!newId)
            {
                return clone;
            }

            clone.JobId = null;
            foreach (Injection injection in clone.Injections)
            {
                injection.Id = Guid.NewGuid();
                injection.AcqSampleId = Guid.NewGuid();
            }

            return clone;
        }

        /// <summary>
        /// Requires experiment and its Injections to be non-null, or the foreach throws. AuditData,
        /// Settings, UserLabel and GroupParametersDictionary may be null: the first three are then
        /// skipped.
        /// </summary>
        public AcqXExperiment(IAcqXExperiment experiment)
        {
            JobId = experiment.JobId;
            if (experiment.AuditData != null)
            {
                // A new audit object is built from the source's six fields instead of sharing the
                // reference.
                AuditData = new Cfr21AuditData(
                    experiment.AuditData.LogOnName,
                    experiment.AuditData.FullName,
                    experiment.AuditData.WorkstationName,
                    experiment.AuditData.ClientApplicationName,
                    experiment.AuditData.DataSetName,
                    experiment.AuditData.Comment);
            }

            ExperimentName = experiment.ExperimentName;
            Bracket = experiment.Bracket;
            StorageFolder = experiment.StorageFolder;

            SelectedTrayName = experiment.SelectedTrayName;
            ExperimentType = experiment.ExperimentType;
            BlankMethod = experiment.BlankMethod;
            Ms2Method = experiment.Ms2Method;
            SelectPycoTemplate = experiment.SelectPycoTemplate;
            if (experiment.Settings != null)
            {
                Settings = new AcquisitionSettings(experiment.Settings);
            }

            if (experiment.UserLabel != null)
            {
                // Copies the labels into a new array of the same length, so changing a slot in one
                // experiment does not change the other.
                UserLabel = new string[experiment.UserLabel.Length];
                for (int i = 0; i < experiment.UserLabel.Length; i++)
                {
                    UserLabel[i] = experiment.UserLabel[i];
                }
            }

            Injections = new List<Injection>();
            foreach (var injection in experiment.Injections)
            {
                Injections.Add(new Injection(injection));
            }

            // Created before the null check, so the copy always has a map, even when the source
            // has none.
            GroupParametersDictionary = new Dictionary<string, AcqXGroupParameters>();
            if (experiment.GroupParametersDictionary == null)
            {
                return;
            }

            foreach (string key in experiment.GroupParametersDictionary.Keys)
            {
                // Each value goes through the AcqXGroupParameters copy constructor. The new map
                // uses the default string comparer, whatever comparer the source map has.
                GroupParametersDictionary.Add(key, new AcqXGroupParameters(experiment.GroupParametersDictionary[key]));
            }
        }
    }
}
