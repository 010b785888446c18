/*
 * Bridges synchronous and asynchronous code: RunSync blocks the caller on a task started on the
 * thread-pool scheduler, and StartStaTask runs a function on a new single-threaded-apartment
 * thread and exposes its outcome as a task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimerel.Xcalibur.Service.ClientApiCore.Common
{
    public static class AsyncHelper
    {
        /// <summary>
        /// Pinning TaskScheduler.Default makes StartNew queue work to the thread pool instead of
        /// whatever scheduler is current for the caller.
        /// </summary>
        private static readonly TaskFactory MyTaskFactory = new TaskFactory(CancellationToken.None,
                                                                      TaskCreationOptions.None,
                                                                      TaskContinuationOptions.None,
                                                                      TaskScheduler.Default);
        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            // StartNew yields a Task<Task<TResult>>; Unwrap flattens it, and GetResult rethrows
            // the original exception rather than an AggregateException.
            return MyTaskFactory
                .StartNew(func)
                .Unwrap()
                .GetAwaiter()
                .GetResult();
        }

        public static void RunSync(Func<Task> func)
        {
            MyTaskFactory
                .StartNew(func)
                .Unwrap()
                .GetAwaiter()
                .GetResult();
        }

        public static Task<T> StartStaTask<T>(Func<T> func)
        {
            var tcs = new TaskCompletionSource<T>();
            var thread = new Thread(() =>
            {
                try
                {
                    tcs.SetResult(func());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            // Apartment state can only be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }
    }
}
