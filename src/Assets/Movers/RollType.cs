/*
 * Two roll kinds: one caused by a reset, and all others.
 */
namespace Assets.Movers
{
    internal enum RollType
    {
        Reset,
        Other,
    }
}
