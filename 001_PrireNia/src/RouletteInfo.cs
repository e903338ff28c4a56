using System;

/// <summary>
/// A roulette spin: three board results and today's skull count.
/// </summary>
public struct RouletteInfo
{
	public short[] rouletteResult;

	public short todaySkullCount;
}
