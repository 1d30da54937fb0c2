/*
 * Looks up the in-level buttons and score display by scene object name once in Awake, then
 * switches between two layouts. One layout shows only the roll button, mute and score. The other
 * shows menu, restart, rewind and score, plus exactly one of the two skip buttons. Both show
 * methods use the fields set in Awake, so they must run after it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InGameUi : MonoBehaviour
{
    private Score score;
    private GameObject duckRollBtn;
    private GameObject menuBtn;
    private GameObject restartBtn;
    private GameObject rewindBtn;
    private GameObject skipBtn;
    private GameObject skipFreeBtn;
    private GameObject muteBtn;

    void Awake()
    {
        // GameObject.Find returns only active objects, so each named object must be active in the
        // scene when Awake runs.
        duckRollBtn = GameObject.Find("DuckRollBtn");
        menuBtn = GameObject.Find("MenuBtn");
        restartBtn = GameObject.Find("RestartBtn");
        skipBtn = GameObject.Find("NextBtn");
        skipFreeBtn = GameObject.Find("NextBtnFree");
        rewindBtn = GameObject.Find("RewindBtn");
        muteBtn = GameObject.Find("Mute");
        score = GameObject.Find("Score").GetComponent<Score>();
    }

    public void showFirstLevelFirstTimeUi()
    {
        duckRollBtn.SetActive(true);
        menuBtn.SetActive(false);
        restartBtn.SetActive(false);
        skipBtn.SetActive(false);
        skipFreeBtn.SetActive(false);
        rewindBtn.SetActive(false);
        muteBtn.SetActive(true);
        score.gameObject.SetActive(true);
    }

    public void showStdUi()
    {
        duckRollBtn.SetActive(false);
        menuBtn.SetActive(true);
        restartBtn.SetActive(true);
        rewindBtn.SetActive(true);
        muteBtn.SetActive(false);
        score.gameObject.SetActive(true);

        // No-ads purchased shows only the free skip button; otherwise only the regular one shows.
        bool hasPurchasedNoAds = GameManager.Instance.GetNoAds();
        skipBtn.SetActive(!hasPurchasedNoAds);
        skipFreeBtn.SetActive(hasPurchasedNoAds);
    }
}
