/*
 * LC flow regimes with fixed values 0 to 4, with Other last.
 */
namespace TNGVIExtDataContracts
{
    public enum GHLCFlowRegime
    {
        Nano = 0,

        NanoCap = 1,

        Cap = 2,

        Micro = 3,

        Other = 4
    }
}
