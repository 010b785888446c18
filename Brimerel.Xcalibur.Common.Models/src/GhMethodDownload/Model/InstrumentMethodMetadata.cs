using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model
{ 
    /// <summary>
    /// Metadata about a &#x60;CardType&#x60; and &#x60;TemplateMethodName&#x60; combination.
    /// </summary>
    [DataContract(Name = "InstrumentMethodMetadata")]
    public class InstrumentMethodMetadata : IEquatable<InstrumentMethodMetadata>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentMethodMetadata" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected InstrumentMethodMetadata() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentMethodMetadata" /> class.
        /// </summary>
        /// <param name="assetId">The AssetId for the InstrumentMethodMetadata</param>
        /// <param name="displayName">The DisplayName for the InstrumentMethodMetadata</param>
        /// <param name="cardType">The CardType for the InstrumentMethodMetadata</param>
        /// <param name="methodType">The MethodType for the InstrumentMethodMetadata</param>
        /// <param name="templateMethodName">The name of the template method for which this set of metadata fields applies (required).</param>
        /// <param name="description">The Description for the InstrumentMethodMetadata</param>
        /// <param name="cardModel">The CardModel for the InstrumentMethodMetadata</param>
        /// <param name="applicationMode">The ApplicationMode for the InstrumentMethodMetadata</param>
        /// <param name="applicationType">The ApplicationType for the InstrumentMethodMetadata</param>
        /// <param name="instMethodType">The InstMethodType for the InstrumentMethodMetadata</param>
        /// <param name="methodRun">The MethodRun for the InstrumentMethodMetadata</param>
        /// <param name="columnLength">The ColumnLength for the InstrumentMethodMetadata</param>
        /// <param name="columnDiameter">The ColumnDiameter for the InstrumentMethodMetadata</param>
        /// <param name="methodDurationTime">The MethodDurationTime for the InstrumentMethodMetadata</param>
        /// <param name="msTemplateMethodFileVersion">The MsTemplateMethodFileVersion for the InstrumentMethodMetadata</param>
        /// <param name="msModel">The MsModel for the InstrumentMethodMetadata</param>
        /// <param name="msFamily">The MsFamily for the InstrumentMethodMetadata</param>
        /// <param name="isFaimsConfigured">The IsFaimsConfigured for the InstrumentMethodMetadata</param>
        /// <param name="lcTemplateMethodFileVersion">The LcTemplateMethodFileVersion for the InstrumentMethodMetadata</param>
        /// <param name="lcDriverId">The LcDriverId for the InstrumentMethodMetadata</param>
        /// <param name="lcFlowRegime">The LcFlowRegime for the InstrumentMethodMetadata</param>
        /// <param name="lcType">The LcType for the InstrumentMethodMetadata</param>
        /// <param name="lcInjectionWorkflow">The LcInjectionWorkflow for the InstrumentMethodMetadata</param>
        /// <param name="crc">The Crc for the InstrumentMethodMetadata</param>
        /// <param name="deleted">The Deleted for the InstrumentMethodMetadata</param>
        /// <param name="uploadTimestamp">The UploadTimestamp for the InstrumentMethodMetadata</param>
        /// <param name="lastUpdatedTimestamp">The LastUpdatedTimestamp for the InstrumentMethodMetadata</param>
        public InstrumentMethodMetadata(string assetId = default(string), string displayName = default(string), string cardType = default(string), string methodType = default(string), string templateMethodName = default(string), string description = default(string), string cardModel = default(string), string applicationMode = default(string), string applicationType = default(string), string instMethodType = default(string), string methodRun = default(string), string columnLength = default(string), string columnDiameter = default(string), double methodDurationTime = default(double), string msTemplateMethodFileVersion = default(string), string msModel = default(string), string msFamily = default(string), bool isFaimsConfigured = default(bool), string lcTemplateMethodFileVersion = default(string), string lcDriverId = default(string), string lcFlowRegime = default(string), string lcType = default(string), string lcInjectionWorkflow = default(string), string crc = default(string), bool deleted = default(bool), DateTime uploadTimestamp = default(DateTime), DateTime lastUpdatedTimestamp = default(DateTime))
        {
            // to ensure "templateMethodName" is required (not null)
            if (templateMethodName == null)
            {
                // TemplateMethodName is the only argument that is required; any other argument may
                // be null or left at its default.
                throw new System.ArgumentNullException("templateMethodName is a required property for InstrumentMethodMetadata and cannot be null");
            }
            // Only this constructor enforces the rule. The protected constructor used for JSON,
            // and the public setter, can both leave TemplateMethodName null.
            this.TemplateMethodName = templateMethodName;
            this.AssetId = assetId;
            this.DisplayName = displayName;
            this.CardType = cardType;
            this.MethodType = methodType;
            this.Description = description;
            this.CardModel = cardModel;
            this.ApplicationMode = applicationMode;
            this.ApplicationType = applicationType;
            this.InstMethodType = instMethodType;
            this.MethodRun = methodRun;
            this.ColumnLength = columnLength;
            this.ColumnDiameter = columnDiameter;
            // Zero is the default. Because EmitDefaultValue is false, a duration of exactly 0 is
            // dropped from the JSON.
            this.MethodDurationTime = methodDurationTime;
            this.MsTemplateMethodFileVersion = msTemplateMethodFileVersion;
            this.MsModel = msModel;
            this.MsFamily = msFamily;
            // False is the default, so a false value is left out of the serialized output, the
            // same as a value that was never set.
            this.IsFaimsConfigured = isFaimsConfigured;
            this.LcTemplateMethodFileVersion = lcTemplateMethodFileVersion;
            this.LcDriverId = lcDriverId;
            this.LcFlowRegime = lcFlowRegime;
            this.LcType = lcType;
            this.LcInjectionWorkflow = lcInjectionWorkflow;
            this.Crc = crc;
            // Deleted works the same way: when it is false, the field is not written at all.
            this.Deleted = deleted;
            // A DateTime left at its default of DateTime.MinValue is omitted when serialized.
            this.UploadTimestamp = uploadTimestamp;
            this.LastUpdatedTimestamp = lastUpdatedTimestamp;
        }
        
        /// <summary>
        /// The AssetId for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The AssetId for the InstrumentMethodMetadata</value>
        [DataMember(Name = "assetId", EmitDefaultValue = false)]
        public string AssetId { get; set; }

        /// <summary>
        /// The DisplayName for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The DisplayName for the InstrumentMethodMetadata</value>
        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// The CardType for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The CardType for the InstrumentMethodMetadata</value>
        [DataMember(Name = "cardType", EmitDefaultValue = false)]
        public string CardType { get; set; }

        /// <summary>
        /// The MethodType for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The MethodType for the InstrumentMethodMetadata</value>
        [DataMember(Name = "methodType", EmitDefaultValue = false)]
        public string MethodType { get; set; }

        /// <summary>
        /// The name of the template method for which this set of metadata fields applies.
        /// </summary>
        /// <value>The name of the template method for which this set of metadata fields applies.</value>
        [DataMember(Name = "templateMethodName", IsRequired = true, EmitDefaultValue = false)]
        public string TemplateMethodName { get; set; }

        /// <summary>
        /// The Description for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The Description for the InstrumentMethodMetadata</value>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// The CardModel for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The CardModel for the InstrumentMethodMetadata</value>
        [DataMember(Name = "cardModel", EmitDefaultValue = false)]
        public string CardModel { get; set; }

        /// <summary>
        /// The ApplicationMode for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The ApplicationMode for the InstrumentMethodMetadata</value>
        [DataMember(Name = "applicationMode", EmitDefaultValue = false)]
        public string ApplicationMode { get; set; }

        /// <summary>
        /// The ApplicationType for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The ApplicationType for the InstrumentMethodMetadata</value>
        [DataMember(Name = "applicationType", EmitDefaultValue = false)]
        public string ApplicationType { get; set; }

        /// <summary>
        /// The InstMethodType for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The InstMethodType for the InstrumentMethodMetadata</value>
        [DataMember(Name = "instMethodType", EmitDefaultValue = false)]
        public string InstMethodType { get; set; }

        /// <summary>
        /// The MethodRun for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The MethodRun for the InstrumentMethodMetadata</value>
        [DataMember(Name = "methodRun", EmitDefaultValue = false)]
        public string MethodRun { get; set; }

        /// <summary>
        /// The ColumnLength for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The ColumnLength for the InstrumentMethodMetadata</value>
        [DataMember(Name = "columnLength", EmitDefaultValue = false)]
        public string ColumnLength { get; set; }

        /// <summary>
        /// The ColumnDiameter for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The ColumnDiameter for the InstrumentMethodMetadata</value>
        [DataMember(Name = "columnDiameter", EmitDefaultValue = false)]
        public string ColumnDiameter { get; set; }

        /// <summary>
        /// The MethodDurationTime for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The MethodDurationTime for the InstrumentMethodMetadata</value>
        [DataMember(Name = "methodDurationTime", EmitDefaultValue = false)]
        public double MethodDurationTime { get; set; }

        /// <summary>
        /// The MsTemplateMethodFileVersion for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The MsTemplateMethodFileVersion for the InstrumentMethodMetadata</value>
        [DataMember(Name = "msTemplateMethodFileVersion", EmitDefaultValue = false)]
        public string MsTemplateMethodFileVersion { get; set; }

        /// <summary>
        /// The MsModel for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The MsModel for the InstrumentMethodMetadata</value>
        [DataMember(Name = "msModel", EmitDefaultValue = false)]
        public string MsModel { get; set; }

        /// <summary>
        /// The MsFamily for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The MsFamily for the InstrumentMethodMetadata</value>
        [DataMember(Name = "msFamily", EmitDefaultValue = false)]
        public string MsFamily { get; set; }

        /// <summary>
        /// The IsFaimsConfigured for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The IsFaimsConfigured for the InstrumentMethodMetadata</value>
        [DataMember(Name = "isFaimsConfigured", EmitDefaultValue = false)]
        public bool IsFaimsConfigured { get; set; }

        /// <summary>
        /// The LcTemplateMethodFileVersion for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The LcTemplateMethodFileVersion for the InstrumentMethodMetadata</value>
        [DataMember(Name = "lcTemplateMethodFileVersion", EmitDefaultValue = false)]
        public string LcTemplateMethodFileVersion { get; set; }

        /// <summary>
        /// The LcDriverId for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The LcDriverId for the InstrumentMethodMetadata</value>
        [DataMember(Name = "lcDriverId", EmitDefaultValue = false)]
        public string LcDriverId { get; set; }

        /// <summary>
        /// The LcFlowRegime for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The LcFlowRegime for the InstrumentMethodMetadata</value>
        [DataMember(Name = "lcFlowRegime", EmitDefaultValue = false)]
        public string LcFlowRegime { get; set; }

        /// <summary>
        /// The LcType for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The LcType for the InstrumentMethodMetadata</value>
        [DataMember(Name = "lcType", EmitDefaultValue = false)]
        public string LcType { get; set; }

        /// <summary>
        /// The LcInjectionWorkflow for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The LcInjectionWorkflow for the InstrumentMethodMetadata</value>
        [DataMember(Name = "lcInjectionWorkflow", EmitDefaultValue = false)]
        public string LcInjectionWorkflow { get; set; }

        /// <summary>
        /// The Crc for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The Crc for the InstrumentMethodMetadata</value>
        [DataMember(Name = "crc", EmitDefaultValue = false)]
        public string Crc { get; set; }

        /// <summary>
        /// The Deleted for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The Deleted for the InstrumentMethodMetadata</value>
        [DataMember(Name = "deleted", EmitDefaultValue = false)]
        public bool Deleted { get; set; }

        /// <summary>
        /// The UploadTimestamp for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The UploadTimestamp for the InstrumentMethodMetadata</value>
        [DataMember(Name = "uploadTimestamp", EmitDefaultValue = false)]
        public DateTime UploadTimestamp { get; set; }

        /// <summary>
        /// The LastUpdatedTimestamp for the InstrumentMethodMetadata
        /// </summary>
        /// <value>The LastUpdatedTimestamp for the InstrumentMethodMetadata</value>
        [DataMember(Name = "lastUpdatedTimestamp", EmitDefaultValue = false)]
        public DateTime LastUpdatedTimestamp { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // One line per field, in the same order as the constructor's arguments apart from
            // TemplateMethodName. Timestamps are formatted using the current culture.
            var sb = new StringBuilder();
            sb.Append("class InstrumentMethodMetadata {\n");
            sb.Append("  AssetId: ").Append(AssetId).Append("\n");
            sb.Append("  DisplayName: ").Append(DisplayName).Append("\n");
            sb.Append("  CardType: ").Append(CardType).Append("\n");
            sb.Append("  MethodType: ").Append(MethodType).Append("\n");
            sb.Append("  TemplateMethodName: ").Append(TemplateMethodName).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  CardModel: ").Append(CardModel).Append("\n");
            sb.Append("  ApplicationMode: ").Append(ApplicationMode).Append("\n");
            sb.Append("  ApplicationType: ").Append(ApplicationType).Append("\n");
            sb.Append("  InstMethodType: ").Append(InstMethodType).Append("\n");
            sb.Append("  MethodRun: ").Append(MethodRun).Append("\n");
            sb.Append("  ColumnLength: ").Append(ColumnLength).Append("\n");
            sb.Append("  ColumnDiameter: ").Append(ColumnDiameter).Append("\n");
            // The double is formatted using the current culture, so the decimal separator can
            // change from one machine to another.
            sb.Append("  MethodDurationTime: ").Append(MethodDurationTime).Append("\n");
            sb.Append("  MsTemplateMethodFileVersion: ").Append(MsTemplateMethodFileVersion).Append("\n");
            sb.Append("  MsModel: ").Append(MsModel).Append("\n");
            sb.Append("  MsFamily: ").Append(MsFamily).Append("\n");
            sb.Append("  IsFaimsConfigured: ").Append(IsFaimsConfigured).Append("\n");
            sb.Append("  LcTemplateMethodFileVersion: ").Append(LcTemplateMethodFileVersion).Append("\n");
            sb.Append("  LcDriverId: ").Append(LcDriverId).Append("\n");
            sb.Append("  LcFlowRegime: ").Append(LcFlowRegime).Append("\n");
            sb.Append("  LcType: ").Append(LcType).Append("\n");
            sb.Append("  LcInjectionWorkflow: ").Append(LcInjectionWorkflow).Append("\n");
            sb.Append("  Crc: ").Append(Crc).Append("\n");
            sb.Append("  Deleted: ").Append(Deleted).Append("\n");
            sb.Append("  UploadTimestamp: ").Append(UploadTimestamp).Append("\n");
            sb.Append("  LastUpdatedTimestamp: ").Append(LastUpdatedTimestamp).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The property names are the DataMember names, which keeps this output matching the
            // JSON contract.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast returns null for an argument of any other type, and that case is reported
            // as unequal.
            return this.Equals(input as InstrumentMethodMetadata);
        }

        /// <summary>
        /// Returns true if InstrumentMethodMetadata instances are equal
        /// </summary>
        /// <param name="input">Instance of InstrumentMethodMetadata to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InstrumentMethodMetadata input)
        {
            // A null argument is unequal. Two references to the same instance still go through
            // every field comparison.
            if (input == null)
                return false;

            // Strings are compared by ordinal value. For the value-type fields, the null check
            // always holds, so those fields are compared on their value alone.
            return 
                (
                    this.AssetId == input.AssetId ||
                    (this.AssetId != null &&
                    this.AssetId.Equals(input.AssetId))
                ) && 
                (
                    this.DisplayName == input.DisplayName ||
                    (this.DisplayName != null &&
                    this.DisplayName.Equals(input.DisplayName))
                ) && 
                (
                    this.CardType == input.CardType ||
                    (this.CardType != null &&
                    this.CardType.Equals(input.CardType))
                ) && 
                (
                    this.MethodType == input.MethodType ||
                    (this.MethodType != null &&
                    this.MethodType.Equals(input.MethodType))
                ) && 
                (
                    this.TemplateMethodName == input.TemplateMethodName ||
                    (this.TemplateMethodName != null &&
                    this.TemplateMethodName.Equals(input.TemplateMethodName))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
                ) && 
                (
                    this.CardModel == input.CardModel ||
                    (this.CardModel != null &&
                    this.CardModel.Equals(input.CardModel))
                ) && 
                (
                    this.ApplicationMode == input.ApplicationMode ||
                    (this.ApplicationMode != null &&
                    this.ApplicationMode.Equals(input.ApplicationMode))
                ) && 
                (
                    this.ApplicationType == input.ApplicationType ||
                    (this.ApplicationType != null &&
                    this.ApplicationType.Equals(input.ApplicationType))
                ) && 
                (
                    this.InstMethodType == input.InstMethodType ||
                    (this.InstMethodType != null &&
                    this.InstMethodType.Equals(input.InstMethodType))
                ) && 
                (
                    this.MethodRun == input.MethodRun ||
                    (this.MethodRun != null &&
                    this.MethodRun.Equals(input.MethodRun))
                ) && 
                (
                    this.ColumnLength == input.ColumnLength ||
                    (this.ColumnLength != null &&
                    this.ColumnLength.Equals(input.ColumnLength))
                ) && 
                (
                    this.ColumnDiameter == input.ColumnDiameter ||
                    (this.ColumnDiameter != null &&
                    this.ColumnDiameter.Equals(input.ColumnDiameter))
                ) && 
                (
                    this.MethodDurationTime == input.MethodDurationTime ||
                    (this.MethodDurationTime != null &&
                    this.MethodDurationTime.Equals(input.MethodDurationTime))
                ) && 
                (
                    this.MsTemplateMethodFileVersion == input.MsTemplateMethodFileVersion ||
                    (this.MsTemplateMethodFileVersion != null &&
                    this.MsTemplateMethodFileVersion.Equals(input.MsTemplateMethodFileVersion))
                ) && 
                (
                    this.MsModel == input.MsModel ||
                    (this.MsModel != null &&
                    this.MsModel.Equals(input.MsModel))
                ) && 
                (
                    this.MsFamily == input.MsFamily ||
                    (this.MsFamily != null &&
                    this.MsFamily.Equals(input.MsFamily))
                ) && 
                (
                    this.IsFaimsConfigured == input.IsFaimsConfigured ||
                    (this.IsFaimsConfigured != null &&
                    this.IsFaimsConfigured.Equals(input.IsFaimsConfigured))
                ) && 
                (
                    this.LcTemplateMethodFileVersion == input.LcTemplateMethodFileVersion ||
                    (this.LcTemplateMethodFileVersion != null &&
                    this.LcTemplateMethodFileVersion.Equals(input.LcTemplateMethodFileVersion))
                ) && 
                (
                    this.LcDriverId == input.LcDriverId ||
                    (this.LcDriverId != null &&
                    this.LcDriverId.Equals(input.LcDriverId))
                ) && 
                (
                    this.LcFlowRegime == input.LcFlowRegime ||
                    (this.LcFlowRegime != null &&
                    this.LcFlowRegime.Equals(input.LcFlowRegime))
                ) && 
                (
                    this.LcType == input.LcType ||
                    (this.LcType != null &&
                    this.LcType.Equals(input.LcType))
                ) && 
                (
                    this.LcInjectionWorkflow == input.LcInjectionWorkflow ||
                    (this.LcInjectionWorkflow != null &&
                    this.LcInjectionWorkflow.Equals(input.LcInjectionWorkflow))
                ) && 
                (
                    this.Crc == input.Crc ||
                    (this.Crc != null &&
                    this.Crc.Equals(input.Crc))
                ) && 
                (
                    this.Deleted == input.Deleted ||
                    (this.Deleted != null &&
                    this.Deleted.Equals(input.Deleted))
                ) && 
                (
                    this.UploadTimestamp == input.UploadTimestamp ||
                    (this.UploadTimestamp != null &&
                    this.UploadTimestamp.Equals(input.UploadTimestamp))
                ) && 
                (
                    this.LastUpdatedTimestamp == input.LastUpdatedTimestamp ||
                    (this.LastUpdatedTimestamp != null &&
                    this.LastUpdatedTimestamp.Equals(input.LastUpdatedTimestamp))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Every field that Equals compares also goes into the hash, so objects that are equal
            // always hash the same.
            unchecked // Overflow is fine, just wrap
            {
                // The starting value is 41 and each field adds through a multiplier of 59. For
                // example, one non-null field with hash h gives 41*59 + h = 2419 + h, with any
                // overflow wrapping around.
                int hashCode = 41;
                if (this.AssetId != null)
                    hashCode = (hashCode * 59) + this.AssetId.GetHashCode();
                if (this.DisplayName != null)
                    hashCode = (hashCode * 59) + this.DisplayName.GetHashCode();
                if (this.CardType != null)
                    hashCode = (hashCode * 59) + this.CardType.GetHashCode();
                if (this.MethodType != null)
                    hashCode = (hashCode * 59) + this.MethodType.GetHashCode();
                if (this.TemplateMethodName != null)
                    hashCode = (hashCode * 59) + this.TemplateMethodName.GetHashCode();
                if (this.Description != null)
                    hashCode = (hashCode * 59) + this.Description.GetHashCode();
                if (this.CardModel != null)
                    hashCode = (hashCode * 59) + this.CardModel.GetHashCode();
                if (this.ApplicationMode != null)
                    hashCode = (hashCode * 59) + this.ApplicationMode.GetHashCode();
                if (this.ApplicationType != null)
                    hashCode = (hashCode * 59) + this.ApplicationType.GetHashCode();
                if (this.InstMethodType != null)
                    hashCode = (hashCode * 59) + this.InstMethodType.GetHashCode();
                if (this.MethodRun != null)
                    hashCode = (hashCode * 59) + this.MethodRun.GetHashCode();
                if (this.ColumnLength != null)
                    hashCode = (hashCode * 59) + this.ColumnLength.GetHashCode();
                if (this.ColumnDiameter != null)
                    hashCode = (hashCode * 59) + this.ColumnDiameter.GetHashCode();
                    // Value-type fields are added with no null check, because they can never be
                    // null.
                    hashCode = (hashCode * 59) + this.MethodDurationTime.GetHashCode();
                if (this.MsTemplateMethodFileVersion != null)
                    hashCode = (hashCode * 59) + this.MsTemplateMethodFileVersion.GetHashCode();
                if (this.MsModel != null)
                    hashCode = (hashCode * 59) + this.MsModel.GetHashCode();
                if (this.MsFamily != null)
                    hashCode = (hashCode * 59) + this.MsFamily.GetHashCode();
                    hashCode = (hashCode * 59) + this.IsFaimsConfigured.GetHashCode();
                if (this.LcTemplateMethodFileVersion != null)
                    hashCode = (hashCode * 59) + this.LcTemplateMethodFileVersion.GetHashCode();
                if (this.LcDriverId != null)
                    hashCode = (hashCode * 59) + this.LcDriverId.GetHashCode();
                if (this.LcFlowRegime != null)
                    hashCode = (hashCode * 59) + this.LcFlowRegime.GetHashCode();
                if (this.LcType != null)
                    hashCode = (hashCode * 59) + this.LcType.GetHashCode();
                if (this.LcInjectionWorkflow != null)
                    hashCode = (hashCode * 59) + this.LcInjectionWorkflow.GetHashCode();
                if (this.Crc != null)
                    hashCode = (hashCode * 59) + this.Crc.GetHashCode();
                    hashCode = (hashCode * 59) + this.Deleted.GetHashCode();
                // DateTime is a struct, so this condition always holds and the timestamp is always
                // part of the hash.
                if (this.UploadTimestamp != null)
                    hashCode = (hashCode * 59) + this.UploadTimestamp.GetHashCode();
                if (this.LastUpdatedTimestamp != null)
                    hashCode = (hashCode * 59) + this.LastUpdatedTimestamp.GetHashCode();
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
            // No validation rules are defined, so TemplateMethodName is not checked here either.
            yield break;
        }
    }
}
