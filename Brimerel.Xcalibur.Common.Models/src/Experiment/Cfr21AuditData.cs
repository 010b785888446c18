using Newtonsoft.Json;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Details of a data modification to be stored in the audit trail.
    /// </summary>
    public class Cfr21AuditData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Cfr21AuditData"/> class.
        /// </summary>
        /// <param name="source">Value to use for initialization.</param>
        public Cfr21AuditData(Cfr21AuditData source)
        {
            // This copies the source field by field. A null source throws NullReferenceException
            // before anything is assigned.
            this.LogOnName = source.LogOnName;
            this.FullName = source.FullName;
            this.WorkstationName = source.WorkstationName;
            this.ClientApplicationName = source.ClientApplicationName;
            this.DataSetName = source.DataSetName;
            this.Comment = source.Comment;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cfr21AuditData"/> class.
        /// </summary>
        /// <param name="logOnName">Name used to log on</param>
        /// <param name="fullName">Full name of user</param>
        /// <param name="workstationName">Name of workstation</param>
        /// <param name="clientApplicationName">Name of client making modification</param>
        /// <param name="dataSetName">Name of modified data set</param>
        /// <param name="comment">Comment to be recorded with the modification</param>
        [JsonConstructor]
        public Cfr21AuditData(string logOnName, string fullName, string workstationName, string clientApplicationName, string dataSetName, string comment)
        {
            // Json.NET builds instances through this constructor because the properties have no
            // setters. Its parameter names must keep matching the property names, or those values
            // deserialize as null.
            this.LogOnName = logOnName;
            this.FullName = fullName;
            this.WorkstationName = workstationName;
            this.ClientApplicationName = clientApplicationName;
            this.DataSetName = dataSetName;
            this.Comment = comment;
        }

        /// <summary>
        /// Gets the name of the client application performing the modification
        /// </summary>
        public string ClientApplicationName { get; }

        /// <summary>
        /// Gets the comment to be recorded with the modification.
        /// </summary>
        public string Comment { get; }

        /// <summary>
        /// Gets the name of the modified data set.
        /// </summary>
        public string DataSetName { get; }

        /// <summary>
        /// Gets the full name of the user performing the modification.
        /// </summary>
        public string FullName { get; }

        /// <summary>
        /// Gets the user log-on name.
        /// </summary>
        public string LogOnName { get; }

        /// <summary>
        /// Gets the name of the workstation on which the modification is being performed.
        /// </summary>
        public string WorkstationName { get; }
    }
}
