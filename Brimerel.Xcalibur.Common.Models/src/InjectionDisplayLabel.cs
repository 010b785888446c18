/*
 * Injection labels; No is 0 and so is the default.
 */
namespace Brimerel.Xcalibur.Common.Models
{
    public enum InjectionDisplayLabel
    {
        No = 0,
        Stopped = 1,
        Reinjected = 2
    }
}
