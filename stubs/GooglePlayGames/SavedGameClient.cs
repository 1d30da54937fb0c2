// Stand-in for the Google Play Games plug-in's saved games: each named save is a file in the folder
// persistentDataPath + "-cloud" (a missing one reads as no data); one device, so no conflicts.
using System;
using System.IO;
using UnityEngine;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus { Success = 1 }

	public interface ISavedGameMetadata
	{
		string Filename { get; }
	}

	public interface IConflictResolver
	{
		void ChooseMetadata(ISavedGameMetadata chosen);
	}

	public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);

	public interface ISavedGameClient
	{
		void OpenWithManualConflictResolution(string filename, DataSource source, bool prefetch, ConflictCallback onConflict, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> callback);
		void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate update, byte[] data, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
	}

	public class SavedGameMetadataUpdate
	{
		public string description;

		public class Builder
		{
			readonly SavedGameMetadataUpdate update = new SavedGameMetadataUpdate();

			public Builder WithUpdatedDescription(string description)
			{
				update.description = description;
				return this;
			}

			public SavedGameMetadataUpdate Build()
			{
				return update;
			}
		}
	}

	class SavedGameClient : ISavedGameClient
	{
		class Metadata : ISavedGameMetadata
		{
			public string Filename { get; set; }
		}

		static string PathOf(ISavedGameMetadata metadata)
		{
			return Path.Combine(Application.persistentDataPath.TrimEnd('/', '\\') + "-cloud", metadata.Filename);
		}

		public void OpenWithManualConflictResolution(string filename, DataSource source, bool prefetch, ConflictCallback onConflict, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			Debug.Log("Play Games: opened save " + filename);
			// The callback runs before this method returns, and onConflict, source and prefetch
			// are never used; the plug-in answers asynchronously, on a later call into the game.
			callback(SavedGameRequestStatus.Success, new Metadata { Filename = filename });
		}

		public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> callback)
		{
			string path = PathOf(metadata);
			byte[] data = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
			Debug.Log("Play Games: read " + data.Length + " bytes of save " + metadata.Filename);
			callback(SavedGameRequestStatus.Success, data);
		}

		public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate update, byte[] data, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			string path = PathOf(metadata);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, data);
			// The update's description reaches only the log, since no metadata here keeps it, and
			// the callback gets back the metadata it was given.
			Debug.Log("Play Games: wrote " + data.Length + " bytes of save " + metadata.Filename + " (" + update.description + ")");
			callback(SavedGameRequestStatus.Success, metadata);
		}
	}
}
