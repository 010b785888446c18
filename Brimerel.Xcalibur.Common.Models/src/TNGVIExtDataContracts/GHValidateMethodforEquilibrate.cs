/*
 * Request and response pair for checking a method file for equilibration at a card location. The
 * response adds the module type, a validity flag, and an error id and text.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TNGVIExtDataContracts
{
    [Guid("1F960B99-DE26-4163-BA77-EAB5D896A167")]
    [DataContract(Namespace = "")]
    public class GHValidateMethodforEquilibrateRequest : BaseVIExtensionMessage
    {
        [DataMember]
        public GHCardLocation Location { get; set; }

        [DataMember]
        public string MethodPath { get; set; }

    }

    [Guid("96BE0BD8-BE53-4BBD-A31A-B44E1E429FC6")]
    [DataContract(Namespace = "")]
    public class GHValidateMethodforEquilibrateResponse : BaseVIExtensionMessage
    {
        /// <summary>
        /// The module type appears only on the response and is not sent in the request.
        /// </summary>
        [DataMember]
        public GHModuleType ModuleType { get; set; }

        [DataMember]
        public GHCardLocation Location { get; set; }

        [DataMember]
        public bool IsValid { get; set; }

        [DataMember]
        public string ErrorID { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
