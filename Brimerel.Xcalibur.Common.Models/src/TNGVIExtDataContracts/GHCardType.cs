/*
 * Card kinds with fixed values 0 to 2; Analytical is the default.
 */
namespace TNGVIExtDataContracts
{
    public enum GHCardType
    {
        Analytical = 0,
        Infusion = 1,
        Diagnostics = 2,
    }
}
