namespace TNGVIExtDataContracts
{
    /// <summary>
    /// This enumeration defines the various states that the Gateshead LC device can have.
    /// </summary>
    public enum GHLCState
    {
        /// <summary>
        /// Unknown is 0, the default for an unset value.
        /// </summary>
        Unknown = 0,
        Idle = 1,
        Equilibrating = 2,
        Separating = 3,
        Error = 4
    }
}
