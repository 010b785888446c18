/*
 * Holds the server name, default instrument and instrument list; anyone can read them, but they
 * are set only through Initialize or JSON deserialization.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

using Brimerel.Xcalibur.Common.Models.DeviceSystem.Models;

namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Models
{
    public class SystemInfo
    {
        /// <summary>
        /// JsonProperty lets Newtonsoft.Json fill these private setters when deserializing.
        /// </summary>
        [JsonProperty]
        public string ServerName { get; private set; }

        [JsonProperty]
        public string DefaultInstrument { get; private set; }

        [JsonProperty]
        public IList<InstrumentModelInfo> Instruments { get; private set; }

        public void Initialize(string serverName, string defaultInstrument, IList<InstrumentModelInfo> instruments)
        {
            ServerName = serverName;
            DefaultInstrument = defaultInstrument;
            // Stores the caller's list itself, not a copy.
            Instruments = instruments;
        }
    }
}
