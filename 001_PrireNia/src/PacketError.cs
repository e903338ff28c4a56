/// <summary>
/// Why the server refused a request; every *Cancel reply carries one.
/// </summary>
public enum PacketError
{
	None,
	MismatchVersion,
	MismatchAssetVersion,
	OutOfVersionUpdateMaintenance,
	PacketHackDetected,
	ItemHackDetected_InputCheat,
	ItemHackDetected_OutputCheat,
	NotMatchPassword,
	StaminaOver,
	StaminaOver_BecauseKeyItem,
	StaminaOver_BecausePackageBuy,
	StaminaKeyLow,
	StaminaKeyOver,
	StaminaSwordLow,
	StaminaSwordOver,
	StaminaSwordOver_BecauseKeyItem,
	StaminaSwordOver_BecausePackageBuy,
	GuildNotEnough_GuildCreate,
	GuildNotEnough_GuildJoin,
	GuildNotEnough_GuildMember,
	EnoughtDonationToday,
	DoNotEnoughtGuildAssets,
	NotExistGuildWarInfo,
	CannotBattleAlreadyEnd,
}
