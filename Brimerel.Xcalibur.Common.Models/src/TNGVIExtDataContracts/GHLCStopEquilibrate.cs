/*
 * Request and response pair for stopping equilibration at a card location. The response reports
 * the location, whether it stopped, and an error id and text.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TNGVIExtDataContracts
{
    [Guid("0D0881A8-1BC0-4319-828E-A8DA70598C70")]
    [DataContract(Namespace = "")]
    public class GHLCStopEquilibrateRequest : BaseVIExtensionMessage
    {
        [DataMember]
        public GHCardLocation Location { get; set; }
    }

    [Guid("08A512B5-AC4F-462F-AA2F-0BD569AFF46B")]
    [DataContract(Namespace = "")]
    public class GHLCStopEquilibrateResponse : BaseVIExtensionMessage
    {
        [DataMember]
        public GHCardLocation Location { get; set; }

        [DataMember]
        public bool IsStopped { get; set; }

        /// <summary>
        /// ErrorID and Error are plain strings, and nothing here ties their values to IsStopped.
        /// </summary>
        [DataMember]
        public string ErrorID { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
