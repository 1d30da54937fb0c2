using UnityEngine;
using System; // For serialization 
using System.Collections.Generic; // For dictionaries
using System.Linq; // For First / FirstOrDefault
using System.Runtime.Serialization.Formatters.Binary; // For serialization 
using System.IO; // For serialization 
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;

public class GameManager // no extend MonoBehaviour, do not create this object in scene
{
    #region Properties / Fields
    private Dictionary<string, LevelPackBase> levelpacks;
    private SaveGame save;
    private LevelInfo lastLevelCompleted;
    private bool lastLevelCompletedFirstTime;
    #endregion

    #region Singleton
    private static readonly GameManager _instance = new GameManager();

    // default (explicit) private constructor
    // this is the singleton constructor bit
    private GameManager()
    {
        levelpacks = new Dictionary<string, LevelPackBase>();
        addLevelPack(new OriginalPack());
        addLevelPack(new SecondPack());
        addLevelPack(new TriPack());

        Load();

        // Create savegame if noone exists
        if (save == null)
        {
            save = CreateNewSaveGame();
            Save(save);
        }
        lastLevelCompletedFirstTime = false;
    }

    // This will add pack to levelpacks
    private void addLevelPack(LevelPackBase lvlPack)
    {
        string packId = PackIds.GetIdFromLevelPack(lvlPack);
        if (!string.IsNullOrEmpty(packId) && !levelpacks.ContainsKey(packId))
        {
            levelpacks.Add(packId, lvlPack);
        }
    }

    public static GameManager Instance
    {
        get
        {
            return _instance;
        }
    }
    #endregion

    #region Methods
    public LevelBase GetLevel(string packId, int levelNr)
    {
        string chosenPackId = levelpacks.ContainsKey(packId) ? packId : levelpacks.First().Key;
        int levelCount = levelpacks[chosenPackId].Levels.Count;
        return levelpacks[chosenPackId].Levels[levelNr % levelCount];
    }

    public int GetStepsForLevel(string packId, int levelNr)
    {
        return GetLevel(packId, levelNr).Gold;
    }

    public LevelAvailability GetLevelAvailability(string packId, int levelNr)
    {
        LevelAvailability availability = LevelAvailability.Unavailable;
        string fullLevelName = GetFullLevelName(packId, levelNr);
        // Check level itself
        if (save.levelData.ContainsKey(fullLevelName))
        {
            var completion = save.levelData[fullLevelName];
            switch (completion)
            {
                case LevelCompletion.Gold:
                    availability = LevelAvailability.Gold;
                    break;
                case LevelCompletion.Silver:
                    availability = LevelAvailability.Completed;
                    break;
                case LevelCompletion.Skipped:
                case LevelCompletion.NotCompleted:
                    availability = LevelAvailability.Available;
                    break;
                default:
                    availability = LevelAvailability.Unavailable;
                    break;
            }
        }
        // If not the previous level does not exist or does not have
        // an accepted completion status, then it does not exist yet
        else
        {
            List<string> packIds = GetPackIds();
            int packIndex = packIds.IndexOf(packId);
            int previousPackIndex = levelNr == 0 ? packIndex - 1 : packIndex;
            previousPackIndex = previousPackIndex < 0 ? 0 : previousPackIndex; // don't go below zero
            int previousLevelNr = levelNr == 0 ? 31 : levelNr - 1;

            // Check last level in previous pack
            string packIdOfPreviousLevel = packIds[previousPackIndex];
            string fullPreviousLevelName = GetFullLevelName(packIdOfPreviousLevel, previousLevelNr);
            if (save.levelData.ContainsKey(fullPreviousLevelName))
            {
                LevelCompletion previousLevelCompletion = save.levelData[fullPreviousLevelName];
                if (previousLevelCompletion == LevelCompletion.Silver || previousLevelCompletion == LevelCompletion.Gold
                    || previousLevelCompletion == LevelCompletion.Skipped)
                {
                    availability = LevelAvailability.Available;
                }
            }
        }

        if (packId == "tst")
        {
            availability = LevelAvailability.Available;
        }

        return availability;
    }

    public LevelCompletion GetLevelCompletion(string packId, int levelNr)
    {
        LevelCompletion completion = LevelCompletion.NeverPlayed;
        string fullLevelName = GetFullLevelName(packId, levelNr);
        if (save.levelData.ContainsKey(fullLevelName))
        {
            completion = save.levelData[fullLevelName];
        }
        return completion;
    }

    public void SaveLevelSkipped(string packId, int levelNr)
    {
        // We use int.MaxValue since steps has no bearing on the actual 'skipped' status
        SaveLevelCompletion(packId, levelNr, int.MaxValue, true);
    }

    public void SaveLevelCompleted(string packId, int levelNr, int steps)
    {
        SaveLevelCompletion(packId, levelNr, steps, false);
    }

