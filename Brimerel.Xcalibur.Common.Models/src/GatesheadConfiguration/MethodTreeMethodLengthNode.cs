namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents a Method Tree Method Length Node.</summary>
    public class MethodTreeMethodLengthNode : MethodTreeNode
    {
        /// <summary>Gets or sets a value indicating whether this instance is default file tempered.</summary>
        /// <value>
        /// <c>true</c> if this instance is default file tempered; otherwise, <c>false</c>.
        /// </value>
        public bool IsDefaultFileTempered { get; set; }

        /// <summary>Gets or sets a value indicating whether this instance is default file exist in GH default method folder.</summary>
        /// <value>
        /// <c>true</c> if this instance is default file exist in GH default method folder; otherwise, <c>false</c>.
        /// </value>
        public bool IsDefaultFileExistInGhDefaultMethodFolder { get; set; }

        /// <summary>Gets or sets the default method folder.</summary>
        /// <value>The default method folder.</value>
        public string DefaultMethodFolder { get; set; }

        /// <summary>Does a simple copy.</summary>
        /// <param name="source">The source.</param>
        public void Copy(MethodTreeMethodLengthNode source)
        {
            // Copies only this subclass's fields; the base Type, Name and Children are not copied
            // here.
            IsDefaultFileTempered = source.IsDefaultFileTempered;
            IsDefaultFileExistInGhDefaultMethodFolder = source.IsDefaultFileExistInGhDefaultMethodFolder;
            DefaultMethodFolder = source.DefaultMethodFolder;
        }
    }
}
