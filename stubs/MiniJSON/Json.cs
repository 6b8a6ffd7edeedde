// Stand-in for MiniJSON: Json.Deserialize/Serialize over System.Text.Json, reading into Dictionary<string, object>, List<object>, long, double, string, bool.
using System.Collections.Generic;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		// null when the text is not JSON (callers keep the text then)
		public static object Deserialize(string json)
		{
			if (json == null)
				return null;
			try {
				using (JsonDocument doc = JsonDocument.Parse(json))
					return read(doc.RootElement);
			} catch (JsonException) {
				return null;
			}
		}

		static object read(JsonElement e)
		{
			switch (e.ValueKind) {
			case JsonValueKind.Object:
				Dictionary<string, object> dict = new Dictionary<string, object>();
				foreach (JsonProperty p in e.EnumerateObject())
					dict[p.Name] = read(p.Value);
				return dict;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach (JsonElement v in e.EnumerateArray())
					list.Add(read(v));
				return list;
			case JsonValueKind.String:
				return e.GetString();
			case JsonValueKind.Number:
				return e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}

		public static string Serialize(object obj)
		{
			return JsonSerializer.Serialize(obj);
		}
	}
}
