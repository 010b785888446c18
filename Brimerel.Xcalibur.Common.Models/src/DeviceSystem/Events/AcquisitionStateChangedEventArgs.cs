using Brimerel.Xcalibur.Common.Models.Global;

namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Events
{
    /// <summary>
    /// Data that is passed along with the OnAcquisitionStateChanged event
    /// </summary>
    public sealed class AcquisitionStateChangedEventArgs : DeviceSystemEventArgsBase
    {
        private static string _className;

        /// <summary>
        /// Name is cached in a static field; the sealed class keeps it a single value.
        /// </summary>
        public override string Name => _className ?? (_className = GetType().Name);
        
        /// <summary>
        /// Status of the event streaming mechanism on the server
        /// </summary>
        public StatusStruct Status { get; set; }
    }
}
