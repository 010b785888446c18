/*
 * Result of an LC method check: a validity flag, an error id and error text.
 */
namespace Brimerel.Xcalibur.Common.Models.GhCard
{
	public class GhLcMethodValidationResponse
	{
		public bool IsValid { get; set; }

		public string ErrorId { get; set; }

        public string Error { get; set; }
	}
}
