/*
 * Kinds of device, numbered implicitly from 0 with Other last.
 */
namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants
{
    public enum DeviceTypes
    {
        MS,
        LC,
        GC,
        AS,
        Detector,
        Other
    }
}
