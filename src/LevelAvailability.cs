/// <summary>
/// A level's access state, from gold-completed down to unavailable.
/// </summary>
public enum LevelAvailability
{
    Gold,
    Completed,
    Available,
    Unavailable,
}
