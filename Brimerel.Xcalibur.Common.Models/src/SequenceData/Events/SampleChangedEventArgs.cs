using System;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;

namespace Brimerel.Xcalibur.Common.Models.SequenceData.Events
{
    /// <summary>
    /// event SampleInfoChanged 
    /// </summary>
    public class SampleChangedEventArgs : SequenceDataEventArgsBase
    {
        /// <summary>
        /// Static cache of the type name, filled on first access.
        /// </summary>
        private static string _className;
        /// <summary>
        /// The name of underlying sample information changed
        /// </summary>
        public override string Name => _className ?? (_className = GetType().Name);

        public Guid SequenceGuid { get; set; }

        public AcquisitionSequenceInfo AcqSequenceInfo { get; set; }
    }
}
