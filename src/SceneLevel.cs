/// <summary>
/// Six values, numbered 0 (loading) to 5 (help) in declaration order.
/// </summary>
public enum SceneLevel
{
	loading,
	animation,
	main,
	option,
	select,
	help
}
