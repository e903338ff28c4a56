/*
 * One equipment piece: Guid, reference index, default option, enhancement, required experience,
 * and arrays of added passive IDs and option values.
 */
using System;

public struct EquipmentInfo
{
	public Guid uuid;

	public int referenceIndex;

	public short defaultOptionValue;

	public short[] addPassiveID;

	public short[] addOptionValue;

	public short enhanceValue;

	public short requiredExp;
}
