/*
 * Provides cached completed tasks and a helper that waits for a task up to a time limit.
 */
using System;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Core.Utils
{
    public static class TaskUtil
    {
        /// <summary>
        /// A completed Task&lt;bool&gt; exposed as a plain Task.
        /// </summary>
        public static readonly Task CompletedTask = Task.FromResult(false);
        public static readonly Task<bool> CompletedTaskReturnTrue = Task.FromResult(true);
        public static readonly Task<bool> CompletedTaskReturnFalse = Task.FromResult(false);

        public static async Task TimeoutAfter(Task task, int millisecondsTimeout, Action timeoutAction = null)
        {
            // The slower task is not cancelled, so after a timeout the original keeps running and
            // any later failure is not observed here.
            var completedTask = await Task.WhenAny(task, Task.Delay(millisecondsTimeout));
            if (task == completedTask)
            {
                // Awaiting rethrows the task's exception or cancellation.
                await task;
            }
            else
            {
                timeoutAction?.Invoke();
            }
        }
    }
}
