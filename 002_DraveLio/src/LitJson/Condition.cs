/*
 * Internal enum of five states with implicit values, InArray 0 to Value 4.
 */
namespace LitJson
{
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
