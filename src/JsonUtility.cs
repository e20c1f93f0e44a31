/*
 * Wraps two JSON libraries: SRF.Json for loose dictionary parsing and simple serialization, and
 * Newtonsoft.Json for typed deserialization and formatted output.
 */
using System.IO;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

using Newtonsoft.Json;

public class JsonUtility {
	public JsonUtility() {
	}
	//文字列を指定して簡易的にJSON文字列を作る。
	public static string CreateJsonSimple(string key,string value){
		// Builds a JSON object holding the single given key and value, serialized by SRF.Json.
		Dictionary<string,object> jsonObject = new Dictionary<string, object>{{key, value}};
		return SRF.Json.Serialize(jsonObject);
	}
	public static Dictionary<string,object> ParseJson(string text) {
		return DeserializeJson(text);
	}
	/// <summary>
	/// Input that does not deserialize to a dictionary, such as an array or a number, yields an
	/// empty dictionary rather than null.
	/// </summary>
	public static Dictionary<string,object> DeserializeJson(string text) {
		object deserialized = SRF.Json.Deserialize(text);
		if(deserialized as Dictionary<string, object> == null){
			return new Dictionary<string, object>();
		}
		return deserialized as Dictionary<string, object>;
	}
	public static TypeT DeserializeJson<TypeT>(string text) {
		return JsonConvert.DeserializeObject<TypeT>(text);
	}
	/// <summary>
	/// The indentation of 4 only applies with Indented formatting; the writer formats with the
	/// invariant culture.
	/// </summary>
	public static string SerializeJson(object jsonObj,bool indented=true) {
		JsonSerializer serializer = JsonSerializer.Create(null);
		StringBuilder stringBuilder = new StringBuilder(128);
		var writer = new StringWriter(stringBuilder, CultureInfo.InvariantCulture);
		using (var jsonWriter = new JsonTextWriter(writer))
		{
			if (indented) {
				jsonWriter.Formatting = Newtonsoft.Json.Formatting.Indented;
			}
			else {
				jsonWriter.Formatting = Newtonsoft.Json.Formatting.None;
			}
			jsonWriter.Indentation = 4;
			serializer.Serialize(jsonWriter, jsonObj);
		}
		return writer.ToString();
	}
	/// <summary>
	/// Null or empty text counts as parseable; any other text passes only when it decodes to a JSON
	/// object.
	/// </summary>
	public static bool IsParseJson(string text){
		if(!string.IsNullOrEmpty(text)){
			var deserialized = SRF.Json.Deserialize(text);
			if(deserialized as Dictionary<string, object> == null){
				return false;
			}
		}
		return true;
	}
}
