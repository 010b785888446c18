// Stand-in for the outside raw-data library that the models import: only the members this
// project uses, under the namespaces its using lines name. Not the library itself.

namespace ThermoFisher.CommonCore.Data.Business
{
    public class SampleInformation
    {
        public string Path { get; set; }

        public string SampleName { get; set; }

        public string RawFileName { get; set; }

        public double InjectionVolume { get; set; }

        public string Vial { get; set; }

        public string InstrumentMethodFile { get; set; }

        public string ProcessingMethodFile { get; set; }

        public string SampleId { get; set; }

        public string[] UserText { get; set; }
    }
}
