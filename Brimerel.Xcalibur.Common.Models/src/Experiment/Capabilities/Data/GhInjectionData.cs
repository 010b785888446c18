/*
 * Capability data holding GhCardPosition, which the base indexer reaches by name; the type and
 * full name are cached in static fields.
 */
using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data
{
    public class GhInjectionData : BaseCapabilityData
    {
        private static Type _classType;
        private static string _className;

        public string GhCardPosition { get; set; }

        protected override Type ClassType => _classType ?? (_classType = GetType());

        protected override string ClassName => _className ?? (_className = GetType().FullName);
    }
}
