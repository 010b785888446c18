/*
 * Capability data for a reinjected sample: an id, the original raw file name without extension, a
 * display row number and a display label.
 */
using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data
{
    public class ReInjectData : BaseCapabilityData
    {
        private static Type _classType;
        private static string _className;

        /// <summary>
        /// Defaults are an empty Guid, an empty file name, row 0 and label No, so no property
        /// starts null.
        /// </summary>
        public ReInjectData()
        {
            Id = Guid.Empty;
            OriginalRawFileNameWithoutExtension = string.Empty;
            DisplayRowNumber = 0;
            DisplayLabel = InjectionDisplayLabel.No;
        }

        public Guid Id { get; set; }

        public string OriginalRawFileNameWithoutExtension { get; set; }

        public int DisplayRowNumber { get; set; }

        public InjectionDisplayLabel DisplayLabel { get; set; }

        protected override Type ClassType => _classType ?? (_classType = GetType());

        protected override string ClassName => _className ?? (_className = GetType().FullName);
    }
}
