/*
 * Response message that carries a list of flow gradient points, serialized as a data contract
 * under an empty XML namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

namespace TNGVIExtDataContracts
{
    [Guid("EAB061EF-9F37-4A30-8707-A42601DB15A9")]
    [DataContract(Namespace = "")]
    public class GHLCNominalFlowGradientResponse : BaseVIExtensionMessage
    {

        [DataMember]
        public IList<FlowGradient> Points { get; set; }
    }
}
