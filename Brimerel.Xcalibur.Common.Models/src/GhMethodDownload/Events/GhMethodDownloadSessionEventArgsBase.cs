/*
 * Common base for session events: holds a settable session id and requires each subclass to supply
 * a Name.
 */
using System;

namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Events
{
    public abstract class GhMethodDownloadSessionEventArgsBase : System.EventArgs
    {
        public abstract string Name { get; }

        public string SessionId { get; set; }

        protected GhMethodDownloadSessionEventArgsBase(string sessionId)
        {
            SessionId = sessionId;
        }
    }
}
