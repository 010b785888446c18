/*
 * Abstract base that groups device system event arguments and adds no members.
 */
using Brimerel.Xcalibur.Common.Models.Events;

namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Events
{
    public abstract class DeviceSystemEventArgsBase : EventArgsBase
    {
    }
}
