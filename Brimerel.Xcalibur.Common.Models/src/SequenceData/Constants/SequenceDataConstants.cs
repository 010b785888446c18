/*
 * Names the event streams for a change to one sequence sample or to the sequence list.
 */
namespace Brimerel.Xcalibur.Common.Models.SequenceData.Constants
{
    public static class SequenceDataConstants
    {
        public const string SampleChangedStreamName = "OnSequenceDataSampleChangedEvent";

        public const string SequenceListChangedStreamName = "OnSequenceDataListChangedEvent";
    }
}
