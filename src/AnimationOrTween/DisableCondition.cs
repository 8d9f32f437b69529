/*
 * Disable choices reusing the same signs: 1 after forward, -1 after reverse, 0 never.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DoNotDisable = 0,
		DisableAfterForward = 1,
		DisableAfterReverse = -1
	}
}
