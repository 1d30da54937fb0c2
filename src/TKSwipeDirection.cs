/// <summary>
/// Combinable swipe direction flags; All equals 23 because Down is 16.
/// </summary>
[System.Flags]
public enum TKSwipeDirection
{
    Left = 1,
    Right = 2,
    Up = 4,
    Down = 16,

    Horizontal = Left | Right,
    Vertical = Up | Down,
    All = Horizontal | Vertical,
}
