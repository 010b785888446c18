/*
 * Card sides with fixed values: Left 0, Right 1.
 */
namespace TNGVIExtDataContracts
{
    public enum GHCardLocation
    {
        Left = 0,
        Right = 1,
    }
}
