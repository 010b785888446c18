namespace TNGVIExtDataContracts
{
    /// <summary>
    /// This enumeration defines the different LC Configuration types.
    /// </summary>
    public enum GHLCType
    {
        /// <summary>
        /// Values match the order of GhRunMode.
        /// </summary>
        Basic = 0,
        Tandem = 1,
        Other = 2
    }
}
