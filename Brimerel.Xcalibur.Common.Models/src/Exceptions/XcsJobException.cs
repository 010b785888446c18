/*
 * Exception that adds a job id to XcsException's severity and serializes the id beside the base
 * data. Each constructor stores the job id and severity. GetObjectData writes the id under the key
 * JobId after the base values, and the protected constructor reads it back under that same key.
 */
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
        /// <summary>
        /// The implicit parameterless base call first sets Severity to Error, then this line
        /// replaces it; the message stays at the framework default.
        /// </summary>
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
        /// Restores the JobId that GetObjectData saved.
        /// </summary>
        protected XcsJobException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // The key must match the name written in GetObjectData, or restoring throws.
            JobId = info.GetString(nameof(JobId));
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(JobId), JobId);
        }

        public string JobId { get; }
    }
}
