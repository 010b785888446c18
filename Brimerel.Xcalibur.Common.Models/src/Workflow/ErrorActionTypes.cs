using System;

namespace Brimerel.Xcalibur.Common.Models.Workflow
{
    /// <summary>
    /// Action Types to be taken when the exception occurs.
    /// </summary>
    public enum ErrorActionTypes : int
    {
        /// <summary>
        /// Pause error action type.
        /// </summary>
        Pause = 0,

        /// <summary>
        /// Terminate error action type.
        /// </summary>
        TerminateExceptAcquisitionError = 1,

        /// <summary>
        /// Terminate error action type.
        /// </summary>
        Terminate = 9,
    }
}
