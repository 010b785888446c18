namespace Brimerel.Xcalibur.Common.Models.Queue
{
    using System;
    using Newtonsoft.Json;

    /// <summary>Defines the Job Itme Header.</summary>
    public class JobItemHeader : IDisposable
    {
        #region Fields
        /// <summary>
        /// New headers start Initial with Normal priority.
        /// </summary>
        private JobItemStatus _jobItemStatus = JobItemStatus.Initial;
        private JobPriority _priority = JobPriority.Normal;

        /// <summary>
        /// Each header gets a new Guid string unless the copy constructor overwrites it.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();

        #endregion

        /// <summary>
        /// Creates a header with a fresh Id and default status and priority.
        /// </summary>
        public JobItemHeader()
        {
            IsDisposed = false;
        }
        /// <summary>Constructor.</summary>
        /// <param name="header">
        /// to extract the header from
        /// </param>
        public JobItemHeader(JobItemHeader header)
        {
            // Copies the disposed flag as well, so a copy of a disposed header reports itself
            // disposed. Description is not copied.
            Id = header.Id;
            Priority = header.Priority;
            IsDisposed = header.IsDisposed;
            Status = header.Status;
            SubmitTime = header.SubmitTime;
            CompletionTime = header.CompletionTime;
        }

        #region Public properties


        /// <summary>Gets a value indicating whether this instance is disposed.</summary>
        /// <value>
        /// <c>true</c> if this instance is disposed; otherwise, <c>false</c>.
        /// </value>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The DB Id or the Id of the experiment. This is a unique string generated in the host
        /// </summary>
        [JsonProperty]
        public string Id 
        {
            get { return _id; }
            internal set { _id = value; }
        }

        /// <summary>User specified priority of the job.</summary>
        [JsonProperty]
        public JobPriority Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        /// <summary>Status of the Job</summary>
        [JsonProperty]
        public JobItemStatus Status
        {
            get { return _jobItemStatus; }
            // The setter routes through SetItemStatus with no message.
            internal set { SetItemStatus(value, null); }
        }

        /// <summary>The time of the job was queued.</summary>
        [JsonProperty]
        public DateTime SubmitTime { get; set; }

        /// <summary>A guess at the CompletionTime of the job.</summary>
        [JsonProperty]
        public DateTime CompletionTime { get; set; }

        /// <summary>A description of this job for use in tables, etc.</summary>
        [JsonProperty]
        public string Description { get; set; }

        #endregion
        #region Public methods

        /// <summary>Sets the job item status.</summary>
        /// <param name="status">new job status</param>
        public void SetItemStatus(JobItemStatus status, string message)
        {
            // Assigns only when the status differs. The message argument is not used.
            if (!Equals(_jobItemStatus, status))
            {
                _jobItemStatus = status;
            }
        }

        /// <summary>
        /// Dispose runs its body at most once, because IsDisposed is checked on entry.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed) return;
            // Call the framework's dispose method, by passing true
            // for the "disposal was called from Dispose()" parameter.
            Dispose(true);

            // set this object's status properly
            IsDisposed = true;

            // Tell the CLR to skip calling the finalizer
            // for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>The framework's website recommends following the typical
        /// Dispose pattern when implementing the abstract Dispose method.</summary>
        /// <param name="disposing">true to cleanup managed resources</param>
        protected virtual void Dispose(bool disposing)
        {
        }
        /// <summary>
        /// Runs only when Dispose was not called.
        /// </summary>
        ~JobItemHeader()
        {
            Dispose(false);
        }
        #endregion




    }
}
