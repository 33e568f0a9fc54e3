// Stands in for the DebounceThrottle package's ThrottleDispatcher (not served).
namespace DebounceThrottle
{
    /// <summary>
    /// Runs a call at most once per interval: a call within the interval of the last one that ran, or
    /// while it still runs, is dropped and gets that call's task.
    /// </summary>
    public class ThrottleDispatcher
    {
        private readonly TimeSpan interval;
        private readonly object locker = new();
        private DateTime lastRun = DateTime.MinValue;
        private Task lastTask;

        public ThrottleDispatcher(int interval)
        {
            this.interval = TimeSpan.FromMilliseconds(interval);
        }

        public Task ThrottleAsync(Func<Task> function)
        {
            lock (locker)
            {
                if (lastTask != null && (!lastTask.IsCompleted || DateTime.UtcNow - lastRun < interval))
                {
                    return lastTask;
                }
                lastRun = DateTime.UtcNow;
                lastTask = function();
                return lastTask;
            }
        }
    }
}
