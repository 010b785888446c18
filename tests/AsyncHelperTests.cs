/*
 * Checks that AsyncHelper.RunSync blocks until an async delegate has finished, returning its value
 * in the generic form, and that a fault reaches the caller as the delegate's own exception type.
 */
using System;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Service.ClientApiCore.Common;
using Xunit;

namespace Brimerel.Xcalibur.Tests
{
    // StartStaTask needs a COM apartment (Windows or Mono), so it is not tested here.
    public class AsyncHelperTests
    {
        [Fact]
        public void RunSync_RunsTasksFromSynchronousCode()
        {
            // ran is set only after a Task.Yield, so it is true only if RunSync waited for the
            // continuation as well as the synchronous start.
            var ran = false;

            var result = AsyncHelper.RunSync(async () =>
            {
                await Task.Delay(10);
                return 42;
            });
            AsyncHelper.RunSync(async () =>
            {
                await Task.Yield();
                ran = true;
            });

            Assert.Equal(42, result);
            Assert.True(ran);
        }

        [Fact]
        public void RunSync_RethrowsTheTasksOwnException()
        {
            // Assert.Throws demands the exact type, so a wrapping AggregateException would fail
            // both checks; the Yield makes each throw happen after an await.
            Assert.Throws<TimeoutException>(() => AsyncHelper.RunSync<int>(async () =>
            {
                await Task.Yield();
                throw new TimeoutException();
            }));
            Assert.Throws<InvalidOperationException>(() => AsyncHelper.RunSync(async () =>
            {
                await Task.Yield();
                throw new InvalidOperationException();
            }));
        }
    }
}
