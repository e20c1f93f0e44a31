/*
 * Checks the JsonUtility helpers used by the game. Building a one-key object and untyped parsing
 * give dictionaries, lists, longs and doubles. Typed deserialising and serialising round-trip, and
 * IsParseJson is checked on well-formed, empty and broken input.
 */
using System.Collections.Generic;
using Xunit;

public class JsonUtilityTests
{
	class Card
	{
		public int id;
		public string name;
	}

	[Fact]
	public void SimpleJsonAndParseGiveObjectsListsAndNumbers()
	{
		// The value goes in quoted, as a string.
		Assert.Equal("{\"deck\":\"3\"}", JsonUtility.CreateJsonSimple("deck", "3"));
		Dictionary<string, object> parsed = JsonUtility.ParseJson("{\"a\":1,\"b\":[2,\"x\"],\"c\":{\"d\":1.5}}");
		// Whole numbers parse as long and fractions as double, so casts of parsed values need
		// those types.
		Assert.Equal(1L, parsed["a"]);
		Assert.Equal(new List<object> { 2L, "x" }, parsed["b"]);
		Assert.Equal(1.5, ((Dictionary<string, object>)parsed["c"])["d"]);
		// Top-level arrays, invalid text and null all give an empty dictionary rather than an
		// error.
		Assert.Empty(JsonUtility.DeserializeJson("[1,2]"));
		Assert.Empty(JsonUtility.DeserializeJson("not json"));
		Assert.Empty(JsonUtility.DeserializeJson(null));
	}

	[Fact]
	public void TypedDeserialiseAndSerialiseRoundTrip()
	{
		Card card = JsonUtility.DeserializeJson<Card>("{\"id\":7,\"name\":\"Rei\"}");
		Assert.Equal(7, card.id);
		Assert.Equal("Rei", card.name);
		Assert.Equal("{\"id\":7,\"name\":\"Rei\"}", JsonUtility.SerializeJson(card, false));
		// The default output is indented four spaces. CRLF is normalised so the check holds
		// whatever the line endings.
		Assert.Equal("{\n    \"id\": 7,\n    \"name\": \"Rei\"\n}", JsonUtility.SerializeJson(card).Replace("\r\n", "\n"));
	}

	[Fact]
	public void IsParseJsonTakesObjectsAndEmptyText()
	{
		Assert.True(JsonUtility.IsParseJson("{\"a\":1}"));
		// Empty and null text count as parsable. A truncated object and a top-level array do not.
		Assert.True(JsonUtility.IsParseJson(""));
		Assert.True(JsonUtility.IsParseJson(null));
		Assert.False(JsonUtility.IsParseJson("{\"a\":"));
		Assert.False(JsonUtility.IsParseJson("[1]"));
	}
}
