/*
 * Contract for objects that carry a settable action name.
 */
namespace Brimerel.Xcalibur.Common.Models.Action
{
    public interface IActionable
    {
        string ActionName { get; set; }
    }
}
