/*
 * Describes an instrument by name and description, with the detailed status of each of its
 * devices.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Models
{
    public class InstrumentModelInfo
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public IList<DeviceDetailStatus> Devices { get; set; }
    }
}
