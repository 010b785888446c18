namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>
    /// GH configuration type. 
    /// </summary>
    public enum GhConfigurationType
    {
        /// <summary>
        /// Non gh machine type
        /// </summary>
        NonGH,

        /// <summary>
        /// 1 LC stack for GH
        /// </summary>
        GHLCOnly,

        /// <summary>
        /// 1 MS stack for GH
        /// </summary>
        GHMSOnly,

        /// <summary>
        /// 2 LC and 2 MS stacks for GH
        /// </summary>
        FullGh

    }

}
