/*
 * Reinject capability that only sets its version to 1.0.0.0.
 */
namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    public class ReInjectCapability : BaseCapability
    {
        public ReInjectCapability()
        {
            Version = "1.0.0.0";
        }
    }
}
