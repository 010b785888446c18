/*
 * Serializes and deserializes model objects as JSON that carries .NET type names, using one shared
 * settings object. On reading, a custom binder resolves each type name and throws unless the type
 * belongs to a listed model assembly or is a primitive, enum, a few common value types, or a type
 * in the generic or object-model collection namespaces. Both directions use the same settings, so
 * text written here reads back here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data;

namespace Brimerel.Xcalibur.Common.Models.Extensions
{
    public class JsonTypeNameSerializer
    {
        public static readonly JsonSerializerSettings TypeNameSettings =
            new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Objects,
                SerializationBinder = new ModelTypesBinder()
            };

        private sealed class ModelTypesBinder : DefaultSerializationBinder
        {
            private static readonly HashSet<Assembly> ModelAssemblies = new HashSet<Assembly>
            {
                typeof(SampleExtensionInfo).Assembly,
                typeof(SequenceExtensionInfo).Assembly,
                typeof(BaseCapability).Assembly,
                typeof(BaseCapabilityData).Assembly,
                typeof(JsonTypeNameSerializer).Assembly,
            };

            /// <summary>
            /// The base binder resolves the name first; an unresolved name and a resolved but
            /// disallowed type both end in the same JsonSerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = base.BindToType(assemblyName, typeName);
                if (type == null || !IsAllowed(type))
                    throw new JsonSerializationException($"Type '{typeName}' is not allowed.");
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                // A closed generic passes only if its definition and every type argument pass,
                // e.g. List<BaseCapability> checks List<> by namespace and BaseCapability by
                // assembly.
                if (type.IsGenericType && !type.IsGenericTypeDefinition)
                    return IsAllowed(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsAllowed);
                if (ModelAssemblies.Contains(type.Assembly))
                    return true;
                // Nullable<int> reaches here as its open definition via the generic branch, which
                // is why the Nullable<> comparison matches; the namespace checks admit any type in
                // those two namespaces.
                return type.IsPrimitive
                    || type.IsEnum
                    || type == typeof(string)
                    || type == typeof(decimal)
                    || type == typeof(DateTime)
                    || type == typeof(DateTimeOffset)
                    || type == typeof(TimeSpan)
                    || type == typeof(Guid)
                    || type == typeof(Nullable<>)
                    || type.Namespace == "System.Collections.Generic"
                    || type.Namespace == "System.Collections.ObjectModel";
            }
        }

        public static T Deserialize<T>(string json) where T : class
        {
            // Null or whitespace input returns null without calling Json.NET.
            return string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<T>(json, TypeNameSettings);
        }

        public static string Serialize<T>(T obj) where T : class
        {
            return JsonConvert.SerializeObject(obj, TypeNameSettings);
        }
    }
}
