/*
 * Result codes for accepting a quest and for claiming a milestone, plus the state of a milestone.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Constants describing the results of trying to accept a quest.
    /// </summary>
    public enum QuestAcceptStatus
    {
        Success,

        BadInput,

        InternalError,

        NotAuthorized,

        Timeout,

        QuestNoLongerAvailable,

        QuestNotStarted,
    }

    public enum QuestClaimMilestoneStatus
    {
        Success,

        BadInput,

        InternalError,

        NotAuthorized,

        Timeout,

        MilestoneAlreadyClaimed,

        MilestoneClaimFailed,
    }

    public enum MilestoneState
    {
        /// <summary>
        /// Milestone states start at 1 and run in order, from not started through completed to
        /// claimed.
        /// </summary>
        NotStarted = 1,

        NotCompleted = 2,

        CompletedNotClaimed = 3,

        Claimed = 4,
    }

}
