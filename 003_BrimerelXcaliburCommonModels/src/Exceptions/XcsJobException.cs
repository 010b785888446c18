using System;
using System.Diagnostics.CodeAnalysis;

namespace Brimerel.Xcalibur.Common.Models.Exceptions
{
    /// <summary>
    /// Exception tied to a job id; the first constructor leaves the message at the framework
    /// default.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Serializable]
    public class XcsJobException : XcsException
    {
        public XcsJobException(string jobId, Severity severity)
        {
            Severity = severity;
            JobId = jobId;
        }

        public XcsJobException(string jobId, string message, Severity severity) :
            base(message, severity)
        {
            Severity = severity;
            JobId = jobId;
        }

        public XcsJobException(string jobId, string message, Severity severity, Exception inner) :
            base(message, severity, inner)
        {
            Severity = severity;
            JobId = jobId;
        }

        /// <summary>
        /// JobId is not restored on deserialization, so it comes back null.
        /// </summary>
        protected XcsJobException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public string JobId { get; }
    }
}
