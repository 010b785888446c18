using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model
{ 
    /// <summary>
    /// Details of a session for full method downloading.
    /// </summary>
    [DataContract(Name = "GhMethodDownloadSessionStatus")]
    public class GhMethodDownloadSessionStatus : IEquatable<GhMethodDownloadSessionStatus>, IValidatableObject
    { 
        /// <summary>
        /// The state of the session.
        /// </summary>
        /// <value>The state of the session.</value>
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public GhMethodDownloadSessionState? State { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GhMethodDownloadSessionStatus" /> class.
        /// </summary>
        /// <param name="state">The state of the session.</param>
        /// <param name="sessionId">The identifier of the session.</param>
        /// <param name="errorId">An optional identifier of the error.</param>
        /// <param name="message">An optional text message showing error or other details.</param>
        public GhMethodDownloadSessionStatus(GhMethodDownloadSessionState? state = default(GhMethodDownloadSessionState?), string sessionId = default(string), long errorId = default(long), string message = default(string))
        { 
            // The constructor assigns every argument as given and checks none of them, so a null
            // state or session id is kept.
            this.State = state;
            this.SessionId = sessionId;
            this.ErrorId = errorId;
            this.Message = message;
        }
        
        /// <summary>
        /// The identifier of the session.
        /// </summary>
        /// <value>The identifier of the session.</value>
        [DataMember(Name = "sessionId", EmitDefaultValue = false)]
        public string SessionId { get; set; }

        /// <summary>
        /// An optional identifier of the error.
        /// </summary>
        /// <value>An optional identifier of the error.</value>
        [DataMember(Name = "errorId", EmitDefaultValue = false)]
        public long ErrorId { get; set; }

        /// <summary>
        /// An optional text message showing error or other details.
        /// </summary>
        /// <value>An optional text message showing error or other details.</value>
        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text form is meant for logs and debugging; each field goes on its own line, and
            // a null field prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class GhMethodDownloadSessionStatus {\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  SessionId: ").Append(SessionId).Append("\n");
            sb.Append("  ErrorId: ").Append(ErrorId).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Members marked DataMember with EmitDefaultValue false are left out when they hold
            // their default, so an ErrorId of 0 or a null Message does not appear in the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type becomes null through the cast and compares
            // unequal.
            return this.Equals(input as GhMethodDownloadSessionStatus);
        }

        /// <summary>
        /// Returns true if GhMethodDownloadSessionStatus instances are equal
        /// </summary>
        /// <param name="input">Instance of GhMethodDownloadSessionStatus to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(GhMethodDownloadSessionStatus input)
        {
            if (input == null)
                return false;

            // Each field counts as equal when both sides are null, or when both hold equal values.
            // ErrorId is a long, so its null check always holds and the result rests on value
            // equality alone.
            return 
                (
                    this.State == input.State ||
                    (this.State != null &&
                    this.State.Equals(input.State))
                ) && 
                (
                    this.SessionId == input.SessionId ||
                    (this.SessionId != null &&
                    this.SessionId.Equals(input.SessionId))
                ) && 
                (
                    this.ErrorId == input.ErrorId ||
                    (this.ErrorId != null &&
                    this.ErrorId.Equals(input.ErrorId))
                ) && 
                (
                    this.Message == input.Message ||
                    (this.Message != null &&
                    this.Message.Equals(input.Message))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash starts at 41 and, for each field in turn, is multiplied by 59 before the
            // field's hash is added. Null strings are skipped, so two objects that are equal under
            // Equals get the same hash.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                    // State is a nullable enum; calling GetHashCode on a null State gives 0 rather
                    // than throwing.
                    hashCode = (hashCode * 59) + this.State.GetHashCode();
                if (this.SessionId != null)
                    hashCode = (hashCode * 59) + this.SessionId.GetHashCode();
                    hashCode = (hashCode * 59) + this.ErrorId.GetHashCode();
                if (this.Message != null)
                    hashCode = (hashCode * 59) + this.Message.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Nothing is checked here, so validation always succeeds.
            yield break;
        }
    }
}
