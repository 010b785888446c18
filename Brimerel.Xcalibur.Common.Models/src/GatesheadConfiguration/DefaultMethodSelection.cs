namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents the default method selection.</summary>
    public class DefaultMethodSelection : ModeSelection
    {
        /// <summary>Gets or sets the length of the method.</summary>
        /// <value>The length of the method.</value>
        public double MethodLength { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DefaultMethodSelection"/> is for
        /// instrument setup.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is for instrument setup; otherwise, <c>false</c>.
        /// </value>
        public bool IsForInstSetup { get; set; }

        /// <summary>Gets or sets a value indicating whether [overwrite default method].</summary>
        /// <value>
        /// <c>true</c> if [overwrite default method]; otherwise, <c>false</c>.
        /// </value>
        public bool OverwriteDefaultMethod { get; set; }

        /// <summary>
        /// Gets or sets the application mode. Valid values are "normal", "maintenance", and "default".
        /// </summary>
        /// <value>The application mode.</value>
        public string ApplicationMode { get; set; }

        /// <summary>
        /// Gets or sets the type of the application. Valid values are "WCQ", "MCQ", and "Nano".
        /// </summary>
        /// <value>The type of the application.</value>
        public string ApplicationType { get; set; }

        /// <summary>Gets or sets the type of the method.</summary>
        /// <value>The type of the method.</value>
        public string MethodType { get; set; }
    }
}
