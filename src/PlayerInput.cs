/// <summary>
/// One input sample: a Main.Direction, its time, and whether the input ended.
/// </summary>
public struct PlayerInput
{
    public Main.Direction direction;
    public float time;
    public bool ended;
}
