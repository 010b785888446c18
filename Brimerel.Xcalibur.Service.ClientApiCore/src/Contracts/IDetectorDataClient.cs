namespace Brimerel.Xcalibur.Service.Contracts.Common.Client
{
    /// <summary>
    /// Detector data of the service; its notifications are raised by the client's events.
    /// </summary>
    public interface IDetectorDataClient
    {
    }
}
