/*
 * Event arguments carrying a device's detailed status; Name returns the runtime type name,
 * computed on first read and cached in a static field.
 */
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Models;

namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Events
{
    public class DeviceStatusChangedEventArgs : DeviceSystemEventArgsBase
    {
        private static string _className;

        public override string Name => _className ?? (_className = GetType().Name);

        /// <summary>
        /// Detailed status of the device
        /// </summary>
        public DeviceDetailStatus DeviceStatus { get; set; }
    }
}
