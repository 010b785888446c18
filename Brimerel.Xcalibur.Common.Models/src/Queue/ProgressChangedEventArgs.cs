/*
 * Immutable event data that pairs a progress percentage with a state object supplied by the
 * caller, both set once in the constructor.
 */
using System;

namespace Brimerel.Xcalibur.Common.Models.Queue
{
    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(int progressPercentage, object userState)
        {
            this.ProgressPercentage = progressPercentage;
            this.UserState = userState;
        }

        public int ProgressPercentage { get; }

        public object UserState { get; }
    }
}
