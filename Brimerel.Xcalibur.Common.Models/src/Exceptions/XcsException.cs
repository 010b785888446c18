using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Brimerel.Xcalibur.Common.Models.Exceptions
{
    /// <summary>
    /// Base exception carrying a Severity, defaulting to Error.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Serializable]
    public class XcsException : Exception
    {
        /// <summary>
        /// The level of problem this represents.
        /// </summary>
        public Severity Severity { get; protected set; }

        /// <summary>
        /// Default constructor for an unspecified exception
        /// </summary>
        public XcsException() => Severity = Severity.Error;

        /// <summary>
        /// Exception for a specific severity level with no error message
        /// </summary>
        /// <param name="severity"> the severity of the exception </param>
        public XcsException(Severity severity) => Severity = severity;

        /// <summary>
        /// Exception with a message for a specific severity level.
        /// </summary>
        /// <param name="message">Message to be associated with this exception.</param>
        /// <param name="severity"> the severity of the exception </param>
        public XcsException(string message, Severity severity) : base(message) => Severity = severity;


        /// <summary>
        /// Exception that is wrapping a lower level exception.
        /// </summary>
        /// <param name="message">Message to be associated with this exception.</param>
        /// <param name="severity">>Instances the severity to the passed value. </param>
        /// <param name="inner">The lower level exception that raised this exception.</param>
        public XcsException(string message, Severity severity, Exception inner)
          : base(message, inner) => Severity = severity;

        /// <summary>
        /// Serializable copy constructor.
        /// Note this will break if any subclasses include additional private members to this class since it won't call
        /// this constructor in that case.  The subclass must add their own serializable constructors.
        /// </summary>
        /// <param name="info">Serializes the info.</param>
        /// <param name="context">The context.</param>
        protected XcsException(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
            Severity = (Severity)info.GetInt32(nameof(Severity));
        }

        /// <summary>
        /// Saves the Severity beside the base exception's data.
        /// </summary>
        /// <param name="info">Serializes the info.</param>
        /// <param name="context">The context.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(Severity), (int)Severity);
        }
    }
}
