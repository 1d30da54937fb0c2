using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;

public class Achievements : MonoBehaviour
{
    public static Achievements Instance { get; private set; }

    // achievement ids for play games
    private const string pack_complete_1 = GooglePlayIds.achievement_pack_1_rolled;
    private const string pack_complete_2 = GooglePlayIds.achievement_pack_2_rolled;
    private const string pack_complete_3 = GooglePlayIds.achievement_pack_3_rolled;
    private const string pack_gold_1 = GooglePlayIds.achievement_pack_1_gold_rolled;
    private const string pack_gold_2 = GooglePlayIds.achievement_pack_2_gold_rolled;
    private const string pack_gold_3 = GooglePlayIds.achievement_pack_3_gold_rolled;
    private const string levels_complete_10 = GooglePlayIds.achievement_learning_to_roll;
    private const string levels_complete_25 = GooglePlayIds.achievement_they_see_me_rollin;
    private const string levels_complete_50 = GooglePlayIds.achievement_on_a_roll;

    // keeps track of which packId belongs to which achievement
    private Dictionary<string, string> packGoldForPackId;
    private Dictionary<string, string> packCompleteForPackId;
    // key is count of levels completed, value is achievement
    private Dictionary<int, string> levelCompleteForCount;

    void Awake()
    {
        //make this object persist through scene changes
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        List<string> packIds = GameManager.Instance.GetPackIds();

        packCompleteForPackId = new Dictionary<string, string>();
        packCompleteForPackId.Add(packIds[0], pack_complete_1);
        packCompleteForPackId.Add(packIds[1], pack_complete_2);
        packCompleteForPackId.Add(packIds[2], pack_complete_3);

        packGoldForPackId = new Dictionary<string, string>();
        packGoldForPackId.Add(packIds[0], pack_gold_1);
        packGoldForPackId.Add(packIds[1], pack_gold_2);
        packGoldForPackId.Add(packIds[2], pack_gold_3);

        levelCompleteForCount = new Dictionary<int, string>();
        levelCompleteForCount.Add(10, levels_complete_10);
        levelCompleteForCount.Add(25, levels_complete_25);
        levelCompleteForCount.Add(50, levels_complete_50);
    }

    public void ShowAchievements()
    {
        // Don't do things that only work on android or iOS, when we are on some other platform
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            return;
        }

        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            SignIn.Instance.Authenticate();
        }
    }

    public void PostAchievements()
    {
        if (!Social.localUser.authenticated && !Application.isEditor)
        {
            return;
        }

        // Collect all achievements that we want to post
        List<string> achievementsToComplete = new List<string>();
        List<string> packIds = GameManager.Instance.GetPackIds();
        foreach (string packId in packIds)
        {
            if (HasAllGoldInPack(packId))
            {
                string achievement;
                // Add gold achievement for this pack
                if (packGoldForPackId.TryGetValue(packId, out achievement))
                {
                    achievementsToComplete.Add(achievement);
                }
                // Also add pack completed
                string completeAchievement;
                if (packCompleteForPackId.TryGetValue(packId, out completeAchievement))
                {
                    achievementsToComplete.Add(completeAchievement);
                }
            }
            else
            {
                // Add completed achievement for this pack
                string packCompleteAchievement;
                if (HasCompletedPack(packId) && packCompleteForPackId.TryGetValue(packId, out packCompleteAchievement))
                {
                    achievementsToComplete.Add(packCompleteAchievement);
                }
            }
        }

        // Completed X levels
        int completedLevels = GetCompletedLevels();
        foreach (KeyValuePair<int, string> kvp in levelCompleteForCount)
        {
            if (completedLevels >= kvp.Key)
            {
                achievementsToComplete.Add(kvp.Value);
            }
        }

        if (Social.localUser.authenticated)
        {
            // Post all collected achievements
            foreach (string achievement in achievementsToComplete)
            {
                Social.ReportProgress(achievement, 100.0f, (bool success) =>
                {
                });
            }
        }
    }

    // Loop through all levels in a given pack and return false if one or more levels does not have gold level completion
    private bool HasAllGoldInPack(string packId)
    {
        bool isPackCompleteGold = true;
        for (int i = 0; i < 32; i++)
        {
            var completion = GameManager.Instance.GetLevelCompletion(packId, i);
            if (completion != LevelCompletion.Gold)
            {
                isPackCompleteGold = false;
                break;
            }
        }
        return isPackCompleteGold;
    }

    // Loop through all levels in a given pack and return false if one or more levels has not been completed
    private bool HasCompletedPack(string packId)
    {
        bool isCompletePack = true;
        for (int i = 0; i < 32; i++)
        {
            LevelCompletion completion = GameManager.Instance.GetLevelCompletion(packId, i);
            if (completion != LevelCompletion.Gold && completion != LevelCompletion.Silver && completion != LevelCompletion.Skipped)
            {
                isCompletePack = false;
                break;
            }
        }
        return isCompletePack;
    }


    // Goes through all the packs and return how many levels has a gold or silver level completion in total
    private int GetCompletedLevels()
    {
        int completedLevels = 0;
        List<string> packIds = GameManager.Instance.GetPackIds();
        foreach (string packId in packIds)
        {
            for (int i = 0; i < 32; i++)
            {
                LevelCompletion completion = GameManager.Instance.GetLevelCompletion(packId, i);
                if (completion == LevelCompletion.Gold || completion == LevelCompletion.Silver)
                {
                    completedLevels++;
                }
            }
        }
        return completedLevels;
    }
}
