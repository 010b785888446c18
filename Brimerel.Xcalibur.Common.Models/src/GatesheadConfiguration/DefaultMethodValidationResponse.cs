using System;

namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents the response for default method validation tests.</summary>
    public class DefaultMethodValidationResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultMethodValidationResponse"/> class.
        /// </summary>
        public DefaultMethodValidationResponse()
        {
            // Starts empty rather than null so callers can enumerate the array without a null
            // check.
            ModifiedDefaultInstrumentMethods = Array.Empty<string>();
        }

        /// <summary>Gets or sets the modified default instrument methods.</summary>
        /// <value>The modified default instrument methods.</value>
        public string[] ModifiedDefaultInstrumentMethods { get; set; }
    }
}
