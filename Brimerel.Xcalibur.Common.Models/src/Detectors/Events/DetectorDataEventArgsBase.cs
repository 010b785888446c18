/*
 * Abstract base that groups detector data event arguments and adds no members.
 */
using Brimerel.Xcalibur.Common.Models.Events;

namespace Brimerel.Xcalibur.Common.Models.Detectors.Events
{
    public abstract class DetectorDataEventArgsBase : EventArgsBase
    {
    }
}
