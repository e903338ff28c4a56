/*
 * Generic and object-typed delegates share one name; each takes a value and a JsonWriter and
 * returns nothing.
 */
namespace LitJson
{
	public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
    internal delegate void ExporterFunc (object obj, JsonWriter writer);
}
