/*
 * Reads a bool sent either as a true/false token or as a string, and always writes a plain JSON
 * boolean back.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CaltaTro.Models
{
    /// <summary>
    /// Reads a boolean that the server may send as a JSON boolean or as a string ("true"/"false")
    /// </summary>
    public class BoolOrStringJsonConverter : JsonConverter<bool>
    {
        public override bool Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case JsonTokenType.True:
                    return true;
                case JsonTokenType.False:
                    return false;
                // bool.TryParse ignores case and surrounding white space. Any other string, a
                // number or a null token reaches the default case and throws.
                case JsonTokenType.String when bool.TryParse(reader.GetString(), out bool value):
                    return value;
                default:
                    throw new JsonException($"Cannot read {reader.TokenType} as a boolean.");
            }
        }

        public override void Write(Utf8JsonWriter writer, bool value, JsonSerializerOptions options)
        {
            writer.WriteBooleanValue(value);
        }
    }
}
