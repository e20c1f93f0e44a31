// Stand-in for SRF.Json (the StompyRobot SRF Unity asset's JSON reader and writer, not served by
// any registry). It hands on to Newtonsoft.Json and gives the same shapes: objects as
// Dictionary<string, object>, arrays as List<object>, integers as long, other numbers as double.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SRF
{
	public static class Json
	{
		/// <summary>The value of the JSON text, or null when the text is null or not JSON.</summary>
		public static object Deserialize(string json)
		{
			if (json == null)
			{
				return null;
			}
			try
			{
				return ToObject(JToken.Parse(json));
			}
			catch (JsonException)
			{
				return null;
			}
		}

		public static string Serialize(object obj)
		{
			return JsonConvert.SerializeObject(obj);
		}

		static object ToObject(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					return ((JObject)token).Properties().ToDictionary(p => p.Name, p => ToObject(p.Value));
				case JTokenType.Array:
					return token.Select(ToObject).ToList();
				case JTokenType.Integer:
					return token.Value<long>();
				case JTokenType.Float:
					return token.Value<double>();
				default:
					return ((JValue)token).Value;
			}
		}
	}
}
