/// <summary>
/// Achievement id constants for Play Games, one per roll milestone and one per pack rolled or
/// gold-rolled. Callers use the field names, so a value can change without touching callers.
/// </summary>
public static class GooglePlayIds
{
    public const string achievement_pack_3_rolled = "ACHIEVEMENT_ID_PACK_3_ROLLED";
    public const string achievement_pack_1_rolled = "ACHIEVEMENT_ID_PACK_1_ROLLED";
    public const string achievement_learning_to_roll = "ACHIEVEMENT_ID_LEARNING_TO_ROLL";
    public const string achievement_they_see_me_rollin = "ACHIEVEMENT_ID_THEY_SEE_ME_ROLLIN";
    public const string achievement_on_a_roll = "ACHIEVEMENT_ID_ON_A_ROLL";
    public const string achievement_pack_2_gold_rolled = "ACHIEVEMENT_ID_PACK_2_GOLD_ROLLED";
    public const string achievement_pack_2_rolled = "ACHIEVEMENT_ID_PACK_2_ROLLED";
    public const string achievement_pack_3_gold_rolled = "ACHIEVEMENT_ID_PACK_3_GOLD_ROLLED";
    public const string achievement_pack_1_gold_rolled = "ACHIEVEMENT_ID_PACK_1_GOLD_ROLLED";
}
