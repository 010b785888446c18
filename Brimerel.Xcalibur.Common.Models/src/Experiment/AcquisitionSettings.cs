/*
 * Carries the options for an acquisition run: the devices, pre- and post-acquisition programs,
 * startup and shutdown instrument methods, processing and report switches, and row numbers. The
 * parameterless constructor leaves every string it sets empty, and leaves the device array and
 * device map empty but not null. The copy constructor puts the array and map contents into new
 * containers and assigns the other values directly, so a copy can change its collections without
 * touching the source. AnyDataProcessingChecked is derived from the two processing flags and is
 * not stored.
 */
using System;
using System.Collections.Generic;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    public class AcquisitionSettings
    {
        /// <summary>
        /// After this constructor StartWhenReady and the two synchronous flags are true, and every
        /// other bool is false, either set explicitly here or by default.
        /// </summary>
        public AcquisitionSettings()
        {
            ConfiguredDeviceList = new Dictionary<string, string>();
            SelectedStartInstrumentName = string.Empty;
            StartupInstrumentMethod = string.Empty;
            ShutdownInstrumentMethod = string.Empty;
            PreAcquisitionProgram = string.Empty;
            PostAcquisitionProgram = string.Empty;
            SystemPowerScheme = 0;
            StartWhenReady = true;
            PreAcquisitionSynchronous = true;
            PostAcquisitionSynchronous = true;
            UseQualitativeProcess = false;
            UseQuantitativeProcess = false;
            UsePrograms = false;
            UserName = string.Empty;
            // -1 is below any zero-based index.
            NamedInstConfgSelectedIndex = -1;
            IsAutosamplerInUse = false;
            Priority = false;
            ContinueOnError = false;
            GenerateReports = false;
            UseQuantitativeSummaryProcess = false;
            AcquisitionDevices = Array.Empty<string>();
        }

        /// <summary>
        /// Requires settings, settings.AcquisitionDevices and settings.ConfiguredDeviceList to be
        /// non-null. The parameterless constructor sets all of these, unless a caller later sets
        /// them to null.
        /// </summary>
        public AcquisitionSettings(AcquisitionSettings settings)
        {
            // Copied element by element. For example, a source with devices {A, B} gives a
            // separate two-slot array that holds the same two strings.
            AcquisitionDevices = new string[settings.AcquisitionDevices.Length];
            for (int i = 0; i < settings.AcquisitionDevices.Length; i++)
            {
                AcquisitionDevices[i] = settings.AcquisitionDevices[i];
            }

            IsAcquireXSubmission = settings.IsAcquireXSubmission;

            // The new map uses the default string comparer, whatever comparer the source map was
            // created with.
            ConfiguredDeviceList = new Dictionary<string, string>();
            foreach (string key in settings.ConfiguredDeviceList.Keys)
            {
                ConfiguredDeviceList.Add(key, settings.ConfiguredDeviceList[key]);
            }

            // The remaining values are ints, bools and immutable strings, so plain assignment
            // gives an independent copy.
            EndRowNumber = settings.EndRowNumber;
            IsAutosamplerInUse = settings.IsAutosamplerInUse;
            NamedInstConfgSelectedIndex = settings.NamedInstConfgSelectedIndex;
            Priority = settings.Priority;
            ContinueOnError = settings.ContinueOnError;
            SelectedStartInstrumentName = settings.SelectedStartInstrumentName;
            ShutdownInstrumentMethod = settings.ShutdownInstrumentMethod;
            StartupInstrumentMethod = settings.StartupInstrumentMethod;
            StartWhenReady = settings.StartWhenReady;
            SystemPowerScheme = settings.SystemPowerScheme;
            UserName = settings.UserName;
            PostAcquisitionProgram = settings.PostAcquisitionProgram;
            PostAcquisitionSynchronous = settings.PostAcquisitionSynchronous;
            PreAcquisitionProgram = settings.PreAcquisitionProgram;
            PreAcquisitionSynchronous = settings.PreAcquisitionSynchronous;
            UseQualitativeProcess = settings.UseQualitativeProcess;
            UseQuantitativeProcess = settings.UseQuantitativeProcess;
            GenerateReports = settings.GenerateReports;
            UsePrograms = settings.UsePrograms;
            UseQuantitativeSummaryProcess = settings.UseQuantitativeSummaryProcess;
        }

        public string[] AcquisitionDevices { get; set; }

        public Dictionary<string, string> ConfiguredDeviceList { get; set; }

        public bool AutoProcess { get; set; }

        public bool CreateSummary { get; set; }

        public int EndRowNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether reports are to be generated
        /// </summary>
        public bool GenerateReports { get; set; }

        public bool IsAutosamplerInUse { get; set; }

        public int NamedInstConfgSelectedIndex { get; set; }

        public string PostAcquisitionProgram { get; set; }

        public bool PostAcquisitionSynchronous { get; set; }

        public string PreAcquisitionProgram { get; set; }

        public bool PreAcquisitionSynchronous { get; set; }

        public bool Priority { get; set; }

        public bool ContinueOnError { get; set; }

        public bool ReportsChecked { get; set; }

        public string SelectedStartInstrumentName { get; set; }

        public string ShutdownInstrumentMethod { get; set; }

        public int StartRowNumber { get; set; }

        public string StartupInstrumentMethod { get; set; }

        public bool StartWhenReady { get; set; }

        public int SystemPowerScheme { get; set; }

        public bool UsePrograms { get; set; }

        public bool UseQualitativeProcess { get; set; }

        public bool UseQuantitativeProcess { get; set; }

        public string UserName { get; set; }

        public bool UseQuantitativeSummaryProcess { get; set; }

        /// <summary>
        /// True if this is acquire-x submission
        /// </summary>
        public bool IsAcquireXSubmission { get; set; }

        /// <summary>
        /// Gets a value indicating whether any data processing is selected.
        /// </summary>
        public bool AnyDataProcessingChecked => UseQuantitativeProcess || UseQualitativeProcess;
    }
}
