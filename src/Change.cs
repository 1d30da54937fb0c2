/// <summary>
/// Tags what caused a LevelObjectChange: roll, slide, drop or anything else.
/// </summary>
public enum Change
{
    Roll,
    Slide,
    Other,
    Drop,
}
