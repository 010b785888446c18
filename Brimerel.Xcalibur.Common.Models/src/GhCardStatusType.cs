/*
 * Card states valued 1 to 3; zero, the default, names none.
 */
namespace Brimerel.Xcalibur.Common.Models
{
    public enum GhCardStatusType
    {
        Ejected = 1,
        Inserted = 2,
        InsertAndOptimized = 3
    }
}
