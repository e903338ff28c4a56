/*
 * Generic delegate mapping a TJson input to a TValue, plus an internal object-to-object form.
 */
namespace LitJson
{
	public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
    internal delegate object ImporterFunc (object input);
}
