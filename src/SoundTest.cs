/// <summary>
/// Defines a 7-row, 9-column level with static tiles along every edge and a gold threshold of 40
/// steps.
/// </summary>
public class SoundTest : LevelBase
{
    public SoundTest()
    {
        gold = 40;
        level = new MapTile[,]
        {
            { s, s, s, s, s, s, s, s, s },
            { s, n, n, e, n, n, n, P, s },
            { s, P, P, P, P, P, P, P, s },
            { s, e, V, P, n, B, P, n, s },
            { s, n, V, P, n, P, P, g, s },
            { s, n, X, P, n, P, P, n, s },
            { s, s, s, s, s, s, s, s, s }
        };
    }
}
