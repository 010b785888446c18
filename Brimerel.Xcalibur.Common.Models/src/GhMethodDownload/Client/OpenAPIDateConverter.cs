using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Client
{
    /// <summary>
    /// Converter for "full-date" strings to control whether the `DateTime` stripped of its time component.
    /// </summary>
    public class OpenAPIDateConverter : IsoDateTimeConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpenAPIDateConverter" /> class.
        /// The date format will be set to "yyyy-MM-dd".
        /// <para>
        /// Usage:
        /// Apply on <see cref="DateTime" /> properties e.g. `[JsonConverter(typeof(OpenAPIDateConverter))]`
        /// </para>
        /// </summary>
        public OpenAPIDateConverter() : base()
        {
            // The date format keeps only the date, so the time of day is dropped when writing, and
            // a value like "2020-01-31" parses as midnight.
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
