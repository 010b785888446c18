using System;
using System.Collections.Generic;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;

namespace Brimerel.Xcalibur.Common.Models.SequenceData.Events
{
    /// <summary>
    /// acq sequence list is changed.
    /// </summary>
    public class SequenceListChangedEventArgs : SequenceDataEventArgsBase
    {
        /// <summary>
        /// Static cache of the name, shared by every instance of this type.
        /// </summary>
        private static string _className;
        /// <summary>
        /// The name of underlying sample information changed
        /// </summary>
        public override string Name => _className ?? (_className = GetType().Name);

        /// <summary>
        /// Public field rather than a property, so serializers that read only properties skip it.
        /// </summary>
        public IList<(Guid guid, AcquisitionSequenceInfo acqSequenceInfo)> sequenceInfoList;
        public string InstrumentName { get; set; }

        public Guid[] SequenceIds { get; set; }
    }
}
