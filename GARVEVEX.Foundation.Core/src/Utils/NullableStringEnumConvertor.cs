/*
 * Reads enums the way Json.NET's StringEnumConverter does, but when the base reader rejects the
 * value it returns a default instead of throwing.
 */
using Newtonsoft.Json;
using System;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class NullableStringEnumConvertor : Newtonsoft.Json.Converters.StringEnumConverter
    {
        public override object ReadJson(JsonReader reader, Type type, object existingValue, JsonSerializer serializer)
        {
            try
            {
                return base.ReadJson(reader, type, existingValue, serializer);
            }
            catch (JsonSerializationException)
            {
                // A plain enum gets its zero value; for a Nullable enum type,
                // Activator.CreateInstance yields null.
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
