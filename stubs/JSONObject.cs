// Replacement for the JSONObject library: the members the game reads, handed on to System.Text.Json.
using System.Text.Json;

public class JSONObject
{
	readonly JsonElement element;

	public JSONObject(string json) : this(JsonDocument.Parse(json).RootElement) { }

	JSONObject(JsonElement element)
	{
		this.element = element;
	}

	public JSONObject this[string key] { get { return new JSONObject(element.GetProperty(key)); } }
	public JSONObject this[int index] { get { return new JSONObject(element[index]); } }
	public int Count { get { return element.GetArrayLength(); } }
	public string str { get { return element.GetString(); } }
}
