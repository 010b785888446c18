// Stand-in for the outside raw-data library that the models import: only the members this
// project uses, under the namespaces its using lines name. Not the library itself.

namespace ThermoFisher.CommonCore.Data.Interfaces
{
    public interface ISequenceInfo
    {
        string[] UserPrivateLabel { get; }
    }
}
