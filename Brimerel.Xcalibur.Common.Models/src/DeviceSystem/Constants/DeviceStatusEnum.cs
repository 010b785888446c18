/*
 * Device status values are numbered implicitly from 0 (Initializing) to 16 (DirectControl) in
 * declaration order, so inserting a member shifts every later value.
 */
namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants
{
    public enum DeviceStatusEnum
    {
        Initializing,
        ReadyToDownload,
        Downloading,
        PreparingForRun,
        ReadyForRun,
        WaitingForContactClosure,
        Running,
        PostRun,
        Error,
        Busy,
        NotConnected,
        Standby,
        Off,
        ServerFailed,
        LampWarmup,
        NotReady,
        DirectControl
    }
}
