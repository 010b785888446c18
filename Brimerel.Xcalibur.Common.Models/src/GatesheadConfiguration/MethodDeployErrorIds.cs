using System.ComponentModel;

namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>
    /// Method deploy error codes.
    /// </summary>
    public enum MethodDeployErrorIds : ushort
    {

        /// <summary>
        /// No error found.
        /// </summary>
        [Description("No Error")]
        NoError,

        /// <summary>
        /// The recommended default method existed locally in nc2 method folder and it's modified.
        /// </summary>
        [Description("The recommended default method has already existed and modified")]
        DefaultMethodExistedAndModified,

        /// <summary>
        /// Copy default method to nanoCart Method folder failed.
        /// </summary>
        [Description("Copy default method to nanoCart Method folder failed")]
        CopyFailed

    }

}
