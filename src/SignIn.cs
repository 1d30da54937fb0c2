/*
 * Configures Google Play Games with saved games enabled, then signs in on Android and iOS players
 * and loads the cloud save on success. The automatic attempt at Start only runs if the stored
 * status is NeverTried or Success, so a failed sign-in is not retried automatically, while the
 * public Authenticate always tries on those platforms. Each outcome is saved through GameManager
 * only when it differs from the stored status.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;

public class SignIn : MonoBehaviour
{
    public static SignIn Instance
    {
        get; private set;
    }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
                  // enables saving game progress.
                  .EnableSavedGames()
                  .Build();
            // Initialization and activation must come before any Authenticate call, which is why
            // they run in Awake ahead of Start.
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.Activate();
            
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }

    }

    void Start()
    {
        Authenticate(true);
    }

    public void Authenticate()
    {
        Authenticate(false);
    }

    private void Authenticate(bool respectGpgsLoginStatus)
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
        	// Read before the asynchronous call, and the callback compares the outcome against
        	// this captured value.
        	var currentGpgsLoginStatus = GameManager.Instance.GetGooglePlayLoginStatus();
        	if (!respectGpgsLoginStatus || currentGpgsLoginStatus == GooglePlayLoginStatus.NeverTried || currentGpgsLoginStatus == GooglePlayLoginStatus.Success) {
		        PlayGamesPlatform.Instance.Authenticate((success) =>
		        {
		            if (success)
		            {
		                PlayGamesSaveGame.Instance.Load();
		            }
		            if (success && currentGpgsLoginStatus != GooglePlayLoginStatus.Success) {
		            	GameManager.Instance.SaveGooglePlayLoginStatus(GooglePlayLoginStatus.Success);
		            } else if (!success && currentGpgsLoginStatus != GooglePlayLoginStatus.Failed) {
		            	GameManager.Instance.SaveGooglePlayLoginStatus(GooglePlayLoginStatus.Failed);
		            }
		        });
		    }
        }
    }
}
