using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Models;

namespace Brimerel.Xcalibur.Service.Contracts.Common.Client
{
    /// <summary>
    /// The instrument system and its devices.
    /// </summary>
    public interface ISystemMonitorClient
    {
        /// <summary>Gets the status of every device.</summary>
        Task<DeviceDetailStatus[]> GetAllDevicesStatus();

        /// <summary>Sets the operating mode of every device.</summary>
        Task SetAllDevicesOperatingMode(DeviceOperatingModeEnum mode);

        /// <summary>Sets the operating mode of the named device.</summary>
        Task SetDeviceOperatingMode(string deviceName, DeviceOperatingModeEnum mode);

        /// <summary>Gets the system information.</summary>
        Task<SystemInfo> GetSystemInformation();

        /// <summary>Tells whether the service answers.</summary>
        Task<bool> GetHealthCheck();
    }
}
