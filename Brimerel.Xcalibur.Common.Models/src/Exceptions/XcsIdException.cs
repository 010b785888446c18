/*
 * Exception carrying a numeric error id beside its message and optional inner exception; the
 * parameterless constructor leaves ErrorId at 0.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Brimerel.Xcalibur.Common.Models.Exceptions
{
    [ExcludeFromCodeCoverage]
    public class XcsIdException : Exception
    {
        public XcsIdException()
        {
        }

        public XcsIdException(int errorId, string message) : base(message)
        {
            ErrorId = errorId;
        }

        public int ErrorId { get; }

        public XcsIdException(int errorId, string message, Exception inner) : base(message, inner)
        {
            ErrorId = errorId;
        }
    }
}