    private void SaveLevelCompletion(string packId, int levelNr, int steps, bool skipped)
    {
        string fullLevelName = GetFullLevelName(packId, levelNr);
        // Fetch level, find min steps and compare with current save game- if better save as completed
        LevelCompletion levelCompletion = steps <= GetLevel(packId, levelNr).Gold ? LevelCompletion.Gold : LevelCompletion.Silver;
        if (skipped)
        {
            levelCompletion = LevelCompletion.Skipped;
        }

        LevelCompletion prevLevelCompletion = LevelCompletion.NeverPlayed;
        if (save.levelData.ContainsKey(fullLevelName))
        {
            prevLevelCompletion = save.levelData[fullLevelName];
            save.levelData[fullLevelName] = levelCompletion > prevLevelCompletion ? levelCompletion : prevLevelCompletion;
        }
        else
        {
            save.levelData.Add(fullLevelName, levelCompletion);
        }

        // save last completed level
        lastLevelCompleted.packId = packId;
        lastLevelCompleted.levelNr = levelNr;
        lastLevelCompletedFirstTime = prevLevelCompletion == LevelCompletion.NotCompleted;

        // Save analytics
        if (lastLevelCompletedFirstTime)
        {
            // Get string for user type
            string type = skipped ? "skipped" : "solved";
            // Create a dictionary of params
            Dictionary<string, object> segments = new Dictionary<string, object>
            {
                { "type", type },
            };
            // Send analytics
            Analytics.CustomEvent("lvl.done." + Instance.GetFullLevelName(packId, levelNr), segments);
        }

        // save completion to file
        Save(save);

        // Also save to cloud, it might be that gpgs was never
        // connected in which case the cloud-save will not be written
        // if this method actually tries to connect then it will be written after that, 
        // so it will be in sync with local save
        PlayGamesSaveGame.Instance.Save(save);
    }

    public void SaveLevelStarted(string packId, int levelNr)
    {
        string fullLevelName = GetFullLevelName(packId, levelNr);
        if (!save.levelData.ContainsKey(fullLevelName))
        {
            save.levelData.Add(fullLevelName, LevelCompletion.NotCompleted);
        }
        // Always save last started level
        save.lastLevelStarted = new LevelInfo { packId = packId, levelNr = levelNr };

        // save started level to file
        Save(save);
    }

    public void SaveMute(bool mute)
    {
        save.mute = mute;

        // save mute to file
        Save(save);
    }

    public bool GetMute()
    {
        return save.mute;
    }

    public void SaveNoAds()
    {
        save.noAds = true;

        // save no-ads to file
        Save(save);
    }

    public bool GetNoAds()
    {
        return save.noAds;
    }

    public void SaveSceneOpened(string sceneName)
    {
        save.lastSceneOpened = sceneName;

        // save last scene to file
        Save(save);
    }

    public string GetLastSceneOpened()
    {
        return save.lastSceneOpened;
    }

    public LevelInfo GetLastLevelPlayed()
    {
        return save.lastLevelStarted;
    }

    public List<string> GetPackIds()
    {
        return new List<string>(levelpacks.Keys);
    }

    public int GetPackIndex(string packId)
    {
        List<string> ids = GetPackIds();
        return ids.IndexOf(packId);
    }

    public int GetNumberOfPacks()
    {
        return levelpacks.Count;
    }

    public string GetFullLevelName(string packId, int levelNr)
    {
        return packId + "_" + levelNr;
    }

    public LevelInfo GetNext(string packId, int levelNr)
    {
        int maxLevels = 31;
        List<string> packIds = GetPackIds();
        // if we cannot find the packId we go to the first pack id found in the pack 
        int packIdIndex = packIds.IndexOf(packId);
        packIdIndex = packIdIndex == -1 ? 0 : packIdIndex;

        int nextLevelNr = levelNr < maxLevels ? levelNr + 1 : 0;
        int nextPackIdIndex = nextLevelNr == 0 ? (packIdIndex + 1) : packIdIndex;
        // Set to "The end", which is only valid when we are on the last level on the last pack 
        // and want to go to the next level
        string nextPackId = nextPackIdIndex >= packIds.Count ? "the_end" : packIds[nextPackIdIndex];

        return new LevelInfo
        {
            packId = nextPackId,
            levelNr = nextLevelNr
        };
    }

    public LevelInfo GetLastLevelCompleted()
    {
        return lastLevelCompleted;
    }

    public bool GetLastLevelCompletedFirstTime()
    {
        return lastLevelCompletedFirstTime;
    }

    public DateTime GetLastModified()
    {
        return save.lastModified;
    }

    public GooglePlayLoginStatus GetGooglePlayLoginStatus()
    {
        return save.gpgsLoginStatus;
    }

