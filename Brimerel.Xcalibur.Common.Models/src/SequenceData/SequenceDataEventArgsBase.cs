using System;

namespace Brimerel.Xcalibur.Common.Models.SequenceData
{
    /// <summary>
    /// Define the sequence data changed event arguments
    /// </summary>
    public abstract class SequenceDataEventArgsBase : EventArgs
    {
        /// <summary>
        /// The name of underlying sample information changed
        /// </summary>
        public abstract string Name { get; }
    }
}
