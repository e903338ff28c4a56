/// <summary>
/// One arena match entry against an opponent, with a win flag and the resulting rank change.
/// </summary>
public struct ArenaMatchRecord
{
	public string oppNickName;

	public int oppExp;

	public int oppHeroIndex;

	public int oppArenaExp;

	public int changedRank;

	public int agoMinTime;

	public bool isWin;
}
