/*
 * Makes runtime instances of interfaces and moves them through JSON. NewInstance builds a
 * DispatchProxy whose every property call lands in Invoke. Setters store a value under the
 * property name, and getters read it back or the return type's default. The converter reads JSON
 * objects into such proxies. It writes proxies, or any VALNEVIK interface value, as the
 * interface's full property set, inherited interfaces included.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VALNEVIK.ARLive.Dynamic
{
    public static class ARLiveDynamicType<T>
    {
        public static T NewInstance()
        {
            return (T)ARLiveDynamicType.NewInstance(typeof(T));
        }
    }

    /// <summary>
    /// An instance of an interface whose properties live in a dictionary; an unset property reads as its type's default.
    /// </summary>
    public class ARLiveDynamicType : DispatchProxy
    {
        /// <summary>
        /// Keyed by bare property name, so same-named properties from different inherited
        /// interfaces share one entry.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// Lives on the proxy, not the interface, so it is never serialized; the linked-document
        /// insert rule reads IsNew true to skip its existing-link check.
        /// </summary>
        public bool IsNew { get; set; }

        public Type InterfaceType { get; private set; }

        public static object NewInstance(Type interfaceType)
        {
            // Create returns an object typed as the interface that is also an ARLiveDynamicType,
            // hence the cast to record the interface.
            var instance = Create(interfaceType, typeof(ARLiveDynamicType));
            ((ARLiveDynamicType)instance).InterfaceType = interfaceType;
            return instance;
        }

        public static IEnumerable<PropertyInfo> Properties(Type interfaceType)
        {
            // GetProperties on an interface omits inherited members; without the Concat, base
            // properties such as ValidationResults would be missed.
            return new[] { interfaceType }.Concat(interfaceType.GetInterfaces()).SelectMany(i => i.GetProperties());
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            // Every member reaching here is taken as an accessor: "set_Amount" stores under
            // "Amount".
            var name = targetMethod.Name.Substring(4);
            if (targetMethod.Name.StartsWith("set_"))
            {
                values[name] = args[0];
                return null;
            }

            // Activator gives a value type's default: int gives 0, Guid gives Guid.Empty, and a
            // Nullable gives null.
            return values.TryGetValue(name, out var value) ? value
                : targetMethod.ReturnType.IsValueType ? Activator.CreateInstance(targetMethod.ReturnType) : null;
        }
    }

    /// <summary>
    /// Reads a JSON object into an ARLiveDynamicType instance of an interface, and writes any instance of one as its
    /// interface's properties.
    /// </summary>
    public class ARLiveDynamicTypeJsonConverter : JsonConverterFactory
    {
        public override bool CanConvert(Type typeToConvert)
        {
            // Other interfaces, such as IList<T>, stay with the serializer's defaults.
            return typeof(ARLiveDynamicType).IsAssignableFrom(typeToConvert)
                || typeToConvert.IsInterface && typeToConvert.Namespace?.StartsWith("VALNEVIK.") == true;
        }

        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            return (JsonConverter)Activator.CreateInstance(typeof(Converter<>).MakeGenericType(typeToConvert));
        }

        private class Converter<T> : JsonConverter<T>
        {
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                var element = JsonElement.ParseValue(ref reader);
                var instance = ARLiveDynamicType.NewInstance(typeToConvert);
                foreach (var property in element.EnumerateObject())
                {
                    // Names match ignoring case, so camelCase JSON fills PascalCase properties.
                    // Members with no matching property are dropped. Each value is read as its
                    // property's type, which recurses for nested interfaces.
                    var target = ARLiveDynamicType.Properties(typeToConvert)
                        .FirstOrDefault(p => string.Equals(p.Name, property.Name, StringComparison.OrdinalIgnoreCase));
                    target?.SetValue(instance, property.Value.Deserialize(target.PropertyType, options));
                }

                return (T)instance;
            }

            public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
            {
                // A proxy writes the interface it was made for; any other value writes T's
                // properties.
                var interfaceType = (value as ARLiveDynamicType)?.InterfaceType ?? typeof(T);
                writer.WriteStartObject();
                foreach (var property in ARLiveDynamicType.Properties(interfaceType))
                {
                    // Under web defaults "SavedSaleId" is written "savedSaleId"; every property is
                    // written, nulls included.
                    writer.WritePropertyName(options.PropertyNamingPolicy?.ConvertName(property.Name) ?? property.Name);
                    JsonSerializer.Serialize(writer, property.GetValue(value), property.PropertyType, options);
                }

                writer.WriteEndObject();
            }
        }
    }
}
