/*
 * LC injection workflows with fixed values 0 to 4; DirectInjection is the default.
 */
namespace TNGVIExtDataContracts
{
    public enum GHLCInjectionWorkflow
    {
        DirectInjection = 0,

        PreconcentrationAmbient = 1,

        PreconcentrationHeated = 2,

        Online2D = 3,

        Other = 4
    }
}
