/*
 * States of the acquisition service, numbered 0 to 3 in declaration order.
 */
namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants
{
    public enum AcquisitionServiceState
    {
        Running,
        Paused,
        Resumed,
        Stopped
    }
}
