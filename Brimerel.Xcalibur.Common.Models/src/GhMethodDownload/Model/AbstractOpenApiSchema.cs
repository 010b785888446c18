using Newtonsoft.Json;


namespace Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model
{
    /// <summary>
    /// Represents a generic interface that can be implemented by any type
    /// that needs to be validated.
    /// </summary>
    public abstract class AbstractOpenAPISchema
    {
        /// <summary>
        /// Custom JSON serializer
        /// </summary>
        static AbstractOpenAPISchema()
        {
            // Unknown JSON members raise an error rather than being ignored. Names become
            // camelCase, but names set explicitly on a member are kept.
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
                MissingMemberHandling = MissingMemberHandling.Error,
                ContractResolver = new Newtonsoft.Json.Serialization.DefaultContractResolver
                {
                    NamingStrategy = new Newtonsoft.Json.Serialization.CamelCaseNamingStrategy()
                    {
                        OverrideSpecifiedNames = false
                    }
                }
            };

            // Built once in the static constructor and shared by all subclasses.
            SerializerSettings = settings;
        }

        /// <summary>
        /// Gets or Sets the actual instance
        /// </summary>
        public abstract object ActualInstance { get; set; }

        /// <summary>
        ///  Gets or Sets IsNullable to indicate whether the instance is nullable
        /// </summary>
        public bool IsNullable { get; protected set; }

        /// <summary>
        /// Gets or Sets the schema type, which can be either <c>oneOf</c> or <c>anyOf</c> 
        /// </summary>
        public string SchemaType { get; protected set; }

        /// <summary>
        /// Converts the instance into JSON string.
        /// </summary>
        /// <returns></returns>
        public abstract string ToJson();

        /// <summary>
        /// The JSON serializer settings
        /// </summary>
        public static readonly JsonSerializerSettings SerializerSettings;
    }
}
