/// <summary>
/// Eleven values, numbered 0 (loading) to 10 (end) in declaration order.
/// </summary>
public enum PlayLevel
{
	loading,
	video,
	comment,
	count,
	play,
	goin,
	goinTouch,
	result,
	gameOver,
	tutorialEnd,
	end
}
