/*
 * Holds the MS and LC method validation results side by side; either one may be left null.
 */
namespace Brimerel.Xcalibur.Common.Models.GhCard
{
	public class GhMethodValidationResponse
	{
		public GhMsMethodValidationResponse MsMethodValidationResponse { get; set; }

		public GhLcMethodValidationResponse LcMethodValidationResponse { get; set; }
	}
}
