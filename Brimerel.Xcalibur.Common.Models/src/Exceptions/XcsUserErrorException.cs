/*
 * User-raised error exception whose severity is always Error.
 */
namespace Brimerel.Xcalibur.Common.Models.Exceptions
{
    public class XcsUserErrorException : XcsException
    {
        public XcsUserErrorException(string message) : base(message, Severity.Error)
        {
        }
    }
}
