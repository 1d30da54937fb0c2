/// <summary>
/// A level's best result, from never played through skipped, silver and gold.
/// </summary>
public enum LevelCompletion
{
    NeverPlayed,
    NotCompleted,
    Skipped,
    Silver,
    Gold,
}
