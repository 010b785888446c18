/*
 * Gives capability data subclasses access to properties by name through a string indexer. For
 * GhInjectionData and ReInjectData, the first access to a property compiles a getter and setter
 * pair from expression trees. The pair is cached in a static dictionary keyed by the class's name
 * and the property name, so later reads and writes skip reflection. PropertyInfo lookups are
 * cached the same way. Subclasses supply ClassType and ClassName, which the keys and the compiled
 * delegates depend on, and the indexer is excluded from JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

using Newtonsoft.Json;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data
{
    public abstract class BaseCapabilityData
    {
        /// <summary>
        /// Shared by all subclasses and all instances; the class-name prefix in each key keeps
        /// entries of different types apart.
        /// </summary>
        private static readonly IDictionary<string, PropertyInfo> PropertyDictionary;
        /// <summary>
        /// Item1 holds a Func&lt;T, object&gt; getter and Item2 an Action&lt;T, object&gt; setter,
        /// stored as object because T differs per subclass.
        /// </summary>
        private static readonly IDictionary<string, Tuple<object, object>> ExpressionDictionary;

        static BaseCapabilityData()
        {
            PropertyDictionary = new Dictionary<string, PropertyInfo>();
            ExpressionDictionary = new Dictionary<string, Tuple<object, object>>();
        }

        [JsonIgnore]
        public object this[string propertyName]
        {
            get => GetPropertyValue(propertyName);
            set => SetPropertyValue(propertyName, value);
        }

        protected object GetPropertyValue(string propertyName)
        {
            // On GhInjectionData and ReInjectData, an unknown property throws while the delegates
            // are being built, with a "does not exist" message.
            var expressionTuple = GetExpressionTuple(propertyName);
            if (expressionTuple != null)
            {
                // Each type test selects the T that the cached delegates were compiled for, since
                // they are stored untyped.
                if (this is GhInjectionData)
                {
                    return GetPropertyValue<GhInjectionData>(expressionTuple);
                }

                if (this is ReInjectData)
                {
                    return GetPropertyValue<ReInjectData>(expressionTuple);
                }

                var property = GetProperty(propertyName);
                if (property != null && property.CanRead)
                {
                    return property.GetValue(this);
                }
            }

            throw new Exception($"Cannot get '{propertyName}' value");
        }

        private object GetPropertyValue<T>(Tuple<object, object> expressionTuple) where T : BaseCapabilityData
        {
            return (expressionTuple.Item1 as Func<T, object>)?.Invoke((T)this);
        }

        protected void SetPropertyValue(string propertyName, object value)
        {
            // Example: setting "DisplayRowNumber" on a ReInjectData with a boxed int 3 unboxes it
            // in the compiled setter; a boxed long would raise InvalidCastException there.
            var expressionTuple = GetExpressionTuple(propertyName);
            if (expressionTuple != null)
            {
                if (this is GhInjectionData)
                {
                    SetPropertyValue<GhInjectionData>(expressionTuple, value);
                    return;
                }

                if (this is ReInjectData)
                {
                    SetPropertyValue<ReInjectData>(expressionTuple, value);
                    return;
                }

                var property = GetProperty(propertyName);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(this, value);
                    return;
                }
            }

            throw new Exception($"Property '{propertyName}' does not exist");
        }

        private void SetPropertyValue<T>(Tuple<object, object> expressionTuple, object value) where T : BaseCapabilityData
        {
            (expressionTuple.Item2 as Action<T, object>)?.Invoke((T)this, value);
        }

        private PropertyInfo GetProperty(string propertyName)
        {
            // Key example: for ReInjectData and "Id", it is the class's full name followed by
            // "_Id".
            var key = $"{ClassName}_{propertyName}";
            var property = PropertyDictionary.Keys.Contains(key) ? PropertyDictionary[key] : null;
            // A missing property is cached as null too; null reads as a miss, so the lookup
            // repeats and overwrites that entry.
            if (property == null)
            {
                // Matches public properties by exact, case-sensitive name; a missing one yields
                // null.
                property = ClassType.GetProperty(propertyName);
                PropertyDictionary[key] = property;
            }

            return property;
        }

        private Tuple<object, object> GetExpressionTuple(string propertyName)
        {
            var key = $"{ClassName}_{propertyName}";
            var expressionTuple = ExpressionDictionary.Keys.Contains(key) ? ExpressionDictionary[key] : null;
            if (expressionTuple == null)
            {
                // Both delegates are built together, so a property reached through the indexer on
                // these types must have a public getter and a public setter, or creating the pair
                // throws.
                if (this is GhInjectionData)
                {
                    var getExpression = CreateGetExpression<GhInjectionData>(propertyName);
                    var setExpression = CreateSetExpression<GhInjectionData>(propertyName);
                    expressionTuple = new Tuple<object, object>(getExpression, setExpression);
                }

                if (this is ReInjectData)
                {
                    var getExpression = CreateGetExpression<ReInjectData>(propertyName);
                    var setExpression = CreateSetExpression<ReInjectData>(propertyName);
                    expressionTuple = new Tuple<object, object>(getExpression, setExpression);
                }

                ExpressionDictionary.Add(key, expressionTuple);
            }

            return expressionTuple;
        }

        private Func<T, object> CreateGetExpression<T>(string propertyName)
        {
            var property = GetProperty(propertyName);
            if (property == null)
            {
                throw new Exception($"Property '{propertyName}' does not exist");
            }

            if (!property.CanRead)
            {
                throw new Exception($"Property '{propertyName}' does not exist");
            }

            // The parameter is typed as ClassType, which must equal T for Expression.Lambda to
            // accept it; each subclass returns its own runtime type.
            var instance = Expression.Parameter(ClassType);
            var call = Expression.Call(instance, property.GetGetMethod());
            // Boxes value-type results so that one Func<T, object> shape serves every property
            // type; for example, an int DisplayRowNumber of 0 comes back as a boxed 0.
            var conv = Expression.Convert(call, typeof(object));
            var getter = Expression.Lambda<Func<T, object>>(conv, instance);
            var func = getter.Compile();

            return func;
        }

        private Action<T, object> CreateSetExpression<T>(string propertyName)
        {
            var property = GetProperty(propertyName);
            if (property == null)
            {
                throw new Exception($"Property '{propertyName}' does not exist");
            }

            if (!property.CanWrite)
            {
                throw new Exception($"Property '{propertyName}' cannot be written");
            }

            var instance = Expression.Parameter(ClassType);
            var value = Expression.Parameter(typeof(object));
            // Converts the incoming object to the property's type before calling the setter: a
            // cast for reference types and an unbox for value types.
            var call = Expression.Call(instance, property.GetSetMethod(), Expression.Convert(value, property.PropertyType));
            var setter = Expression.Lambda<Action<T, object>>(call, instance, value);
            var action = setter.Compile();

            return action;
        }

        /// <summary>
        /// Subclasses cache these in their own static fields; ClassName must be unique per class,
        /// since it prefixes every cache key.
        /// </summary>
        protected abstract Type ClassType { get; }

        protected abstract string ClassName { get;  }
    }
}
