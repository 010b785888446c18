/*
 * Holds one settable busy flag behind the IStatusStruct interface.
 */
using System.Collections.Concurrent;
using Brimerel.Xcalibur.Common.Models.Queue;

namespace Brimerel.Xcalibur.Common.Models.Global
{
    public class StatusStruct : IStatusStruct
    {
        public StatusStruct() { }
        public bool IsBusy { get; set; }
    }
}
