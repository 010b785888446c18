using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// Fixed strings for the NanoCart position extra column; only a value of Left or Right names a
    /// card position.
    /// </summary>
    public static class CapabilityConstants
    {
        public const string GhCardPosColKey = "GhCardPosition";

        public const string GhCardPosColDisplayName = "NanoCart\u202FPosition";

        public const string GhCardPositionLeft = "Left";

        public const string GhCardPositionRight = "Right";
    }

    /// <summary>
    /// Capabilities enums
    /// </summary>
    [Flags]
    public enum CapabilityTypes : int
    {
        /// <summary>
        /// None of the Capabilities.
        /// </summary>
        None = 0,

        /// <summary>
        /// Acquisition Method supports extra columns for customization.
        /// </summary>
        ExtraColumns = 1,

        /// <summary>
        /// Acquisition Method supports Re-Inject in the Queue.
        /// </summary>
        ReInject = 2,

        /// <summary>
        /// Acquisition Method supports Gh Info.
        /// </summary>
        GhInfo = 4,
    }
}
