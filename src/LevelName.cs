/// <summary>
/// Eleven values, numbered 0 (logo) to 10 (run) in declaration order.
/// </summary>
public enum LevelName
{
	logo,
	loading,
	main,
	option,
	help,
	charSelect,
	stageSelect,
	diffSelect,
	tutoSelect,
	marathonList,
	run
}
