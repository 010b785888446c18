namespace Brimerel.Xcalibur.Common.Models.Queue
{
    /// <summary>
    /// Indicates the change to be made, for example, inserted and deleted.
    /// </summary>
    public enum ChangeOperation : int
    {
        /// <summary>
        /// Indicates inserted.
        /// </summary>
        Inserted = 0,

        /// <summary>
        /// Idntifies the deleted.
        /// </summary>
        Deleted = 1,
    }
}
