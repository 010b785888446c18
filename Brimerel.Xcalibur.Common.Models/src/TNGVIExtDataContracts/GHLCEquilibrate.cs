/*
 * Request and response message pair for equilibrating at a card location. The request names the
 * location and a method path, and the response carries the location with a completion flag and
 * error fields.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TNGVIExtDataContracts
{
    /// <summary>
    /// The fixed GuidAttribute gives the type a stable Type.GUID, and the empty DataContract
    /// namespace keeps serialized element names unqualified.
    /// </summary>
    [Guid("D965502D-ADA1-4374-9DFF-A13E35CDC465")]
    [DataContract(Namespace = "")]
    public class GHLCEquilibrateRequest : BaseVIExtensionMessage
    {
        [DataMember]
        public GHCardLocation Location { get; set; }

        [DataMember]
        public string MethodPath { get; set; }
    }

    [Guid("566AE84B-D779-48FB-B156-0EC2CDC30995")]
    [DataContract(Namespace = "")]
    public class GHLCEquilibrateResponse : BaseVIExtensionMessage
    {
        [DataMember]
        public GHCardLocation Location { get; set; }

        [DataMember]
        public bool IsDone { get; set; }

        [DataMember]
        public string ErrorID { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
