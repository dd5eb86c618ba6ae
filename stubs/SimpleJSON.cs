// Replaces the SimpleJSON plug-in: a JSON tree read with System.Text.Json and indexed the way the game reads it.
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			return JSONNode.Parse(text);
		}
	}

	/// One value of the tree; a key or index that is not there gives an empty node (Value "", AsInt 0).
	public class JSONNode
	{
		readonly List<JSONNode> items = new List<JSONNode>();
		Dictionary<string, JSONNode> keys;
		string value = "";
		string json = "";

		/// Null when the text is empty or not JSON.
		public static JSONNode Parse(string text)
		{
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(text ?? ""))
				{
					return From(doc.RootElement);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static JSONNode From(JsonElement e)
		{
			JSONNode node = new JSONNode { json = e.GetRawText() };
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					node.keys = new Dictionary<string, JSONNode>();
					foreach (JsonProperty p in e.EnumerateObject())
					{
						JSONNode child = From(p.Value);
						node.items.Add(child);
						node.keys[p.Name] = child;
					}
					break;
				case JsonValueKind.Array:
					foreach (JsonElement item in e.EnumerateArray())
					{
						node.items.Add(From(item));
					}
					break;
				case JsonValueKind.String:
					node.value = e.GetString();
					break;
				case JsonValueKind.Null:
					break;
				default:
					node.value = node.json;
					break;
			}
			return node;
		}

		public JSONNode this[string key]
		{
			get { return keys != null && keys.TryGetValue(key, out JSONNode n) ? n : new JSONNode(); }
		}

		public JSONNode this[int index]
		{
			get { return index >= 0 && index < items.Count ? items[index] : new JSONNode(); }
		}

		public string Value
		{
			get { return value; }
		}

		public int AsInt
		{
			get
			{
				if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
				{
					return i;
				}
				return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (int)d : 0;
			}
		}

		public float AsFloat
		{
			get { return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f; }
		}

		/// This node when it is an array, else an empty one.
		public JSONNode AsArray
		{
			get { return keys == null ? this : new JSONNode(); }
		}

		/// The items of an array or the values of an object.
		public IEnumerable<JSONNode> Childs
		{
			get { return items; }
		}

		public int Count
		{
			get { return items.Count; }
		}

		/// The node's JSON text ("" for a missing node).
		public override string ToString()
		{
			return json;
		}

		public static implicit operator string(JSONNode node)
		{
			return node == null ? null : node.value;
		}
	}
}
