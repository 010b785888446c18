/*
 * Message categories; Warning is 0, so it is the default value.
 */
namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants
{
    public enum DisplayMessageType
    {
        Warning,
        Information,
        Error,
        ProgramError
    }
}
