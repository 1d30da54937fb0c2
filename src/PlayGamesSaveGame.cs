/*
 * Keeps a SaveGame in sync with one Google Play Games cloud slot, serialized with BinaryFormatter.
 * Save and Load both open the slot through Open, read its bytes, then act in nested callbacks:
 * Save merges the cloud copy into the given save and commits the result, while Load hands the
 * cloud copy to GameManager. Open registers OnSaveConflict, which merges two conflicting copies
 * locally. Both public calls do nothing unless the Play Games user is authenticated, and a
 * non-success status at any step ends the chain without a retry.
 */
using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

public class PlayGamesSaveGame : MonoBehaviour
{
    /// <summary>
    /// Fixed slot name, so every open, read and commit targets this one cloud save.
    /// </summary>
    const string savegameName = "ducksave-gpgs";
    public static PlayGamesSaveGame Instance
    {
        get; private set;
    }
    /// <summary>
    /// Keeps the first instance alive across scene loads and destroys any later copy, so Instance
    /// refers to the surviving object.
    /// </summary>
    void Awake()
    {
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

    /// <summary>
    /// Read, merge, then write, so progress already in the cloud is combined with the given save
    /// rather than overwritten. The callbacks are declared in reverse order of execution: callback
    /// runs first, then readCallback, then saveCallback.
    /// </summary>
    public void Save(SaveGame save)
    {
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            // Set by the open callback and read by readCallback through the closure, because
            // CommitUpdate needs the metadata returned by the open.
            ISavedGameMetadata currentGame = null;
            Action<SavedGameRequestStatus, ISavedGameMetadata> saveCallback = (status, game) =>
            {
                Debug.Log("Save game saved " + status);
            };

            Action<SavedGameRequestStatus, byte[]> readCallback = (status, data) =>
            {
                if (SavedGameRequestStatus.Success == status)
                {
                    SaveGame savedGame = decode(data);
                    // decode yields null for bytes it cannot deserialize, and then the given save
                    // is committed unmerged.
                    if (savedGame != null)
                    {
                        save = GameManager.Instance.MergeSaveGames(save, savedGame);
                    }
                    Commit(save, currentGame, saveCallback);
                }
            };

            Action<SavedGameRequestStatus, ISavedGameMetadata> callback = (status, game) =>
            {
                if (SavedGameRequestStatus.Success == status)
                {
                    Debug.Log("Read binary");
                    // Must be stored before ReadBinaryData starts, so the read callback has the
                    // metadata to commit against.
                    currentGame = game;
                    PlayGamesPlatform.Instance.SavedGame.ReadBinaryData(game, readCallback);
                }
            };

            Open(callback);
        }
    }

    /// <summary>
    /// Pulls the cloud copy and, if it deserializes, passes it to
    /// GameManager.MergeWithLocalAndSave; nothing is written back to the cloud here.
    /// </summary>
    public void Load()
    {
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            Action<SavedGameRequestStatus, byte[]> readCallback = (status, data) =>
            {
                Debug.Log("Binary read: " + status);
                if (SavedGameRequestStatus.Success == status)
                {
                    SaveGame savegame = decode(data);
                    if (savegame != null)
                    {
                        Debug.Log("Deserialized to save game");
                        GameManager.Instance.MergeWithLocalAndSave(savegame);
                    }
                }
            };

            Action<SavedGameRequestStatus, ISavedGameMetadata> callback = (status, game) =>
            {
                Debug.Log("Opened savegame: " + status);
                if (SavedGameRequestStatus.Success == status)
                {
                    PlayGamesPlatform.Instance.SavedGame.ReadBinaryData(game, readCallback);
                }
            };
            Debug.Log("Open savegame");
            Open(callback);
        }
    }

    private void Open(Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
    {
        try
        {
            ISavedGameClient savedGame = PlayGamesPlatform.Instance.SavedGame;
            // The true argument prefetches both copies' data on conflict, which is what gives
            // OnSaveConflict its byte arrays; ReadCacheOrNetwork lets a cached copy be returned.
            savedGame.OpenWithManualConflictResolution(savegameName,
                                                           DataSource.ReadCacheOrNetwork,
                                                           true,
                                                           OnSaveConflict,
                                                           callback);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Whichever copies deserialize are merged, using MergeSaveGames when both do or the single
    /// survivor otherwise, and the result goes to local storage through MergeWithLocalAndSave. The
    /// resolver then keeps the original metadata, so the cloud conflict is settled on the original
    /// copy while the merged data is held locally.
    /// </summary>
    void OnSaveConflict(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData)
    {
        Debug.Log("Resolve conflict");
        SaveGame first = decode(originalData);
        SaveGame second = decode(unmergedData);
        SaveGame result = null;
        if (first != null && second != null)
        {
            result = GameManager.Instance.MergeSaveGames(first, second);
        }
        else
        {
            // If both decode to null, result stays null and only the resolver choice below runs.
            result = first == null ? second : first;
        }

        if (result != null)
        {
            GameManager.Instance.MergeWithLocalAndSave(result);
        }
        resolver.ChooseMetadata(original);
    }

    void Commit(SaveGame localSave, ISavedGameMetadata gameMetadata,
        Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
    {
        ISavedGameClient savedGame = PlayGamesPlatform.Instance.SavedGame;

        SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder()
                .WithUpdatedDescription("Saved game at " + DateTime.Now);

        SavedGameMetadataUpdate updatedMetadata = builder.Build();

        byte[] data = encode(localSave);
        if (data != null) {
            savedGame.CommitUpdate(gameMetadata, updatedMetadata, data, callback);
        }
    }

    byte[] encode(SaveGame save)
    {
        byte[] data;
        BinaryFormatter bf = new BinaryFormatter();
        using (MemoryStream stream = new MemoryStream())
        {
            bf.Serialize(stream, save);
            data = stream.ToArray();
        }
        return data;
    }

    /// <summary>
    /// Any exception is swallowed, so null, empty or non-SaveGame bytes give null instead of
    /// throwing; every caller checks for null.
    /// </summary>
    SaveGame decode(byte[] save)
    {
        SaveGame s = null;
        BinaryFormatter bf = new BinaryFormatter();
        try
        {
            using (MemoryStream stream = new MemoryStream(save))
            {
                s = (SaveGame)bf.Deserialize(stream);
            }
        }
        catch (Exception) { }

        return s;
    }
}
