/*
 * Names of the event streams for acquisition state, device status and acquisition service state
 * changes, shared as constants.
 */
namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants
{
    public static class DeviceSystemConstants
    {
        public const string AcquisitionStateChangedStreamName = "OnAcquisitionStateChanged";
        public const string DeviceStatusChangedStreamName = "OnDeviceSystemStatusChangedEvent";
        public const string AcquisitionServiceStateChangedStreamName = "OnAcquisitionServiceStateChangedEvent";
    }
}
