/*
 * Shared Play Games settings: whether to read cached or network data, the collection, time span
 * and start point for leaderboard views, and the callback for incoming invitations.
 */
using System;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Constants describing the various data sources.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Serves cached data when present, otherwise fetches from the network.
        /// </summary>
        ReadCacheOrNetwork,

        ReadNetworkOnly,
    }

    /// <summary>
    /// The collection for which player score data should be returned.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Values start at 1, so default(LeaderboardCollection), which is 0, matches no member.
        /// </summary>
        Public = 1,
        Social = 2,
    };

    /// <summary>
    /// Constants describing different timespans over which score data is accumulated.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Also starts at 1, with no member for 0.
        /// </summary>
        Daily = 1,
        Weekly = 2,
        AllTime = 3,
    };

    /// <summary>
    /// Constants describing where leaderboard data display is started.
    /// </summary>
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2,
    }

    /// <summary>
    /// Delegate for receiving notifications of pending invitations.
    /// </summary>
    /// <param name="invitation">The invitation.</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c> should auto accept.</param>
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
