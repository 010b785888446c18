/*
 * Run states valued 1 to 6 and 9; zero, the default, names none.
 */
namespace Brimerel.Xcalibur.Common.Models
{
    public enum WorkflowRunStatus
    {
        Pending = 1,
        Running = 2,
        Stopped = 3,
        Error = 4,
        Stopping = 5,
        Paused = 6,
        Terminated = 9
    }
}
