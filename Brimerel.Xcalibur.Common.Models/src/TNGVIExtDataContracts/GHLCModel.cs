/*
 * LC models with fixed values 0 to 2; Other is 2.
 */
namespace TNGVIExtDataContracts
{
    public enum GHLCModel
    {
        RSLCNano = 0,

        GatesheadLC = 1,

        Other = 2,
    }
}
