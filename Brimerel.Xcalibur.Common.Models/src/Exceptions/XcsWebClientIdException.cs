/*
 * Web client exception with an added numeric error id.
 */
using System.Net;

namespace Brimerel.Xcalibur.Common.Models.Exceptions
{
    public class XcsWebClientIdException : XcsWebClientException
    {
        public int ErrorId { get; }

        public XcsWebClientIdException(int errorId, string errorMessage, HttpStatusCode code, string reasonPhrase, string responseContent) :
            base(errorMessage, code, reasonPhrase, responseContent)
        {
            ErrorId = errorId;
        }

        /// <summary>
        /// Takes all HTTP details from inner and keeps it as the inner exception, adding only the
        /// id.
        /// </summary>
        public XcsWebClientIdException(int errorId, XcsWebClientException inner) : base(inner)
        {
            ErrorId = errorId;
        }
    }
}
