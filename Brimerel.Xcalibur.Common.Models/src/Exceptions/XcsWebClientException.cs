/*
 * Keeps the HTTP status code, reason phrase and response body of a failed web client call
 * alongside the message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace Brimerel.Xcalibur.Common.Models.Exceptions
{
    /// <summary>
    ///     This exception will be thrown for a failure in a web client call
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class XcsWebClientException : Exception
    {
        public XcsWebClientException(string errorMessage, HttpStatusCode code, string reasonPhrase,
            string responseContent) : base(errorMessage)
        {
            // ErrorMessage repeats the text passed to the base Exception message.
            ErrorMessage = errorMessage;
            StatusCode = code;
            ReasonPhrase = reasonPhrase;
            ResponseContent = responseContent;
        }

        /// <summary>
        /// Copies every field from source and also nests source as the inner exception, so a
        /// wrapper carries the same details.
        /// </summary>
        public XcsWebClientException(XcsWebClientException source) : base(source.Message, source)
        {
            ErrorMessage = source.ErrorMessage;
            StatusCode = source.StatusCode;
            ReasonPhrase = source.ReasonPhrase;
            ResponseContent = source.ResponseContent;
        }

        public string ErrorMessage { get; }

        public HttpStatusCode StatusCode { get; }
        public string ReasonPhrase { get; }
        public string ResponseContent { get; }
    }
}
