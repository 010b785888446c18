using System.Resources;

namespace Brimerel.Xcalibur.Common.Models.Global
{
    /// <summary>
    /// Declares the data structure for the Sequence, that includes lifetime and busy status.
    /// We can extend else where with more properties using this interface.
    /// </summary>
    public interface IStatusStruct
    {
        /// <summary>
        /// Gets or sets the status of fetch queue items whether it is busy or idle.
        /// True indicates busy.
        /// </summary>
        bool IsBusy { get; set; }
    }
}
