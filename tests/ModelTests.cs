/*
 * Unit tests for the common model types: experiments and injections, capability data, card status,
 * mode selection, method trees, job and work items, actions and cancellation, exceptions, event
 * args, method download models, settings and disposal. Each test builds its models directly and
 * runs them through copy constructors, Copy methods, DeepClone, Serialize or Json.NET round trips.
 * The assertions then fix which fields carry over, which are renewed, and which become separate
 * instances. NewExperiment and NewModeSelection are shared builders. Small private subclasses of
 * JobItemHeader, ActionBase and DisposableObject count Dispose(bool) calls or capture the
 * arguments passed to Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimerel.Xcalibur.Common.Models;
using Brimerel.Xcalibur.Common.Models.Action;
using Brimerel.Xcalibur.Common.Models.Exceptions;
using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data;
using Brimerel.Xcalibur.Common.Models.Experiment.Events;
using Brimerel.Xcalibur.Common.Models.GatesheadConfiguration;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model;
using Brimerel.Xcalibur.Common.Models.Queue;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;
using Brimerel.Xcalibur.Common.Models.WorkItem;
using Brimerel.Xcalibur.Common.Models.Workflow;
using Newtonsoft.Json;
using ThermoFisher.CommonCore.Data.Business;
using Xunit;

namespace Brimerel.Xcalibur.Tests
{
    /// <summary>An injection as the service hands it in: one that carries runtime data.</summary>
    public class RuntimeInjection : Injection, ISupportRuntimeData
    {
        /// <summary>
        /// Each instance gets its own dictionary, and the getter-only property means it is only
        /// changed, never replaced, so the error-detail test sees nothing but its own writes.
        /// </summary>
        public IDictionary<string, object> RuntimeData { get; } = new Dictionary<string, object>();
    }

    public class ModelTests
    {
        /// <summary>
        /// Fills every nested part (label array, audit data, settings, one group "g1") so the clone
        /// tests can check that each part is carried over and separately allocated. Each name
        /// becomes one injection whose raw file name is the same text, kept in argument order.
        /// </summary>
        internal static AcqXExperiment NewExperiment(params string[] injectionNames)
        {
            var experiment = new AcqXExperiment
            {
                ExperimentName = "Exp",
                StorageFolder = "/data",
                UserLabel = new[] { "a", "b" },
                AuditData = new Cfr21AuditData("logon", "Full Name", "ws", "app", "set", "note"),
                Settings = new AcquisitionSettings { AcquisitionDevices = new[] { "MS" }, UserName = "me" },
            };
            // The group dictionary is added to, not assigned, so the experiment must create it on
            // construction.
            experiment.GroupParametersDictionary.Add("g1", new AcqXGroupParameters { FullScanMethod = "full" });
            foreach (var name in injectionNames)
            {
                experiment.Injections.Add(new Injection { InjectionName = name, RawFileNameWithoutExtension = name });
            }
            return experiment;
        }

        [Fact]
        public void DeepClone_KeepsOrRenewsIds_AndCopiesTheExperiment()
        {
            var source = NewExperiment("one", "two");

            // Without the flag DeepClone keeps Id and AcqSampleId. With true it renews both and
            // clears JobId, as the assertions below require.
            var same = AcqXExperiment.DeepClone(source);
            var renewed = AcqXExperiment.DeepClone(source, true);

            Assert.Equal(source.Injections.Select(i => i.Id), same.Injections.Select(i => i.Id));
            Assert.Equal(source.Injections.Select(i => i.AcqSampleId), same.Injections.Select(i => i.AcqSampleId));
            // An empty intersection means no renewed id equals any source id at all, not merely
            // that the order changed.
            Assert.Empty(renewed.Injections.Select(i => i.Id).Intersect(source.Injections.Select(i => i.Id)));
            Assert.Empty(renewed.Injections.Select(i => i.AcqSampleId).Intersect(source.Injections.Select(i => i.AcqSampleId)));
            Assert.Null(renewed.JobId);
            Assert.Equal(new[] { "one", "two" }, renewed.Injections.Select(i => i.InjectionName));
            // NotSame together with Equal pins a deep copy: a new array with the same items, so
            // editing the clone's labels cannot reach the source.
            Assert.NotSame(source.UserLabel, same.UserLabel);
            Assert.Equal(source.UserLabel, same.UserLabel);
            Assert.NotSame(source.Settings, same.Settings);
            Assert.Equal("me", same.Settings.UserName);
            Assert.Equal("Full Name", same.AuditData.FullName);
            Assert.Equal("full", same.GroupParametersDictionary["g1"].FullScanMethod);
            Assert.NotSame(source.GroupParametersDictionary["g1"], same.GroupParametersDictionary["g1"]);
        }

        [Fact]
        public void Injection_CopiesFromInjectionAndFromSample()
        {
            var source = new Injection { InjectionName = "inj", VialPosition = "A1", IsAppend = false };
            // Writing index 3 requires that a new Injection already holds a UserText array with at
            // least four slots.
            source.UserText[3] = "text";
            source.InjExtData.Barcode = "bc";

            var copy = new Injection(source);
            // From a SampleInformation, RawFileName "file" becomes RawFileNameWithExtension
            // "file.raw", and SampleName maps to InjectionName. The one-element UserText is
            // widened to 20 slots, and Status starts as Pending.
            var fromSample = new Injection(new SampleInformation
            {
                RawFileName = "file", SampleName = "s", Vial = "B2", InjectionVolume = 2.5, UserText = new[] { "u0" },
            });

            Assert.Equal(source.Id, copy.Id);
            Assert.Equal("A1", copy.VialPosition);
            Assert.False(copy.IsAppend);
            Assert.Equal("text", copy.UserText[3]);
            Assert.Equal("bc", copy.InjExtData.Barcode);
            // The copy gets its own extension data object, so later edits to the source's barcode
            // or comment do not show in the copy.
            Assert.NotSame(source.InjExtData, copy.InjExtData);
            Assert.Equal("file.raw", fromSample.RawFileNameWithExtension);
            Assert.Equal("s", fromSample.InjectionName);
            Assert.Equal(2.5, fromSample.InjectionVolume);
            Assert.Equal("u0", fromSample.UserText[0]);
            Assert.Equal(20, fromSample.UserText.Length);
            Assert.Equal(InjectionStatus.Pending, fromSample.Status);
        }

        [Fact]
        public void InjectionExtensionData_DefaultsAndCopy()
        {
            var defaults = new InjectionExtensionData();
            var copy = new InjectionExtensionData(new InjectionExtensionData { DilutionFactor = 3, Level = "L2" });
            // A null source yields the defaults (DilutionFactor 1) instead of throwing.
            var fromNull = new InjectionExtensionData(null);

            Assert.Equal(1, defaults.DilutionFactor);
            Assert.Equal("NotRead", defaults.BarcodeStatus);
            Assert.Equal(string.Empty, defaults.Comment);
            Assert.Equal(3, copy.DilutionFactor);
            Assert.Equal("L2", copy.Level);
            Assert.Equal(1, fromNull.DilutionFactor);
        }

        [Fact]
        public void ErrorDetails_AreSetReplacedAndDeleted_OnlyOnRuntimeData()
        {
            var injection = new RuntimeInjection();

            Injection.SetErrorDetails(injection, "first");
            // A second call replaces the value under "errorDetails"; it does not add to it.
            Injection.SetErrorDetails(injection, "second");
            Assert.Equal("second", injection.RuntimeData["errorDetails"]);

            Injection.DeleteErrorDetails(injection);
            Assert.False(injection.RuntimeData.ContainsKey("errorDetails"));

            // A plain Injection does not implement ISupportRuntimeData. These calls only have to
            // return without throwing, and that is all they are checked for.
            Injection.SetErrorDetails(new Injection(), "ignored");
            Injection.DeleteErrorDetails(new Injection());
        }

        [Fact]
        public void Experiment_ToStringAndPath()
        {
            var experiment = NewExperiment("one", "two");
            experiment.ExperimentPath = "/stored";

            // JobId is unset, so "Job Id = " is followed directly by a newline. Then comes the
            // name line, then one "Injection:" line per injection in order, each ending in
            // Environment.NewLine.
            Assert.Equal(
                $"Job Id = {Environment.NewLine}Experiment Name = Exp{Environment.NewLine}Injection: one{Environment.NewLine}Injection: two{Environment.NewLine}",
                experiment.ToString());
            // While IsChild is false, the assigned "/stored" is ignored and the path is composed
            // from StorageFolder and ExperimentName.
            Assert.Equal(System.IO.Path.Combine("/data", "Exp"), experiment.ExperimentPath);

            experiment.IsChild = true;
            // Once IsChild is true, the assigned path is returned as is.
            Assert.Equal("/stored", experiment.ExperimentPath);
            // A bare Experiment serializes its ExperimentPath as "TempSequence".
            Assert.Contains("\"ExperimentPath\":\"TempSequence\"", JsonConvert.SerializeObject(new Experiment()));
        }

        [Fact]
        public void OtherSubmitSequenceData_RoundTrips()
        {
            var data = new OtherSubmitSequenceData
            {
                StartSequenceRowNumber = 2, EndSequenceRowNumber = 7, Programs = true, ExperimentJobId = "job-1", IsUsedWorkflow = true,
            };

            // Serialize yields text that the string constructor parses back into the same field
            // values.
            var back = new OtherSubmitSequenceData(data.Serialize());

            Assert.Equal(2, back.StartSequenceRowNumber);
            Assert.Equal(7, back.EndSequenceRowNumber);
            Assert.True(back.Programs);
            // AnyProcessingChecked is never set directly here; it reads true because Programs is
            // true.
            Assert.True(back.AnyProcessingChecked);
            Assert.Equal("job-1", back.ExperimentJobId);
            Assert.True(back.IsUsedWorkflow);
        }

        [Fact]
        public void OtherSubmitSequenceData_RefusesBlankData()
        {
            // Whitespace-only text counts as blank and throws ArgumentNullException rather than a
            // parse error.
            Assert.Throws<ArgumentNullException>(() => new OtherSubmitSequenceData(" "));
        }

        [Fact]
        public void CapabilityDataIndexer_GetsAndSetsByName_AndRefusesUnknownNames()
        {
            var ghData = new GhInjectionData();
            var reInject = new ReInjectData();
            var id = Guid.NewGuid();

            // The string indexer reaches the property of the same name, and the left-position
            // constant reads back as "Left" through both paths.
            ghData["GhCardPosition"] = CapabilityConstants.GhCardPositionLeft;
            reInject["Id"] = id;
            // A boxed int set by name reads back through the typed DisplayRowNumber property.
            reInject["DisplayRowNumber"] = 4;

            Assert.Equal("Left", ghData.GhCardPosition);
            Assert.Equal("Left", ghData["GhCardPosition"]);
            Assert.Equal(id, reInject["Id"]);
            Assert.Equal(4, reInject.DisplayRowNumber);
            // The same unknown name, asked twice, gives the same error each time.
            for (var i = 0; i < 2; i++)
            {
                // Assert.Throws<Exception> demands exactly Exception, not a derived type. Both a
                // get and a set with an unknown name must fail, and the get message includes the
                // name.
                var ex = Assert.Throws<Exception>(() => ghData["Missing"]);
                Assert.Contains("Missing", ex.Message);
                Assert.Throws<Exception>(() => reInject["Unknown"] = 1);
            }
        }

        [Fact]
        public void GhCardStatus_ResetsAndRequestsOptimization()
        {
            var status = new GhCardStatus(GhCardConstants.LeftGhCardId)
            {
                IsCardInserted = true, IsOptimized = true, LcError = "lc", MsStateBeforeError = MsOptimizeState.Idle,
                LcOptimizeState = LcOptimizeState.Standby,
            };

            // Requesting optimization clears IsOptimized, LcError and MsStateBeforeError and
            // records Idle as PreviousLcOptimizeState. LcOptimizeState itself stays at Standby.
            status.SetOptimizationRequested(true);
            Assert.True(status.IsOptimizationRequested);
            Assert.False(status.IsOptimized);
            Assert.Equal(LcOptimizeState.Standby, status.LcOptimizeState);
            Assert.Equal(LcOptimizeState.Idle, status.PreviousLcOptimizeState);
            Assert.Equal(string.Empty, status.LcError);
            Assert.Null(status.MsStateBeforeError);

            status.MsError = "ms";
            // With false only the request flag is cleared; the MsError set just before survives.
            status.SetOptimizationRequested(false);
            Assert.False(status.IsOptimizationRequested);
            Assert.Equal("ms", status.MsError);

            // This reset returns LcOptimizeState to Idle and empties MsError but keeps
            // IsCardInserted. The full Reset below also clears insertion, while Location stays "1"
            // for the left card id.
            status.ResetStatesAndErrorMessages();
            Assert.Equal(LcOptimizeState.Idle, status.LcOptimizeState);
            Assert.Equal(string.Empty, status.MsError);
            Assert.True(status.IsCardInserted);

            status.Reset();
            Assert.False(status.IsCardInserted);
            Assert.Equal("1", status.Location);
        }

        [Fact]
        public void GhCardDetails_ResetAndCopy_WithOptimizationSettings()
        {
            var details = new GhCardDetails(GhCardConstants.RightGhCardId)
            {
                SerialNo = "SN", MaxPressureAllowedInBar = 5, NoOfInjectionsPerformed = 3,
            };
            details.Status.IsCardInserted = true;
            details.OptimizationSettings.UseDefaults = false;
            details.OptimizationSettings.PercentBForOptimization = 12;

            // The copy constructor carries serial, counts and optimization settings, and gives the
            // copy its own Status object; its Location reads "2" for the right card id.
            var copy = new GhCardDetails(details);
            Assert.Equal("SN", copy.SerialNo);
            Assert.Equal(3, copy.NoOfInjectionsPerformed);
            Assert.True(copy.Status.IsCardInserted);
            Assert.Equal("2", copy.Status.Location);
            Assert.NotSame(details.Status, copy.Status);
            Assert.False(copy.OptimizationSettings.UseDefaults);
            Assert.Equal(12, copy.OptimizationSettings.PercentBForOptimization);

            // Reset on the source empties the serial, zeroes pressure and the injection count,
            // un-inserts the card and restores UseDefaults true with percent 0. The copy still
            // reads "SN", so it shares nothing that Reset touches.
            details.Reset();
            Assert.Equal(string.Empty, details.SerialNo);
            Assert.Equal(0, details.MaxPressureAllowedInBar);
            Assert.Equal(0, details.NoOfInjectionsPerformed);
            Assert.False(details.Status.IsCardInserted);
            Assert.True(details.OptimizationSettings.UseDefaults);
            Assert.Equal(0, details.OptimizationSettings.PercentBForOptimization);
            Assert.Equal("SN", copy.SerialNo);
        }

        /// <summary>
        /// Everything is fixed except the LC model, so a test can vary one module and compare.
        /// </summary>
        private static ModeSelection NewModeSelection(string lcModel = "Vanq Neo")
        {
            var lc = new LcModuleInfo { LcModel = lcModel, FlowRegime = "NanoCap", LcType = "Tandem", InjectionWorkflow = "PreconcentrationHeated", ModelName = "LC" };
            var ms = new ModuleInfo { ModelName = "Orbi 480", FamilyName = "Orbi", DriverVersion = "1.0" };
            return new ModeSelection("Nano Cart", GhInfoCapability.GhRunMode.Tandem, ms, lc);
        }

        [Fact]
        public void ModeSelection_CopiesComparesAndNamesTheDefaultMethod()
        {
            var source = NewModeSelection();
            var target = new ModeSelection();
            // The LC info is captured first to prove that Copy writes into the existing
            // LcModuleInfo instead of replacing the reference.
            var keptLc = target.LcModuleInfo;

            target.Copy(source);

            Assert.Same(keptLc, target.LcModuleInfo);
            Assert.True(target.IsSameModeSelection(source));
            Assert.Equal(GhInfoCapability.GhRunMode.Tandem, target.RunMode);
            // The name joins the cartridge, LC model and MS model names with spaces removed, then
            // the tag "DI", "30min", "default", and the two versions as "v1.2_3.4", all separated
            // by underscores and ending in ".meth".
            Assert.Equal("NanoCart_VanqNeo_Orbi480_DI_30min_default_v1.2_3.4.meth",
                target.CreateDefaultMethodName("DI", 30, new Version(1, 2), new Version(3, 4)));
        }

        [Fact]
        public void ModeSelection_DiffersOnAnyModuleOrMissingSelection()
        {
            var source = NewModeSelection();

            // A different LC model or a different MS DriverVersion makes the selections differ. A
            // null argument gives false, not an exception, and the LC model comparison ignores
            // case.
            Assert.False(source.IsSameModeSelection(NewModeSelection("Other LC")));
            var otherMs = NewModeSelection();
            otherMs.MsModuleInfo.DriverVersion = "2.0";
            Assert.False(source.IsSameModeSelection(otherMs));
            Assert.False(source.IsSameModeSelection(null));
            var caseOnly = NewModeSelection("VANQ NEO");
            Assert.True(source.IsSameModeSelection(caseOnly));
        }

        [Theory]
        [InlineData("Tandem", "NanoCap", "PreconcentrationHeated", "T_NCPCH")]
        [InlineData("Basic", "Micro", "DirectInjection", "B_MDI")]
        [InlineData("Other", "Other", "Online2D", "O_")]
        public void LcModuleInfo_ConvertsToAbbreviation(string type, string flow, string workflow, string expected)
        {
            // The rows pin the mappings: Tandem/NanoCap/PreconcentrationHeated gives "T_NCPCH" and
            // Basic/Micro/DirectInjection gives "B_MDI". The "Other"/Online2D row shows that these
            // flow and workflow values add nothing after the underscore.
            var lc = new LcModuleInfo { LcType = type, FlowRegime = flow, InjectionWorkflow = workflow };

            Assert.Equal(expected, lc.ConvertToAbbreviation());
            // IsSame ignores the case of LcType but does compare LcModel, so null against "x"
            // differs.
            Assert.True(lc.IsSame(new LcModuleInfo { LcType = type.ToUpper(), FlowRegime = flow, InjectionWorkflow = workflow }));
            Assert.False(lc.IsSame(new LcModuleInfo { LcType = type, FlowRegime = flow, InjectionWorkflow = workflow, LcModel = "x" }));
        }

        [Fact]
        public void MethodTree_CopyAppendsNodes()
        {
            var child = new MethodTreeNode { Name = "child" };
            // The collection initializer adds to an existing Children list, so the constructor
            // must create it; the same holds for Root below.
            var node = new MethodTreeNode { Children = { child } };
            var response = new MethodTreeResponse { Root = { node } };
            var lengthSource = new MethodTreeMethodLengthNode { DefaultMethodFolder = "/m", IsDefaultFileTempered = true };

            var nodeCopy = new MethodTreeNode();
            nodeCopy.Copy(node);
            var responseCopy = new MethodTreeResponse();
            responseCopy.Copy(response);
            var lengthCopy = new MethodTreeMethodLengthNode();
            lengthCopy.Copy(lengthSource);

            // Copy appends the very same node instances, not clones, as Assert.Same on the single
            // element shows.
            Assert.Same(child, Assert.Single(nodeCopy.Children));
            Assert.Same(node, Assert.Single(responseCopy.Root));
            Assert.Equal("/m", lengthCopy.DefaultMethodFolder);
            Assert.True(lengthCopy.IsDefaultFileTempered);
        }

        /// <summary>
        /// Dispose(bool) is overridden without calling the base, so Disposals counts exactly how
        /// often the base's public Dispose reaches it.
        /// </summary>
        private class CountingHeader : JobItemHeader
        {
            public int Disposals;

            protected override void Dispose(bool disposing) => Disposals++;
        }

        [Fact]
        public void JobItemHeader_StatusCopyAndDispose()
        {
            var header = new CountingHeader { Priority = JobPriority.High, SubmitTime = new DateTime(2026, 1, 2) };
            Assert.Equal(JobItemStatus.Initial, header.Status);

            header.SetItemStatus(JobItemStatus.Running, "msg");
            // The copy carries Id, status, priority and submit time, but not the disposal state of
            // its source.
            var copy = new JobItemHeader(header);
            header.Dispose();
            // The second Dispose must not reach Dispose(bool) again, which keeps Disposals at 1.
            // The once-only guard therefore sits in the public Dispose.
            header.Dispose();

            Assert.Equal(JobItemStatus.Running, copy.Status);
            Assert.Equal(header.Id, copy.Id);
            Assert.Equal(JobPriority.High, copy.Priority);
            Assert.Equal(new DateTime(2026, 1, 2), copy.SubmitTime);
            Assert.False(copy.IsDisposed);
            Assert.True(header.IsDisposed);
            Assert.Equal(1, header.Disposals);

            var json = JsonConvert.SerializeObject(copy);
            // The Json.NET round trip keeps Id and Status.
            var back = JsonConvert.DeserializeObject<JobItemHeader>(json);
            Assert.Equal(copy.Id, back.Id);
            Assert.Equal(JobItemStatus.Running, back.Status);
        }

        [Fact]
        public void WorkItems_SerializeTheirDataAndNameTheirType()
        {
            // The name "AcquireX" maps to the CommonAcquireXItem type. The anonymous parameters
            // are serialized into compact JSON in property order.
            var common = new CommonWorkItem("AcquireX", 2, new { Name = "n", Count = 3 });
            // Null parameters become the text "null", not an empty string.
            var standard = new StandardWorkItem("StandardWorkflow", 1, null);
            var job = new JobItem(common);

            Assert.Equal(WorkItems.CommonAcquireXItem, common.WorkItemType);
            Assert.Equal("{\"Name\":\"n\",\"Count\":3}", common.JsonParametersString);
            Assert.Equal(WorkItems.StandardItem, standard.WorkItemType);
            Assert.Equal("null", standard.JsonParametersString);
            Assert.Same(common, job.WorkItem);
            // A DefaultWorkItem has no type at all.
            Assert.Null(new DefaultWorkItem().WorkItemType);
        }

        /// <summary>
        /// Records the target handed to Execute and runs Body with the trigger, so a test can
        /// inject a throw or a cancellation.
        /// </summary>
        private class TestAction : ActionBase
        {
            public Action<CancellationTrigger> Body;
            public object Target;

            protected override void Execute(object actionTarget, WorkflowContextBase context, CancellationTrigger cancellationTrigger = null)
            {
                Target = actionTarget;
                Body?.Invoke(cancellationTrigger);
            }
        }

        [Fact]
        public void ActionBase_RunsExecute_AndReportsExceptionsThroughError()
        {
            var errors = new List<ActionErrorEventArgs>();
            var action = new TestAction { Body = _ => throw new InvalidOperationException("boom") };
            action.Error += (s, e) => errors.Add(e);
            var target = new object();

            // Run passes the target to Execute. An exception from Execute does not reach the
            // caller; it is reported once through Error with its message and the original
            // exception object.
            action.Run(target, null);

            Assert.Same(target, action.Target);
            var error = Assert.Single(errors);
            Assert.Equal("boom", error.Message);
            Assert.IsType<InvalidOperationException>(error.Exception);
        }

        [Fact]
        public void CancellationTrigger_RaiseUserError_RaisesAUserErrorAndCancels()
        {
            var trigger = new CancellationTrigger();
            var cancelled = new ManualResetEventSlim();
            trigger.CancellationRequested += (s, e) => cancelled.Set();
            ActionErrorEventArgs error = null;
            var action = new TestAction
            {
                Body = t =>
                {
                    t.RaiseUserError(10);
                    // The wait keeps Execute from finishing before CancellationRequested has been
                    // seen, for up to ten seconds, so the assertions after Run do not race the
                    // event.
                    Assert.True(cancelled.Wait(TimeSpan.FromSeconds(10)));
                },
            };
            action.Error += (s, e) => error = e;

            action.Run(null, null, trigger);

            Assert.True(cancelled.IsSet);
            // The user error reaches Error as an XcsUserErrorException with a fixed message, not
            // the text of the raised code.
            Assert.IsType<XcsUserErrorException>(error.Exception);
            Assert.Equal("User raised exception", error.Message);
        }

        [Fact]
        public void GroupSubmitFailure_MessageListsTheIdentifiers()
        {
            var failures = new List<XcsGroupSubmitFailureException.GroupSubmitFailure>
            {
                new XcsGroupSubmitFailureException.GroupSubmitFailure { Identifier = "G1" },
                new XcsGroupSubmitFailureException.GroupSubmitFailure { Identifier = " " },
                new XcsGroupSubmitFailureException.GroupSubmitFailure { Identifier = "G2" },
                new XcsGroupSubmitFailureException.GroupSubmitFailure { Identifier = null },
            };

            var ex = new XcsGroupSubmitFailureException(failures);

            // Blank and null identifiers are skipped and the rest are joined with ", ": G1, " ",
            // G2, null gives "G1, G2".
            Assert.Equal("G1, G2", ex.Message);
            Assert.Same(failures, ex.GroupSubmitFailures);
            // The parameterless constructor yields an empty list, not null.
            Assert.Empty(new XcsGroupSubmitFailureException().GroupSubmitFailures);
        }

        [Fact]
        public void ErrorMessageContainer_HoldsTheTexts()
        {
            Assert.Equal("Nothing to download", ErrorMessageContainer.ErrorMessageDictionary[ErrorMessageContainer.NothingToDownload]);
            Assert.Equal("Zip file name is empty", ErrorMessageContainer.ErrorMessageDictionary[ErrorMessageContainer.MethodEmptyZipFileName]);
            // CancelSessionError is a format string with two slots: the session id first, then the
            // active session.
            Assert.Equal("invalid session during cancel - session id: a, active session is b",
                string.Format(ErrorMessageContainer.ErrorMessageDictionary[ErrorMessageContainer.CancelSessionError], "a", "b"));
            // This key has no text in the dictionary, so indexing by it would throw
            // KeyNotFoundException; lookups need ContainsKey or TryGetValue.
            Assert.False(ErrorMessageContainer.ErrorMessageDictionary.ContainsKey(ErrorMessageContainer.XcalServiceAccessError));
        }

        [Fact]
        public void RunStatus_UpdatesOnlyFromTheSameJob()
        {
            var status = new ExperimentRunStatusEventArgs("job", WorkflowRunStatus.Pending, false, false, false);

            // Args for a different job id are ignored entirely, so status and flags keep their old
            // values.
            status.Update(new ExperimentRunStatusEventArgs("other", WorkflowRunStatus.Error, true, true, true));
            Assert.Equal(WorkflowRunStatus.Pending, status.RunStatus);
            Assert.False(status.CanStop);

            // Args for the same job replace the run status and all three flags.
            status.Update(new ExperimentRunStatusEventArgs("job", WorkflowRunStatus.Running, true, false, true));
            Assert.Equal(WorkflowRunStatus.Running, status.RunStatus);
            Assert.True(status.CanStop);
            Assert.False(status.CanResume);
            Assert.True(status.CanPause);
        }

        [Theory]
        [InlineData("G", " Exp experiment stopped. An error occurred at injection 2 - Inj of group G during Acquiring.")]
        [InlineData(null, " Exp experiment stopped. An error occurred at injection 2 - Inj during Acquiring.")]
        [InlineData(AcqXExperiment.GroupIdForLegacyExperiment, " Exp experiment stopped. An error occurred at injection 2 - Inj during Acquiring.")]
        public void InjectionError_ToStringNamesTheGroup(string groupId, string expected)
        {
            // The text starts with a space and names the experiment, the injection number and the
            // injection name. " of group G" is added only when the group id is neither null nor
            // GroupIdForLegacyExperiment; "m" and "d" do not appear.
            var args = new InjectionErrorEventArgs("job", "Exp", "Inj", groupId, Guid.NewGuid(), 2, WorkflowTiming.Acquiring, "m", "d");

            Assert.Equal(expected, args.ToString());
        }

        [Fact]
        public void SetFailedDeviceNames_ReplacesTheNames_AndKeepsThemOnEmptyInput()
        {
            var args = new ExperimentAcqRunEventNotifyEventArgs("job", default);

            args.SetFailedDeviceNames(new List<string> { "a", "b" });
            // The list is captured to prove that later calls refill this same instance.
            var list = args.FailedDeviceNames;
            args.SetFailedDeviceNames(new List<string> { "c" });
            // An empty list and null both leave the previous "c" in place.
            args.SetFailedDeviceNames(new List<string>());
            args.SetFailedDeviceNames(null);

            Assert.Same(list, args.FailedDeviceNames);
            Assert.Equal(new[] { "c" }, args.FailedDeviceNames);
        }

        /// <summary>
        /// Only the template name and the duration vary, so the equality tests can change one
        /// member at a time.
        /// </summary>
        private static InstrumentMethodMetadata Metadata(string name, double duration = 30) =>
            new InstrumentMethodMetadata(assetId: "a1", templateMethodName: name, methodDurationTime: duration, deleted: true);

        [Fact]
        public void MethodDownloadModels_EqualityHashTextAndJson()
        {
            var status = new GhMethodDownloadSessionStatus(GhMethodDownloadSessionState.Downloading, "s1", 0, null);
            var template = new GhMatchedMethodTemplate(Metadata("lc"), Metadata("ms"));

            // Equality is by value over the members, and equal objects give equal hashes. Changing
            // the third constructor argument from 0 to 5 breaks equality.
            Assert.Equal(status, new GhMethodDownloadSessionStatus(GhMethodDownloadSessionState.Downloading, "s1", 0, null));
            Assert.Equal(status.GetHashCode(), new GhMethodDownloadSessionStatus(GhMethodDownloadSessionState.Downloading, "s1", 0, null).GetHashCode());
            Assert.NotEqual(status, new GhMethodDownloadSessionStatus(GhMethodDownloadSessionState.Downloading, "s1", 5, null));
            // Comparing with an object of another type returns false rather than throwing.
            Assert.False(status.Equals((object)"s1"));
            Assert.Equal(template, new GhMatchedMethodTemplate(Metadata("lc"), Metadata("ms")));
            Assert.Equal(template.GetHashCode(), new GhMatchedMethodTemplate(Metadata("lc"), Metadata("ms")).GetHashCode());
            Assert.NotEqual(template, new GhMatchedMethodTemplate(Metadata("lc"), Metadata("ms", 31)));
            // Template names are compared case-sensitively.
            Assert.NotEqual(Metadata("lc"), Metadata("LC"));

            // ToString writes one "  Name: value" line per member, ending in "\n" rather than
            // Environment.NewLine.
            Assert.Contains("  SessionId: s1\n", status.ToString());
            Assert.Contains("  TemplateMethodName: lc\n", template.ToString());
            // ToJson writes camelCase names with ": " spacing, leaves out null members such as
            // errorId and message, and reads back through Json.NET into an equal object.
            var statusJson = status.ToJson();
            Assert.Contains("\"sessionId\": \"s1\"", statusJson);
            Assert.DoesNotContain("errorId", statusJson);
            Assert.DoesNotContain("message", statusJson);
            Assert.Equal(status, JsonConvert.DeserializeObject<GhMethodDownloadSessionStatus>(statusJson));
            Assert.Equal(template, JsonConvert.DeserializeObject<GhMatchedMethodTemplate>(template.ToJson()));
            Assert.Contains("\"templateMethodName\": \"ms\"", template.Ms.ToJson());
        }

        [Fact]
        public void MethodDownloadModels_RequireTheirMembers()
        {
            // An assetId alone is not enough: a required member left null throws
            // ArgumentNullException, and so does either null side of a template.
            Assert.Throws<ArgumentNullException>(() => new InstrumentMethodMetadata(assetId: "a"));
            Assert.Throws<ArgumentNullException>(() => new GhMatchedMethodTemplate(Metadata("lc"), null));
            Assert.Throws<ArgumentNullException>(() => new GhMatchedMethodTemplate(null, Metadata("ms")));
        }

        [Fact]
        public void AcquisitionSettingsAndAuditData_CopyAndJson()
        {
            var settings = new AcquisitionSettings
            {
                AcquisitionDevices = new[] { "MS", "LC" }, EndRowNumber = 9, Priority = true, StartRowNumber = 4,
            };
            settings.ConfiguredDeviceList.Add("MS", "Orbi");
            var audit = new Cfr21AuditData("logon", "Full Name", "ws", "app", "set", "note");

            // The copy gets its own arrays and dictionary, so the edits on the next two lines do
            // not reach it. StartRowNumber is not carried (4 becomes 0), while EndRowNumber 9 and
            // Priority are.
            var copy = new AcquisitionSettings(settings);
            settings.AcquisitionDevices[0] = "changed";
            settings.ConfiguredDeviceList["MS"] = "changed";
            var settingsBack = JsonConvert.DeserializeObject<AcquisitionSettings>(JsonConvert.SerializeObject(copy));
            // The audit copy constructor and a JSON round trip keep all six fields.
            var auditBack = JsonConvert.DeserializeObject<Cfr21AuditData>(JsonConvert.SerializeObject(new Cfr21AuditData(audit)));

            Assert.Equal(new[] { "MS", "LC" }, copy.AcquisitionDevices);
            Assert.Equal("Orbi", copy.ConfiguredDeviceList["MS"]);
            Assert.Equal(9, copy.EndRowNumber);
            Assert.Equal(0, copy.StartRowNumber);
            Assert.True(copy.Priority);
            Assert.Equal(new[] { "MS", "LC" }, settingsBack.AcquisitionDevices);
            Assert.Equal("Orbi", settingsBack.ConfiguredDeviceList["MS"]);
            Assert.True(settingsBack.Priority);
            Assert.Equal("logon", auditBack.LogOnName);
            Assert.Equal("Full Name", auditBack.FullName);
            Assert.Equal("ws", auditBack.WorkstationName);
            Assert.Equal("app", auditBack.ClientApplicationName);
            Assert.Equal("set", auditBack.DataSetName);
            Assert.Equal("note", auditBack.Comment);
        }

        [Fact]
        public void CopyUserText_FillsTwentySlots()
        {
            // The result always has 20 slots. A copied null becomes an empty string, and slots
            // beyond the input (index 3 here) stay null; null input yields twenty empty strings.
            var copy = SampleInformationModel.CopyUserText(new[] { "a", null, "c" });

            Assert.Equal(20, copy.Length);
            Assert.Equal(new[] { "a", string.Empty, "c" }, copy.Take(3));
            Assert.Null(copy[3]);
            Assert.All(SampleInformationModel.CopyUserText(null), s => Assert.Equal(string.Empty, s));
            Assert.Equal(20, SampleInformationModel.CopyUserText(Array.Empty<string>()).Length);
        }

        private class CountingObject : DisposableObject
        {
            public int Disposals;

            /// <summary>
            /// Counts how often the base's public Dispose reaches the override.
            /// </summary>
            protected override void Dispose(bool disposing) => Disposals++;
        }

        [Fact]
        public void DisposableObject_DisposesOnceAndRaisesDisposed()
        {
            var disposable = new CountingObject();
            var raised = 0;
            disposable.Disposed += (s, e) => raised++;

            disposable.Dispose();
            // The second call changes nothing: the override runs once and Disposed is raised once.
            disposable.Dispose();

            Assert.True(disposable.IsDisposed);
            Assert.Equal(1, disposable.Disposals);
            Assert.Equal(1, raised);
        }
    }
}
