/*
 * Device operating modes with fixed values: On 0, Off 1, Standby 2.
 */
namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants
{
    public enum DeviceOperatingModeEnum
    {
        On = 0,
        Off = 1,
        Standby = 2
    }
}
