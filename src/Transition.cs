/*
 * Plays iris-wipe transitions and a gold effect from one object kept across scene loads as a
 * singleton. The first transition call runs init, which clones the wipe camera and finds the
 * effect objects by name. Each call maps a world position through the main camera's screen space
 * into the wipe camera's world, so the wipe centres on the same screen point. After a fixed 0.57
 * seconds it hides TransitionIn and runs the optional callback.
 */
using UnityEngine;
using DG.Tweening;

public class Transition : MonoBehaviour {
    public static Transition Instance { get; private set; }

    public Camera irisWipeCamera;

    private Camera camInstance;
    private GameObject transIn;
    private GameObject transOut;
    private GameObject goldEffect;

    private void Awake() {
        if (Instance == null) {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (Instance != this) {
            Destroy(gameObject);
        }
    }

    public void PlayTransitionIn(Vector3 position, TransitionCallback callback = null) {
        if (camInstance == null) {
            init();
        }

        transIn.SetActive(true);
        transOut.SetActive(false);

        Vector3 screenPos = Camera.main.WorldToScreenPoint(position);
        position = camInstance.ScreenToWorldPoint(screenPos);

        transIn.transform.position = position;
        transOut.transform.position = position;

        DOVirtual.DelayedCall(0.57f, () => onTransitionEnd(callback));
    }

    public void PlayTransitionOut(Vector3 position, TransitionCallback callback = null) {
        if (camInstance == null) {
            init();
        }

        transIn.SetActive(false);
        transOut.SetActive(true);

        Vector3 screenPos = Camera.main.WorldToScreenPoint(position);
        position = camInstance.ScreenToWorldPoint(screenPos);

        transIn.transform.position = position;
        transOut.transform.position = position;

        DOVirtual.DelayedCall(0.57f, () => onTransitionEnd(callback));
    }

    /// <summary>
    /// Does not call init, so a transition must have run first or camInstance is null.
    /// </summary>
    public void PlayGoldEffect(Vector3 position) {
        Vector3 screenPos = Camera.main.WorldToScreenPoint(position);
        position = camInstance.ScreenToWorldPoint(screenPos);

        goldEffect.transform.position = position;
        goldEffect.SetActive(false);
        // Switching off then on re-triggers the effect even when it is still active.
        goldEffect.SetActive(true);
    }

    private void onTransitionEnd(TransitionCallback callback) {
        transIn.SetActive(false);

        if (callback != null) {
            callback();
        }
    }

    private void init() {
        // GameObject.Find returns only active objects, so these three must be active when this
        // first runs.
        if (camInstance == null) {
            camInstance = Instantiate(irisWipeCamera);
            transIn = GameObject.Find("TransitionIn");
            transOut = GameObject.Find("TransitionOut");
            goldEffect = GameObject.Find("GoldEffect");
            goldEffect.SetActive(false);
        }
    }
}
