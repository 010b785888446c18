using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model
{
    /// <summary>
    /// Gh method download session state.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum GhMethodDownloadSessionState : int
    {
        /// <summary>
        /// Idle state.
        /// </summary>
        [EnumMember(Value = "Idle")]
        Idle = 1,

        /// <summary>
        /// Downloading / In Progress state.
        /// </summary>
        [EnumMember(Value = "Downloading")]
        Downloading = 2,

        /// <summary>
        /// Completed state.
        /// </summary>
        [EnumMember(Value = "Completed")]
        Completed = 3,
        
        /// <summary>
        /// Error state.
        /// </summary>
        [EnumMember(Value = "Error")]
        Error = 4,
        
        /// <summary>
        /// Cancelling state.
        /// </summary>
        [EnumMember(Value = "Cancelling")]
        Cancelling = 5,
    }
}
