using System.Collections.Generic;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.GatesheadConfiguration;
using Brimerel.Xcalibur.Common.Models.GhCard;

namespace Brimerel.Xcalibur.Service.Contracts.Common.Client
{
    /// <summary>
    /// GH cards, their configuration, method validation and equilibration.
    /// </summary>
    public interface IGhCardClient
    {
        /// <summary>Gets the status of every card, by card id.</summary>
        Task<Dictionary<string, GhCardStatus>> GetGhCardStatusAll();

        /// <summary>Tells whether any card is inserted.</summary>
        Task<bool> IsAnyGhCardInserted();

        /// <summary>Gets the configuration; a positive timeout in milliseconds cancels the request.</summary>
        Task<GatesheadConfigurationResponse> GatesheadConfigurationResponse(int millisecondsTimeout = 0);

        /// <summary>Validates the default instrument methods.</summary>
        Task<DefaultMethodValidationResponse> ValidateDefaultMethod(string[] defaultInstrumentMethods);

        /// <summary>Validates the method for equilibrating the card.</summary>
        Task<GhMethodValidationResponse> ValidateEquilibrateMethod(string cardId, string method);

        /// <summary>Starts equilibrating the card with the method.</summary>
        Task<bool> StartEquilibration(string cardId, string method);

        /// <summary>Stops equilibrating the card.</summary>
        Task<bool> StopEquilibration(string cardId);
    }
}
