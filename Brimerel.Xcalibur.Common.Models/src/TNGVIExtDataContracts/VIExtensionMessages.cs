/*
 * Defines the serializable messages exchanged as data contracts: request, response and
 * notification classes derived from BaseVIExtensionMessage, plus the payload classes they carry.
 * Every DataContract here uses an empty XML namespace, and wire names come from class and property
 * names, so renaming either changes the format. Polymorphic members (GHModuleInfo, GHLCReadback)
 * list their subclasses with KnownType so the serializer accepts subclass instances. Every class
 * derived from the base message except GHLCDataToCard has a fixed Guid attribute, which Type.GUID
 * then returns. Several payloads are themselves full messages, so they carry their own device id,
 * request id and timestamp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TNGVIExtDataContracts
{
	/// <summary>
	/// Header fields shared by every derived message. With DataContractSerializer and no Order set,
	/// these base members are written before a subclass's members, and members within each class go
	/// in alphabetical order rather than declaration order.
	/// </summary>
	[DataContract(Namespace = "")]
	public class BaseVIExtensionMessage
	{
		/// <summary>
		/// Stamps the creation time from the local clock, so DateTime has Kind Local, not UTC.
		/// DataContractSerializer does not run constructors when deserializing, so a received
		/// message keeps the sender's serialized value, or default(DateTime) if the element is
		/// absent.
		/// </summary>
		public BaseVIExtensionMessage()
		{
			// Inside this class the simple name DateTime is also the property, so the qualified
			// System.DateTime names the type unambiguously.
			DateTime = System.DateTime.Now;
		}

		[DataMember]
		public Guid DeviceID { get; set; }

		/// <summary>
		/// Nullable, so a message can carry no request id; null is written as a nil element because
		/// EmitDefaultValue defaults to true.
		/// </summary>
		[DataMember]
		public Guid? RequestID { get; set; }

		[DataMember]
		public System.DateTime DateTime { get; set; }
	}

	/// <summary>
	/// The KnownType entries let a GHModuleInfo-typed member such as GHModules.ModuleInfo hold a
	/// GHLCModuleInfo or GHMSModuleInfo; serializing any other subclass through that member throws
	/// a SerializationException.
	/// </summary>
	[DataContract(Namespace = "")]
	[KnownType(typeof(GHLCModuleInfo))]
	[KnownType(typeof(GHMSModuleInfo))]
	public class GHModuleInfo
	{
		[DataMember]
		public bool IsGHModule { get; set; }

		[DataMember]
		public GHModuleType ModuleType { get; set; }

		[DataMember]
		public string FamilyName { get; set; }

		[DataMember]
		public string ModelName { get; set; }

		[DataMember]
		public string SerialNo { get; set; }

		[DataMember]
		public Version DriverVersion { get; set; }
	}

	/// <summary>
	/// Subclass fields are written only when the runtime instance is this type; it reaches the wire
	/// through GHModuleInfo's KnownType list.
	/// </summary>
	[DataContract(Namespace = "")]
	public class GHLCModuleInfo : GHModuleInfo
	{
		[DataMember]
		public GHLCModel LCModel { get; set; }

		[DataMember]
		public GHLCType LCType { get; set; }

		[DataMember]
		public GHLCFlowRegime FlowRegime { get; set; }

		[DataMember]
		public GHLCInjectionWorkflow InjectionWorkflow { get; set; }
	}

	[DataContract(Namespace = "")]
	public class GHMSModuleInfo : GHModuleInfo
	{
		[DataMember]
		public bool IsFAIMSConfigured { get; set; }
	}

	/// <summary>
	/// The runtime type of ModuleInfo decides which fields are written, and the serializer records
	/// that type so the receiver rebuilds the same subclass.
	/// </summary>
	[Guid("13DBD59D-F9FC-4DCF-8179-7EC390D3A0BE")]
	[DataContract(Namespace = "")]
	public class GHModules : BaseVIExtensionMessage
	{
		[DataMember]
		public GHModuleInfo ModuleInfo { get; set; }
	}

	/// <summary>
	/// No fields of its own; the inherited header is the whole payload.
	/// </summary>
	[Guid("0126DD82-4879-4AE2-9769-ED89E52D953B")]
	[DataContract(Namespace = "")]
	public class GHInfoRequest : BaseVIExtensionMessage
	{
	}

	/// <summary>
	/// Bundles four views of one card. Each part has its own Location, and nothing here keeps them
	/// equal to the outer Location. CardState is itself a full message, so it carries a separate
	/// DeviceID, RequestID and timestamp.
	/// </summary>
	[Guid("9E591B54-EC64-4CBF-9B17-A5241B071707")]
	[DataContract(Namespace = "")]
	public class GHCardInserted : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public GHCardInfo CardInfo { get; set; }

		[DataMember]
		public GHCardUsageInfo CardUsageInfo { get; set; }

		[DataMember]
		public GHCardState CardState { get; set; }
	}

	/// <summary>
	/// Used both as a standalone message and nested in GHCardInserted. The three flags are
	/// independent booleans; nothing here ties IsCardActive or IsCardPositionOptimized to
	/// IsCardInserted.
	/// </summary>
	[Guid("314448C4-7278-4465-9189-5786B544E641")]
	[DataContract(Namespace = "")]
	public class GHCardState : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public bool IsCardInserted { get; set; }

		[DataMember]
		public bool IsCardActive { get; set; }

		[DataMember]
		public bool IsCardPositionOptimized { get; set; }

		/// <summary>
		/// Nullable, so a missing reading (null) stays distinct from a reading of 0.
		/// </summary>
		[DataMember]
		public double? TemperatureInC { get; set; }

		/// <summary>
		/// ErrorID and Error are separate strings; either can be null, and nothing here keeps them
		/// consistent.
		/// </summary>
		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	/// <summary>
	/// Card description without a message header. Units live only in member names; nothing converts
	/// values or checks ranges, so senders must supply numbers in the named units.
	/// </summary>
	[DataContract(Namespace = "")]
	public class GHCardInfo
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public GHCardType CardType { get; set; }

		[DataMember]
		public string ShortDisplayName { get; set; }

		[DataMember]
		public string Model { get; set; }

		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public float ColumnLengthInCM { get; set; }

		[DataMember]
		public float ColumnInternalDiameterInMicroM { get; set; }

		[DataMember]
		public string SerialNo { get; set; }

		[DataMember]
		public double MaxFlowRateAllowedInMicroLPM { get; set; }

		[DataMember]
		public double MaxPressureAllowedInBar { get; set; }

		[DataMember]
		public double MaxPressureToEjectInBar { get; set; }

		[DataMember]
		public double RateOfPressureIncreaseInBarPerMin { get; set; }

		[DataMember]
		public double RateOfPressureDecreaseInBarPerMin { get; set; }

		[DataMember]
		public double MaxTemperatureAllowedInC { get; set; }

		[DataMember]
		public double MaxVoltageAllowedPositive { get; set; }

		[DataMember]
		public double MaxVoltageAllowedNegative { get; set; }

		[DataMember]
		public double FlowRateForOptimizationInMicroLPM { get; set; }

		[DataMember]
		public double PercentBForOptimization { get; set; }

		[DataMember]
		public float TemperatureForOptimizationInC { get; set; }

		[DataMember]
		public int MaxNoOfInjectionsRecommended { get; set; }

		[DataMember]
		public double MaxRecommendedUsageTimeInHours { get; set; }
	}

	/// <summary>
	/// Accumulated use of one card. Each of the three timestamps is nullable and can be null
	/// independently of the others.
	/// </summary>
	[DataContract(Namespace = "")]
	public class GHCardUsageInfo
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public int NoOfInjectionsPerformed { get; set; }

		[DataMember]
		public double TotalTimeUsedInMins { get; set; }

		[DataMember]
		public double MaxPressureObservedInBar { get; set; }

		[DataMember]
		public double MaxTemperatureObservedInC { get; set; }

		[DataMember]
		public double MaxFlowRateObservedInMicroLPM { get; set; }

		[DataMember]
		public DateTime? FirstInsertedTime { get; set; }

		[DataMember]
		public DateTime? LastEjectedTime { get; set; }

		[DataMember]
		public DateTime? LastInsertedTime { get; set; }
	}

	/// <summary>
	/// Cards keyed by location, so each location appears at most once: assigning through the
	/// indexer replaces an existing entry, while Add with a present key throws ArgumentException.
	/// </summary>
	[Guid("2582B067-A4C6-4EC2-AAC7-4A27C8AD4665")]
	[DataContract(Namespace = "")]
	public class GHCardInfoResponse : BaseVIExtensionMessage
	{
		/// <summary>
		/// Starts with an empty dictionary so senders can add entries without a null check. This
		/// constructor does not run on receipt under DataContractSerializer; CardInfo then holds
		/// what was serialized, or null if the element is missing.
		/// </summary>
		public GHCardInfoResponse()
		{
			CardInfo = new Dictionary<GHCardLocation, GHCardInserted>();
		}

		/// <summary>
		/// Declared as the interface, so any implementation can be assigned; the key duplicates
		/// each GHCardInserted.Location without being checked against it.
		/// </summary>
		[DataMember]
		public IDictionary<GHCardLocation, GHCardInserted> CardInfo { get; set; }
	}

	[Guid("EF20392D-C043-4751-BA10-29D84CBE228F")]
	[DataContract(Namespace = "")]
	public class GHCardInfoRequest : BaseVIExtensionMessage
	{
	}

	/// <summary>
	/// Location selects the single card the request refers to.
	/// </summary>
	[Guid("1188EEAE-B336-4556-BA07-1D025698F131")]
	[DataContract(Namespace = "")]
	public class GHCardStateRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }
	}

	[Guid("C1195E33-5B80-4FDE-B6FD-862F36124954")]
	[DataContract(Namespace = "")]
	public class GHCardMethodsDownloaded : BaseVIExtensionMessage
	{
		/// <summary>
		/// A plain string; no format or existence check happens here.
		/// </summary>
		[DataMember]
		public string Path { get; set; }
	}

	/// <summary>
	/// UseDefaults and the three numeric targets travel together; the doubles are not nullable, so
	/// a sender that sets UseDefaults still sends values, 0 when left unset.
	/// </summary>
	[Guid("BB9B5E88-3A7C-472A-86A6-637CA8FC3756")]
	[DataContract(Namespace = "")]
	public class GHOptimizePositionRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public bool UseDefaults { get; set; }

		[DataMember]
		public double TemperatureInC { get; set; }

		[DataMember]
		public double FlowRateInMicroLPM { get; set; }

		[DataMember]
		public double PercentB { get; set; }
	}

	/// <summary>
	/// Identifies the card by Location only; no request id is required by the type.
	/// </summary>
	[Guid("D169E945-D3FF-41D4-B1B1-6FCF37269BAF")]
	[DataContract(Namespace = "")]
	public class GHOptimizePositionCancelRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }
	}

	[Guid("1F2E3AE3-0A99-4070-8043-E90600757E41")]
	[DataContract(Namespace = "")]
	public class GHLCStabilizeRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public double FlowRateInMicroLPM { get; set; }

		[DataMember]
		public double PercentB { get; set; }
	}

	/// <summary>
	/// IsStabilized and IsCancelled are independent flags; the echoed FlowRateInMicroLPM and
	/// PercentB are plain doubles that read 0 when unset.
	/// </summary>
	[Guid("D33539EF-027C-41C7-A587-DEAE8BDD290C")]
	[DataContract(Namespace = "")]
	public class GHLCStabilizedResponse : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public bool IsStabilized { get; set; }

		[DataMember]
		public bool IsCancelled { get; set; }

		[DataMember]
		public double FlowRateInMicroLPM { get; set; }

		[DataMember]
		public double PercentB { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	/// <summary>
	/// IsCardPositionOptimized and IsCancelled are independent booleans; nothing prevents both
	/// being true.
	/// </summary>
	[Guid("D58AD493-2D03-4AC6-8D51-470AB4AAE860")]
	[DataContract(Namespace = "")]
	public class GHCardPositionOptimized : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public bool IsCardPositionOptimized { get; set; }

		[DataMember]
		public bool IsCancelled { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }

		/// <summary>
		/// Nullable, so the message can send no state instead of the enum's default member.
		/// </summary>
		[DataMember]
		public OptimizationState? StateBeforeError { get; set; }
	}

	/// <summary>
	/// Same members as GHLCOptimizationState but a distinct type and Guid, so the two are told
	/// apart only by type, never by content.
	/// </summary>
	[Guid("6E2850AC-0D4D-4F04-8730-256A184F4D19")]
	[DataContract(Namespace = "")]
	public class GHMSOptimizationState : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public OptimizationState State { get; set; }
	}

	[Guid("BE7920A6-C0AD-49BA-B062-662811AD8E93")]
	[DataContract(Namespace = "")]
	public class GHLCOptimizationState : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public OptimizationState State { get; set; }
	}

	[Guid("2CBCDC51-72D5-497E-914B-0F3493C64DDE")]
	[DataContract(Namespace = "")]
	public class GHOptimizationStateRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }
	}

	/// <summary>
	/// SequenceRowID is a non-nullable int and reads 0 when unset.
	/// </summary>
	[Guid("299F5F13-4677-455B-B3FC-0F7D02354509")]
	[DataContract(Namespace = "")]
	public class GHCardLocationForMethodValidationRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public string MethFilename { get; set; }

		[DataMember]
		public string SequenceFilename { get; set; }

		[DataMember]
		public int SequenceRowID { get; set; }
	}

	[Guid("DC232F32-4DD5-4184-8E2B-110C1273FE2D")]
	[DataContract(Namespace = "")]
	public class GHCardLocationForMethodValidationResponse : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public bool IsTandem { get; set; }

		[DataMember]
		public bool IsFailOverModeEnabled { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	[Guid("5EA07ECD-24DC-4BA4-B8C1-C88039810708")]
	[DataContract(Namespace = "")]
	public class GHCurrentCardRequest : BaseVIExtensionMessage
	{

	}

	/// <summary>
	/// Location is always present (non-nullable), while NextSampleCardLocation can be null to send
	/// no next location.
	/// </summary>
	[Guid("71118E8A-B50F-4779-A462-E195F4BBB85C")]
	[DataContract(Namespace = "")]
	public class GHCurrentCardResponse : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public GHCardLocation? NextSampleCardLocation { get; set; }

		[DataMember]
		public bool IsTandem { get; set; }

		[DataMember]
		public bool IsFailOverModeEnabled { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	[Guid("4C4C0A5B-BFF1-45A0-A3AF-047D0F8BBE7E")]
	[DataContract(Namespace = "")]
	public class GHCurrentCardSetTemperature : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public double TemperatureInC { get; set; }
	}

	[Guid("53CBF5D9-45EB-4A11-9160-C7C02E2447EB")]
	[DataContract(Namespace = "")]
	public class GHActivateCardRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }
	}

	[Guid("AFB233AF-DF93-43B1-AEA7-C5AD5669D691")]
	[DataContract(Namespace = "")]
	public class GHActivateCardResponse : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public double FlowRateInMicroLPM { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	[Guid("34747F84-1429-42CB-80A7-CB5E46E520A8")]
	[DataContract(Namespace = "")]
	public class GHCardFailure : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	/// <summary>
	/// Pairs the card location with a GHLCState snapshot and error strings.
	/// </summary>
	[Guid("6A68AC0A-D3AC-40C5-93AF-D95E5F6E4F15")]
	[DataContract(Namespace = "")]
	public class GHLCStateAtCardFailure : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public GHLCState LCState { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	[Guid("16E50B7A-BEE4-47ED-9FD6-9228F807F08D")]
	[DataContract(Namespace = "")]
	public class GHCardEjectRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }
	}

	/// <summary>
	/// MaxPressureToEjectInBar has the same name as the GHCardInfo member, but nothing here copies
	/// one into the other.
	/// </summary>
	[Guid("7BB86A8F-6267-44F3-928F-B0F7C7BE2F8B")]
	[DataContract(Namespace = "")]
	public class GHLCReadyForCardEjectRequest : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public double MaxPressureToEjectInBar { get; set; }
	}

	[Guid("74480758-16F9-42AE-8275-10BD292FAEF2")]
	[DataContract(Namespace = "")]
	public class GHLCReadyForCardEjectResponse : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public bool IsOkToEjectCard { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	[Guid("8882CA7E-7AF4-482C-A176-25ED01011040")]
	[DataContract(Namespace = "")]
	public class GHCardEjected : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public bool IsCardEjected { get; set; }

		[DataMember]
		public string ErrorID { get; set; }

		[DataMember]
		public string Error { get; set; }
	}

	/// <summary>
	/// Holds a mixed list of readback subclasses; each element's runtime type is written with it,
	/// which works only for the four types listed on GHLCReadback.
	/// </summary>
	[Guid("E8ECFC92-E319-4133-8F0B-C59F9A47F35C")]
	[DataContract(Namespace = "")]
	public class GHLCReadbacksToDB : BaseVIExtensionMessage
	{
		/// <summary>
		/// Empty list so senders can append directly; as with the base constructor, this does not
		/// run when DataContractSerializer deserializes.
		/// </summary>
		public GHLCReadbacksToDB()
		{
			this.Readbacks = new List<GHLCReadback>();
		}

		[DataMember]
		public IList<GHLCReadback> Readbacks { get; set; }
	}

	/// <summary>
	/// Abstract, so list entries must be subclass instances; ID, Name, Description and Unit are
	/// shared metadata, and each subclass adds a Value of its own type.
	/// </summary>
	[DataContract(Namespace = "")]
	[KnownType(typeof(GHLCReadbackString))]
	[KnownType(typeof(GHLCReadbackInt))]
	[KnownType(typeof(GHLCReadbackDouble))]
	[KnownType(typeof(GHLCReadbackBool))]
	public abstract class GHLCReadback
	{
		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public string Unit { get; set; }
	}

	[DataContract(Namespace = "")]
	public class GHLCReadbackString : GHLCReadback
	{
		[DataMember]
		public string Value { get; set; }
	}

	[DataContract(Namespace = "")]
	public class GHLCReadbackInt : GHLCReadback
	{
		[DataMember]
		public int Value { get; set; }
	}

	/// <summary>
	/// Precision is sent alongside Value; nothing here rounds Value to it.
	/// </summary>
	[DataContract(Namespace = "")]
	public class GHLCReadbackDouble : GHLCReadback
	{
		[DataMember]
		public double Value { get; set; }

		[DataMember]
		public int Precision { get; set; }
	}

	[DataContract(Namespace = "")]
	public class GHLCReadbackBool : GHLCReadback
	{
		[DataMember]
		public bool Value { get; set; }
	}

	/// <summary>
	/// Declared as the concrete Dictionary type, unlike GHCardInfoResponse.CardInfo; keyed by
	/// location, with at most one entry per location.
	/// </summary>
	[Guid("46382A71-58EA-421D-A5B8-8551FC274FC9")]
	[DataContract(Namespace = "")]
	public class GHLCReadbacksToCard : BaseVIExtensionMessage
	{
		[DataMember]
		public Dictionary<GHCardLocation, GHLCDataToCard> Readbacks { get; set; }

		/// <summary>
		/// Same empty-start rule as the other collection constructors; on deserialization the
		/// serialized dictionary, or null, takes its place.
		/// </summary>
		public GHLCReadbacksToCard()
		{
			this.Readbacks = new Dictionary<GHCardLocation, GHLCDataToCard>();
		}
	}

	/// <summary>
	/// Derives from the base message but has no Guid attribute, so its Type.GUID is not pinned;
	/// each dictionary entry still carries its own header fields and constructor timestamp.
	/// </summary>
	[DataContract(Namespace = "")]
	public class GHLCDataToCard : BaseVIExtensionMessage
	{
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public double TotalPressureInBar { get; set; }

		[DataMember]
		public double FlowRateInMicroLPM { get; set; }

		[DataMember]
		public double PercentB { get; set; }
	}

	[Guid("395C5AFA-66FA-4669-8D21-F2B8262E7A55")]
	[DataContract(Namespace = "")]
	public class GHLCEventsToCard : BaseVIExtensionMessage
	{
		/// <summary>
		/// EventName is a free string; nothing here restricts its values.
		/// </summary>
		[DataMember]
		public GHCardLocation Location { get; set; }

		[DataMember]
		public string EventName { get; set; }
	}

	[Guid("0EAACFCD-D4C2-42A7-9CAA-C7E496FA7616")]
	[DataContract(Namespace = "")]
	public class LCCurrentSampleOverlapRequest : BaseVIExtensionMessage
	{
	}

	[Guid("CC1930F4-E4C5-4403-BB2B-C1EE10942A63")]
	[DataContract(Namespace = "")]
	public class LCCurrentSampleOverlapResponse : BaseVIExtensionMessage
	{
		[DataMember]
		public bool IsSampleOverlapOn { get; set; }
	}

	/// <summary>
	/// Plain class with no DataContract or DataMember attributes, unlike the rest of this
	/// namespace. Curve is a ushort, so it holds 0 through 65535.
	/// </summary>
	public class FlowGradient
	{
		public double Time { get; set; }

		public double PercentB { get; set; }

		public ushort Curve { get; set; }
	}

	/// <summary>
	/// Another header-only request with no fields of its own.
	/// </summary>
	[Guid("E28E01C0-4F3A-43DF-A82D-AA7CA49B6CCC")]
	[DataContract(Namespace = "")]
	public class GHLCNominalFlowGradientRequest : BaseVIExtensionMessage
	{

	}
}
