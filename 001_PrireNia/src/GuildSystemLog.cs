/// <summary>
/// Guild log event kinds numbered from Join 0 to LevelUp 11.
/// </summary>
public enum GuildSystemLog : int
{
	Join,
	Leave,
	KickOut,
	GradeUp,
	GradeDown,
	Contrib,
	GuildMasterAppoint,
	CheerUpReset,
	GuildBattle,
	CheerUp,
	ChangeNotice,
	LevelUp,
}
