using System;

/// <summary>
/// Queued billing work; the Marshaler sends none of it.
/// </summary>
public struct BillingManagerQueueData
{

}
