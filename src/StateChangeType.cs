/// <summary>
/// Separates a state change caused by a move from a resolved one.
/// </summary>
public enum StateChangeType
{
    Move,
    Resolved,
}
