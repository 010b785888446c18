/*
 * Runs an action as a template: Run calls the subclass's Execute and turns any exception it throws
 * into an Error event, and it never rethrows. While Execute runs, Run attaches a handler to the
 * optional CancellationTrigger's UserErrorRaised event. When that event fires, the action reports
 * a user error through Error and then asks the trigger to cancel. The handler is removed when Run
 * returns, so a user error raised after that does not reach this action.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Extensions.Logging;

using Brimerel.Xcalibur.Common.Models.Exceptions;
using Brimerel.Xcalibur.Common.Models.Workflow;

namespace Brimerel.Xcalibur.Common.Models.Action
{
    public abstract class ActionBase : IDisposable
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Tag { get; set; }

        public event EventHandler<ActionErrorEventArgs> Error;

        /// <summary>
        /// Null when no logger factory is passed to the constructor, so subclasses must check
        /// before logging.
        /// </summary>
        protected readonly ILogger Logger;

        protected abstract void Execute(object actionTarget, WorkflowContextBase context, CancellationTrigger cancellationTrigger = null);


        protected ActionBase(ILoggerFactory loggerFactory = null, string nameOfCategory = "")
        {
            Logger = loggerFactory?.CreateLogger(nameOfCategory);
        }

        public void Run(object actionTarget, WorkflowContextBase context, CancellationTrigger cancellationTrigger = null)
        {
            try
            {
                if (cancellationTrigger != null)
                {
                    cancellationTrigger.UserErrorRaised += UserErrorRaised;
                }

                Execute(actionTarget, context, cancellationTrigger);
            }
            catch (Exception ex)
            {
                // Callers learn of the failure only through Error handlers, as the message and
                // exception.
                Error?.Invoke(this, new ActionErrorEventArgs(ex.Message, ex));
            }
            finally
            {
                if (cancellationTrigger != null)
                {
                    cancellationTrigger.UserErrorRaised -= UserErrorRaised;
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private void UserErrorRaised(object sender, EventArgs e)
        {
            var cancellationTrigger = sender as CancellationTrigger;
            RaiseError(new ActionErrorEventArgs("User raised exception", new XcsUserErrorException("User raised exception")));
            if (cancellationTrigger != null)
            {
                // Detaching before Cancel means a repeated user error is not reported twice by
                // this action.
                cancellationTrigger.UserErrorRaised -= UserErrorRaised;
                cancellationTrigger.Cancel();
            }
        }

        protected void RaiseError(ActionErrorEventArgs e)
        {
            Error?.Invoke(this, e);
        }

        public virtual void Dispose()
        {

        }
    }

    public class ActionErrorEventArgs : EventArgs
    {
        public string Message { get; }
        public Exception Exception { get; }

        public ActionErrorEventArgs(string message, Exception ex)
        {
            Message = message;
            Exception = ex;
        }
    }
}
