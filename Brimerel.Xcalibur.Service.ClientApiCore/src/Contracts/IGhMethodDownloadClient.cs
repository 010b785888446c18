using System.Collections.Generic;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model;

namespace Brimerel.Xcalibur.Service.Contracts.Common.Client
{
    /// <summary>
    /// Download of methods to GH cards. A failed call throws XcsWebClientIdException.
    /// </summary>
    public interface IGhMethodDownloadClient
    {
        /// <summary>Gets the status of the download session.</summary>
        Task<GhMethodDownloadSessionStatus> GetStatus();

        /// <summary>Starts a download session for the selected pairs and returns its id.</summary>
        Task<string> StartDownloadSession(Dictionary<string, GhMatchedMethodTemplate> selectedPairs);

        /// <summary>Cancels the download session.</summary>
        Task CancelDownloadSession(string sessionId);

        /// <summary>Retries the download session.</summary>
        Task RetryDownloadSession(string sessionId);

        /// <summary>Gets the detected matched method templates.</summary>
        Task<Dictionary<string, GhMatchedMethodTemplate>> GetDetectedMatchedMethodTemplates();

        /// <summary>Gets the latest matched templates of the zip file.</summary>
        Task<Dictionary<string, GhMatchedMethodTemplate>> GetMatchedLatestTemplates(string zipFileName);

        /// <summary>Starts updating the latest templates with the selected pairs.</summary>
        Task StartLatestTemplatesUpdate(Dictionary<string, GhMatchedMethodTemplate> selectedPairs);
    }
}
