using System.Text.Json;

namespace Sylania
{
	public static class JsonUtils
	{
		static JsonSerializerOptions _options = new JsonSerializerOptions { IncludeFields = true };

		/// <summary>
		/// Fills the public fields of T from the JSON text. Text that is not JSON, or a value of
		/// the wrong kind for a field, throws a JsonException.
		/// </summary>
		public static T FromString<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, _options);
		}
	}
}
