using System;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;

namespace Brimerel.Xcalibur.Service.Contracts.Common.Client
{
    /// <summary>
    /// The service's queue of sequences and their samples.
    /// </summary>
    public interface ISequenceDataClient
    {
        /// <summary>Gets the ids of the queued sequences.</summary>
        Task<Guid[]> GetSequenceQueue();

        /// <summary>Removes a sample from the sequence.</summary>
        Task<bool> RemoveSample(Guid sequenceId, Guid sampleId);

        /// <summary>Removes samples from the sequence.</summary>
        Task<bool> RemoveSamples(Guid sequenceId, Guid[] sampleIds);

        /// <summary>Removes the sequence from the queue.</summary>
        Task<bool> RemoveSequence(Guid sequenceId);

        /// <summary>Gets the sequence with its samples.</summary>
        Task<AcquisitionSequenceInfo> GetSequenceDetails(Guid sequenceId);

        /// <summary>Gets a sample of the sequence.</summary>
        Task<SampleInformationModel> GetSample(Guid sequenceId, Guid sampleId);
    }
}
