/*
 * Startup router that reopens the last scene, limited to Game or Menu, and for Game first fills
 * SceneShare with the last played level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreGame : MonoBehaviour
{
    public static PreGame Instance
    {
        get; private set;
    }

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

    void Start()
    {
        var scene = GameManager.Instance.GetLastSceneOpened();
        // Any other value, including null, falls back to Game; for example "Credits" loads Game.
        scene = (scene == "Game" || scene == "Menu") ? scene : "Game";
        if (scene == "Game")
        {
            var level = GameManager.Instance.GetLastLevelPlayed();
            if (!string.IsNullOrEmpty(level.packId))
            {
                SceneShare.packId = level.packId;
                SceneShare.level = level.levelNr;
            }
        }

        SceneManager.LoadScene(scene);
    }
}
