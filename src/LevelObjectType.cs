/// <summary>
/// The kinds of object a level can hold, listed in alphabetical order.
/// </summary>
public enum LevelObjectType
{
    Boulder,
    Cloud,
    Door,
    Elevator,
    Fatty,
    Goal,
    Hero,
    HorizontalLog,
    Ice,
    Kamikaze,
    Lava,
    Mine,
    Nothing,
    Olmec,
    OlmecDoor,
    Pit,
    Static,
    Toggle,
    VerticalLog,
}
