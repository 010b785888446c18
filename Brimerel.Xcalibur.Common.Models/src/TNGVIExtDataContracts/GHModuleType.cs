/*
 * Module kinds with fixed values: MS 0, LC 1, Other 2.
 */
namespace TNGVIExtDataContracts
{
    public enum GHModuleType
    {
        MS = 0,
        LC = 1,
        Other = 2,
    }
}
