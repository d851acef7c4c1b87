/*
 * Settings for tween playback: the input event that triggers it, its direction, and whether the
 * target is enabled before or disabled after playing.
 */
namespace AnimationOrTween
{
public enum Trigger
{
OnClick,
OnHover,
OnPress,
OnHoverTrue,
OnHoverFalse,
OnPressTrue,
OnPressFalse,
OnActivate,
OnActivateTrue,
OnActivateFalse,
OnDoubleClick,
OnSelect,
OnSelectTrue,
OnSelectFalse,
}

public enum Direction
{
Reverse = -1,
Toggle = 0,
Forward = 1,
}

public enum EnableCondition
{
DoNothing = 0,
EnableThenPlay = 1,
}

public enum DisableCondition
{
DisableAfterReverse = -1,
DoNotDisable = 0,
DisableAfterForward = 1,
}
}
