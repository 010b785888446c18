/*
 * Lets a caller signal actions from outside: Cancel raises CancellationRequested at once, and
 * RaiseUserError raises UserErrorRaised after a delay.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Brimerel.Xcalibur.Common.Models.Action
{
    public class CancellationTrigger
    {
        public event EventHandler CancellationRequested;
        public event EventHandler UserErrorRaised;

        public void Cancel()
        {
            CancellationRequested?.Invoke(this, EventArgs.Empty);
        }

        [ExcludeFromCodeCoverage]
        public void RaiseUserError(int milliSeconds)
        {
            // The event fires on a thread-pool thread once the delay elapses, and the call returns
            // without waiting for it.
            Func<Task> func = () => Task.Run(() => Task.Delay(milliSeconds).ContinueWith(_ => UserErrorRaised?.Invoke(this, EventArgs.Empty)));
            
            try
            {
                func().ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
