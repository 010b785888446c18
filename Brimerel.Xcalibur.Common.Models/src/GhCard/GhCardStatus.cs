namespace Brimerel.Xcalibur.Common.Models.GhCard
{
    /// <summary>
    /// Used as payload for many of the GH card events. Basically contains the overall status
    /// of the GhCard that raised the event.
    /// </summary>
    public class GhCardStatus
    {
        /// <summary>
        /// Has to be static as <see cref="GhCardStatus"/> occurs in many events
        /// </summary>
        private static string _className;

        /// <summary>
        /// Parameterless constructor leaves every flag false and every enum at its zero value;
        /// strings stay null rather than empty until Reset or a state method runs.
        /// </summary>
        public GhCardStatus()
        {
        }

        /// <summary>
        /// Calls Reset so a new status starts with empty error strings instead of null, and with
        /// both optimize states and their previous values at Idle.
        /// </summary>
        public GhCardStatus(string location)
        {
            Location = location;
            Reset();
        }

        /// <summary>
        /// Field-by-field copy used to snapshot a status for queued events; any property added to
        /// the class must also be copied here or snapshots will silently lose it.
        /// </summary>
        public GhCardStatus(GhCardStatus source)
        {
            Location = source.Location;
            IsOptimizationRequested = source.IsOptimizationRequested;
            IsOptimized = source.IsOptimized;
            IsCardInserted = source.IsCardInserted;
            IsCardActive = source.IsCardActive;
            LcOptimizeState = source.LcOptimizeState;
            PreviousLcOptimizeState = source.PreviousLcOptimizeState;
            MsOptimizeState = source.MsOptimizeState;
            PreviousMsOptimizeState = source.PreviousMsOptimizeState;
            LcErrorId = source.LcErrorId;
            LcError = source.LcError;
            LcIsCancelled = source.LcIsCancelled;
            LcIsStabilized = source.LcIsStabilized;
            MsErrorId = source.MsErrorId;
            MsError = source.MsError;
            MsIsCancelled = source.MsIsCancelled;
            MsStateBeforeError = source.MsStateBeforeError;
        }

        /// <summary>
        /// Gets the name of this class
        /// </summary>
        public string Name => _className ?? (_className = GetType().Name);

        /// <summary>
        /// This is probably useful in creating log statements and GUI display (not really used)
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// True if optimization has been requested
        /// </summary>
        public bool IsOptimizationRequested { get; set; }

        /// <summary>
        /// True when optimization is finished
        /// </summary>
        public bool IsOptimized { get; set; }

        /// <summary>
        /// True if the card is inserted
        /// </summary>
        public bool IsCardInserted { get; set; }

        /// <summary>
        /// Read from card - not used by client.
        /// </summary>
        public bool IsCardActive { get; set; }

        /// <summary>
        /// Current state of the LC optimization
        /// </summary>
        public LcOptimizeState LcOptimizeState { get; set; }

        /// <summary>
        /// Used in logging only
        /// </summary>
        public LcOptimizeState PreviousLcOptimizeState { get; set; }

        /// <summary>
        /// Current state of the MS optimization (includes the time from LC stabilized)
        /// </summary>
        public MsOptimizeState MsOptimizeState { get; set; }

        /// <summary>
        /// Used in logging only
        /// </summary>
        public MsOptimizeState PreviousMsOptimizeState { get; set; }

        /// <summary>
        /// Used in some cases in the client - to provide GUI with number that clients can use to find apprpriate message
        /// </summary>
        public string LcErrorId { get; set; }

        /// <summary>
        /// If there was an LC error, this has LC-specific error string
        /// </summary>
        public string LcError { get; set; }

        /// <summary>
        /// Set True as soon as LC error occurs or when it stabilizes
        /// </summary>
        public bool LcIsStabilized { get; set; }

        /// <summary>
        /// True if optimization was cancelled. Once this is True, the rest of the status is not valid
        /// until after reset as in the client - it just ignores unwanted status after optimization has been cancelled
        /// However the server sends additional status after the optimization has been cancelled.
        /// </summary>
        public bool LcIsCancelled { get; set; }

        /// <summary>
        /// Has to match the MsOptimizeState at the time of the error. See description in <see cref="MsOptimizeState"/>
        /// </summary>
        public string MsErrorId { get; set; }

        /// <summary>
        /// If there was an MS error, this has a string corresponding to the error
        /// </summary>
        public string MsError { get; set; }

        /// <summary>
        /// True if optimization was cancelled. Once this is True, the rest of the status is not valid
        /// until after reset as in the client - it just ignores unwanted status after optimization has been cancelled
        /// However the server sends additional status after the optimization has been cancelled.
        /// </summary>
        public bool MsIsCancelled { get; set; }

        /// <summary>
        /// This is only used in server - helps when cancelling optimization.
        /// Once an error occurs this may be set. If there is no error, this is null.
        /// </summary>
        public MsOptimizeState? MsStateBeforeError { get; set; }

        /// <summary>
        /// Reset since optimization is in progress
        /// </summary>
        public void Reset()
        {
            // Clears card presence and optimization flags first, then delegates the rest so the
            // two reset paths cannot drift apart.
            IsCardInserted = false;
            IsCardActive = false;
            IsOptimized = IsOptimizationRequested = false;
            ResetStatesAndErrorMessages();
        }

        /// <summary>
        /// This is usually used upon receipt of optimization request command coming from either LC or MS.
        /// </summary>
        /// <param name="requested">True if optimization is requested. Normally this is always true,
        /// because this function is always being called only upon receipt of event indicating a request.
        /// But just in case it's false, when the response to the OptimizationRequestSent event indicates
        /// that it is not requested, false can be passed in, and nothing will happen.</param>
        public void SetOptimizationRequested(bool requested)
        {
            // Stored even when false, so a false response clears the request flag without touching
            // any other state.
            IsOptimizationRequested = requested;
            if (requested)
            {
                // Statuses need to be reset because it's about to be optimized.
                SetStatusCorrespondingToOptimizationStart();
            }
        }

        /// <summary>
        /// Unlike ResetStatesAndErrorMessages, current states go to Standby while previous states
        /// go to Idle, so logging shows an Idle to Standby transition at the start.
        /// </summary>
        private void SetStatusCorrespondingToOptimizationStart()
        {
            LcOptimizeState = LcOptimizeState.Standby;
            MsOptimizeState = MsOptimizeState.Standby;
            PreviousLcOptimizeState = LcOptimizeState.Idle;
            PreviousMsOptimizeState = MsOptimizeState.Idle;
            MsErrorId = MsError = LcError = string.Empty;
            LcErrorId = string.Empty;
            IsOptimized = false;
            LcIsStabilized = LcIsCancelled = MsIsCancelled = false;
            MsStateBeforeError = null;
        }

        /// <summary>
        /// This is basically the same as <see cref="Reset"/> except it doesn't touch
        /// <see cref="IsCardInserted"/>, <see cref="IsCardActive"/>, <see cref="IsOptimized"/> or
        /// <see cref="IsOptimizationRequested"/>
        /// </summary>
        public void ResetStatesAndErrorMessages()
        {
            // Chained assignment sets both current and previous to Idle, so no transition is
            // logged after this reset.
            PreviousLcOptimizeState = LcOptimizeState = LcOptimizeState.Idle;
            PreviousMsOptimizeState = MsOptimizeState = MsOptimizeState.Idle;
            MsErrorId = MsError = LcError = LcErrorId = string.Empty;
            LcIsStabilized = LcIsCancelled = MsIsCancelled = false;
            MsStateBeforeError = null;
        }
    }
}
