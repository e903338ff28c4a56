/// <summary>
/// Property of a purchase; no member is named by the code, values are cast.
/// </summary>
public enum PurchasedProperty
{
}
