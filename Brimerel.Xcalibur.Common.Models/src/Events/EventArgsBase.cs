/*
 * Base for the model's event arguments; each subclass must supply a Name.
 */
using System;

namespace Brimerel.Xcalibur.Common.Models.Events
{
    public abstract class EventArgsBase : EventArgs
    {
        public abstract string Name { get; }
    }
}
