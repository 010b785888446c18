using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Brimerel.Xcalibur.Common.Models.Experiment.Constants;

namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model
{
    /// <summary>
    /// GhMatchedMethodTemplate
    /// </summary>
    [DataContract(Name = "GhMatchedMethodTemplate")]
    public class GhMatchedMethodTemplate : IEquatable<GhMatchedMethodTemplate>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GhMatchedMethodTemplate" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        protected GhMatchedMethodTemplate() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="GhMatchedMethodTemplate" /> class.
        /// </summary>
        /// <param name="lc">lc (required).</param>
        /// <param name="ms">ms (required).</param>
        public GhMatchedMethodTemplate(InstrumentMethodMetadata lc = default, InstrumentMethodMetadata ms = default)
        {
            // to ensure "lc" is required (not null)
            Lc = lc ?? throw new ArgumentNullException("lc is a required property for GhMatchedMethodTemplate and cannot be null");

            // to ensure "ms" is required (not null)
            Ms = ms ?? throw new ArgumentNullException("ms is a required property for GhMatchedMethodTemplate and cannot be null");
        }
  
        /// <summary>
        /// Gets or Sets Lc
        /// </summary>
        [DataMember(Name = "lc", IsRequired = true, EmitDefaultValue = false)]
        public InstrumentMethodMetadata Lc { get; set; }

        /// <summary>
        /// Gets or Sets Ms
        /// </summary>
        [DataMember(Name = "ms", IsRequired = true, EmitDefaultValue = false)]
        public InstrumentMethodMetadata Ms { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class GhMatchedMethodTemplate {\n");
            sb.Append("  Lc: ").Append(Lc).Append("\n");
            sb.Append("  Ms: ").Append(Ms).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-matching type becomes null and so compares unequal.
            return this.Equals(input as GhMatchedMethodTemplate);
        }

        /// <summary>
        /// Returns true if GhMatchedMethodTemplate instances are equal
        /// </summary>
        /// <param name="input">Instance of GhMatchedMethodTemplate to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(GhMatchedMethodTemplate input)
        {
            if (input == null)
                return false;

            // Two null members count as equal. Otherwise equality depends on
            // InstrumentMethodMetadata.Equals.
            return 
                (
                    this.Lc == input.Lc ||
                    (this.Lc != null &&
                    this.Lc.Equals(input.Lc))
                ) && 
                (
                    this.Ms == input.Ms ||
                    (this.Ms != null &&
                    this.Ms.Equals(input.Ms))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts at 41 and multiplies by 59 for each non-null member. Overflow wraps. With
            // both members null the result is 41.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.Lc != null)
                    hashCode = (hashCode * 59) + this.Lc.GetHashCode();
                if (this.Ms != null)
                    hashCode = (hashCode * 59) + this.Ms.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No extra validation rules apply; the lc and ms null checks happen only in the
            // constructor.
            yield break;
        }
    }

}
