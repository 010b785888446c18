using System;

namespace Brimerel.Xcalibur.Common.Models
{
#pragma warning disable 1591
    /// <summary>
    /// Undisposed flag is placed in the constructor, and the flag is cleared in the dispose function.
    /// Discover the flag in the review is not cleared, you will know that there have been a dispose 
    /// method throw exceptions or did not call dispose method.
    /// 
    ///   Employed the SafeHandle or scerious. Scerious is also a packaging for SafeHandle.
    /// </summary>
    public class DisposableObject : IDisposable
#pragma warning restore 1591
    {
        /// <summary>
        /// Determines whether the object has been disposed.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Occurs when this <see cref="DisposableObject" /> is
        ///             disposed.
        /// </summary>
        public event EventHandler<EventArgs> Disposed;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        ~DisposableObject()
        {
            // A finalizer runs only when Dispose was never called, because Dispose suppresses
            // finalization.
            Dispose(false);
            NotifyDisposed();
        }

        /// <summary>
        /// Dispose the object
        /// To override dispose action in derived class, just call <c>Dispose(bool)</c>.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Dispose only execute once.
        /// </summary>
        public void Dispose()
        {
            // Guard that makes repeated Dispose calls no-ops, so Dispose(true) runs at most once.
            if (IsDisposed) return;
            Dispose(true);
            IsDisposed = true;
            NotifyDisposed();
            // Suppressed last, after subscribers are notified, so the finalizer cannot run
            // Dispose(false) a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Notify the subscriber the fact of disposing.
        /// </summary>
        protected virtual void NotifyDisposed()
        {
            // The handler is read twice, so an unsubscribe from another thread between the check
            // and the call can leave it null.
            if (Disposed != null)
                Disposed(this, new EventArgs());
        }
    }
}
