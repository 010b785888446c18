/*
 * Describes one device: its name, description, status as both an enum and a string, device type,
 * autosampler flag and an untyped acquisition status object.
 */
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;

namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Models
{
    public class DeviceDetailStatus
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public DeviceStatusEnum DeviceStatus { get; set; }
        public string Status { get; set; }
        public object AcqDeviceStatus { get; set; }
        public bool IsAutosampler { get; set; }
        public DeviceTypes DeviceType { get; set; }
    }
}
