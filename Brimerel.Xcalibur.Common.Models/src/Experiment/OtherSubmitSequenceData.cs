using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

using Newtonsoft.Json;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Information associated with a non-run submission of the sequence.
    /// These details are used to correctly populate the sample data tables.
    /// </summary>
    [DataContract]
    public class OtherSubmitSequenceData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OtherSubmitSequenceData"/> class.
        /// </summary>
        public OtherSubmitSequenceData()
        {
            // ExperimentJobId starts as an empty string, not null. Every other member keeps its
            // type default.
            this.ExperimentJobId = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OtherSubmitSequenceData"/> class using a serialized string.
        /// </summary>
        /// <param name="data">The serialized representation of the data with which to initialize the class.</param>
        public OtherSubmitSequenceData(string data)
        {
            // Whitespace-only input is rejected here as well as null, yet both still raise
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(data))
            {
                throw new ArgumentNullException(nameof(data), "Input argument cannot be NULL");
            }

            // The public Deserialize method returns quietly on blank input. This constructor
            // checks first so that blank data throws instead.
            this.Deserialize(data);
        }

        /// <summary>
        /// Gets or sets the starting row number of the data.
        /// </summary>
        [DataMember]
        public int StartSequenceRowNumber { get; set; }

        /// <summary>
        /// Gets or sets the ending row number of the data.
        /// </summary>
        [DataMember]
        public int EndSequenceRowNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether quantitative processing is to be performed on this data.
        /// </summary>
        [DataMember]
        public bool QuantitativeProcess { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether qualitative processing is to be performed on this data.
        /// </summary>
        [DataMember]
        public bool QualitativeProcess { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether reports are to be generated on this data.
        /// </summary>
        [DataMember]
        public bool Reports { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether programs are to be run on this data.
        /// </summary>
        [DataMember]
        public bool Programs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether quantitative summary is to be run on this data.
        /// </summary>
        [DataMember]
        public bool QuantitativeSummary { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether AcquireX experiment is to be run on this data.
        /// </summary>
        [DataMember]
        public bool IsAcquireXSubmission { get; set; }

        /// <summary>
        /// Gets or sets the Job ID of the child experiment to run.
        /// The child experiment will internally affect data in parent sequence.
        /// </summary>
        [DataMember]
        public string ExperimentJobId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a workflow is used.
        /// </summary>
        [DataMember]
        public bool IsUsedWorkflow { get; set; }

        /// <summary>
        /// Gets a value indicating whether any of the processing checkboxes are checked.
        /// </summary>
        public bool AnyProcessingChecked
        {
            // Reports and QuantitativeSummary are not counted in this check. Only qualitative,
            // quantitative and programs processing are.
            get { return this.QualitativeProcess || this.QuantitativeProcess || this.Programs; }
        }

        /// <summary>
        /// Serializes the current instance of the object into a string.
        /// </summary>
        /// <returns>A serialized representation of the object.</returns>
        public string Serialize()
        {
            // Only members marked [DataMember] are written, so AnyProcessingChecked never appears
            // in the output.
            var serializer = new DataContractJsonSerializer(typeof(OtherSubmitSequenceData));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, this);
                // The stream is rewound so the reader starts from the first byte that was written.
                ms.Position = 0;

                // StreamReader detects the encoding and reads the whole written stream back as
                // text.
                return new StreamReader(ms).ReadToEnd();
            }
        }

        /// <summary>
        /// Initializes the current object with the specified serialized data.
        /// </summary>
        /// <param name="data">The serialized data used to initialize the current instance.</param>
        public void Deserialize(string data)
        {
            if (string.IsNullOrWhiteSpace(data))
            {
                // Blank input leaves the current values unchanged.
                return;
            }

            var serializer = new DataContractJsonSerializer(typeof(OtherSubmitSequenceData));
            // Each .NET char is two bytes, so "{}" gives 4 bytes. The bytes are the raw UTF-16
            // string, and the JSON serializer detects UTF-16 input.
            var rawBytes = new byte[data.Length * 2];
            System.Buffer.BlockCopy(data.ToCharArray(), 0, rawBytes, 0, rawBytes.Length);
            using (var ms = new MemoryStream(rawBytes))
            {
                var returnedData = (OtherSubmitSequenceData)serializer.ReadObject(ms);
                // The values are copied into this instance because a deserializer cannot replace
                // "this".
                this.Copy(returnedData);
            }
        }

        /// <summary>
        /// Copies the properties of the specific instance to the current object.
        /// </summary>
        /// <param name="data">The data to copy.</param>
        private void Copy(OtherSubmitSequenceData data)
        {
            // A JSON "null" literal deserializes to null and is rejected here.
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data), "Input argument cannot be NULL");
            }

            this.StartSequenceRowNumber = data.StartSequenceRowNumber;
            this.EndSequenceRowNumber = data.EndSequenceRowNumber;
            this.QualitativeProcess = data.QualitativeProcess;
            this.QuantitativeProcess = data.QuantitativeProcess;
            this.Reports = data.Reports;
            this.Programs = data.Programs;
            this.QuantitativeSummary = data.QuantitativeSummary;
            this.IsAcquireXSubmission = data.IsAcquireXSubmission;
            this.ExperimentJobId = data.ExperimentJobId;
            this.IsUsedWorkflow = data.IsUsedWorkflow;
        }
    }
}
