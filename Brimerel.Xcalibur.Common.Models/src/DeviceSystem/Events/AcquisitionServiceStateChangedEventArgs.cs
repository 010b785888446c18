/*
 * Event arguments carrying the new acquisition service state; Name is the runtime type name,
 * cached in a static field on first read.
 */
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;

namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Events
{
    public class AcquisitionServiceStateChangedEventArgs : DeviceSystemEventArgsBase
    {
        private static string _className;

        public override string Name => _className ?? (_className = GetType().Name);

        public AcquisitionServiceState State { get; set; }
    }
}
