/// <summary>
/// Six values, numbered 0 (loading) to 5 (end) in declaration order.
/// </summary>
public enum TutorialLevel
{
	loading,
	comment,
	count,
	play,
	tutorialEnd,
	end
}
