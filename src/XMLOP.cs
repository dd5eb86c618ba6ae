/*
 * Converts objects to and from XML with XmlSerializer: Serialize writes a file, Deserialize reads
 * one back as T, and DeserializeXMLString parses text held in memory.
 */
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Saves and loads objects as XML files or strings.
/// </summary>
public static class XMLOP
{
	public static void Serialize (object item, string path)
	{
		// The serializer uses the runtime type, so a derived object is written under its own type
		// and reading it back needs that type as T.
		XmlSerializer serializer = new XmlSerializer (item.GetType ());
		// StreamWriter replaces any file already at path.
		using (StreamWriter writer = new StreamWriter (path)) {
			serializer.Serialize (writer, item);
		}
	}

	public static T Deserialize<T> (string path)
	{
		XmlSerializer serializer = new XmlSerializer (typeof(T));
		using (StreamReader reader = new StreamReader (path)) {
			return (T)serializer.Deserialize (reader);
		}
	}

	public static T DeserializeXMLString<T> (string xml)
	{
		XmlSerializer serializer = new XmlSerializer (typeof(T));
		using (StringReader reader = new StringReader (xml)) {
			return (T)serializer.Deserialize (reader);
		}
	}
}
