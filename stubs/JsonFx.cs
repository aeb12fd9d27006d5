// Stand-in for A* Pathfinding's JsonFx, on System.Text.Json.
using System.Text.Json;

namespace Pathfinding.Serialization.JsonFx;

public static class JsonReader
{
    public static T Deserialize<T>(string value) => JsonSerializer.Deserialize<T>(value, JsonWriter.options);
}

public static class JsonWriter
{
    public static JsonSerializerOptions options = new() { IncludeFields = true };

    public static string Serialize(object value) => JsonSerializer.Serialize(value, options);
}
