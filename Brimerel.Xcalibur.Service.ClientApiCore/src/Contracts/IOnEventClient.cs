using System;

namespace Brimerel.Xcalibur.Service.Contracts.Common.Client
{
    /// <summary>
    /// A notification client that calls a handler for each message of a given name.
    /// </summary>
    public interface IOnEventClient
    {
        /// <summary>
        /// Registers onData for the messages named eventName, with the payload read as T.
        /// </summary>
        void On<T>(string eventName, Action<T> onData);
    }
}
