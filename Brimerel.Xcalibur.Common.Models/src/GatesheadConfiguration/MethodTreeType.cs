namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>
    /// The types for the methods in 4 level tree categories.
    /// </summary>
    public enum MethodTreeType
    {
        /// <summary>
        /// The type for application mode. 
        /// </summary>
        ApplicationMode = 1,

        /// <summary>
        /// The type for application type, it's child node of application mode type.
        /// </summary>
        ApplicationType = 2,

        /// <summary>
        /// The type for method type, it's chlid node of application type type.
        /// </summary>
        MethodType = 3,

        /// <summary>
        /// The type for method length, it's child node of method type type.
        /// </summary>
        MethodLength = 4

    }

}