    public void SaveGooglePlayLoginStatus(GooglePlayLoginStatus status)
    {
        save.gpgsLoginStatus = status;

        // save to file
        Save(save);
    }

    public void Save(SaveGame save)
    {
        // update the modified before we save
        save.lastModified = System.DateTime.UtcNow;

        // Save to file
        BinaryFormatter bf = new BinaryFormatter();
        FileStream fs = File.Create(Application.persistentDataPath + "/ducksave.dat");
        bf.Serialize(fs, save);
        fs.Close();
    }

    public void Load()
    {
        string path = Application.persistentDataPath + "/ducksave.dat";
        if (File.Exists(path))
        {
            BinaryFormatter bf = new BinaryFormatter();
            try
            {
                using (FileStream fs = File.Open(path, FileMode.Open))
                {
                    save = (SaveGame)bf.Deserialize(fs);
                }
            }
            catch (Exception) { }
        }
    }

    private SaveGame CreateNewSaveGame()
    {
        SaveGame save = new SaveGame();
        Dictionary<string, LevelCompletion> levelData = new Dictionary<string, LevelCompletion>();
        string firstPackId = GetPackIds().FirstOrDefault();
        levelData.Add(GetFullLevelName(firstPackId, 0), LevelCompletion.NotCompleted);
        save.levelData = levelData;
        save.noAds = false;
        save.mute = false;
        save.version = 1; // version of savegame, always at 1 at the moment
        save.lastModified = System.DateTime.UtcNow;
        save.gpgsLoginStatus = GooglePlayLoginStatus.NeverTried;
        return save;
    }

    public void ClearSaveGame()
    {
        // Set save game to new games and save new to file
        save = CreateNewSaveGame();
        Save(save);
    }

    public SaveGame MergeSaveGames(SaveGame save1, SaveGame save2)
    {
        SaveGame saveRes = CreateNewSaveGame();

        // Assume that the save ids are equal (we assume save1 is original)
        SaveGame newestSaveGame = save1.lastModified > save2.lastModified ? save1 : save2;

        // Merge the easy variables
        saveRes.mute = newestSaveGame.mute;
        saveRes.lastModified = newestSaveGame.lastModified;
        saveRes.noAds = (save1.noAds || save2.noAds);
        saveRes.lastLevelStarted = newestSaveGame.lastLevelStarted;
        saveRes.lastSceneOpened = newestSaveGame.lastSceneOpened;
        saveRes.gpgsLoginStatus = newestSaveGame.gpgsLoginStatus;

        // Merge level data
        // Go through all key-pairs in level data of savegame2, 
        // if key exists in savegame1, then just update the value in result if it has a better completion status
        Dictionary<string, LevelCompletion> levelDataResult = new Dictionary<string, LevelCompletion>(save1.levelData);
        foreach (KeyValuePair<string, LevelCompletion> keyp in save2.levelData)
        {
            string key = keyp.Key;
            if (levelDataResult.ContainsKey(key))
            {
                if (keyp.Value > levelDataResult[key])
                {
                    levelDataResult[key] = keyp.Value;
                }
            }
            else
            {
                levelDataResult.Add(keyp.Key, keyp.Value);
            }
        }
        saveRes.levelData = levelDataResult;

        // return result save game
        return saveRes;
    }

    // Does a merge between server savegame and local savegame, takes the newest
    // completion statuses and no-ads off both savegames and save it locally
    public void MergeWithLocalAndSave(SaveGame otherSave)
    {
        // Merge and save
        save = MergeSaveGames(save, otherSave);
        Save(save);
    }


    public void LogSavegame(SaveGame save)
    {
        Debug.Log("Logging savegame");
        Debug.Log("Last modified: " + save.lastModified);
        Debug.Log("Has bought no ads: " + save.noAds);
        Debug.Log("Mute: " + save.mute);
        Debug.Log("LevelData:");
        foreach (var kvp in save.levelData)
        {
            Debug.Log(kvp.Key + " : " + kvp.Value.ToString());
        }
        Debug.Log("------------------------------");
    }
    #endregion
}

// === SaveGame and serialization ==================================================================

[Serializable]
public class SaveGame
{
    public Dictionary<string, LevelCompletion> levelData;
    public bool mute;
    public bool noAds;
    public LevelInfo lastLevelStarted;
    public string lastSceneOpened;
    public int version;
    public System.DateTime lastModified;
    public GooglePlayLoginStatus gpgsLoginStatus;
}

// === Helper structs for game management ==========================================================
[Serializable]
public struct LevelInfo : IEquatable<LevelInfo>
{
    public string packId;
    public int levelNr;

    public bool Equals(LevelInfo other)
    {
        return other.packId == this.packId && other.levelNr == this.levelNr;
    }
}
