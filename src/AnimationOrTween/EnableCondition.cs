/*
 * Three enable choices, implicitly numbered 0, 1 and 2 in order.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState
	}
}
