/*
 * Builds and drives a horizontally paged level-select screen. Start creates a mother panel holding
 * one 1920-wide page per pack, each with a 4x8 grid of level buttons styled by availability, and
 * adds the info panel as the last page. Swipes and the next/previous buttons page the mother panel
 * with a tween. The event system stays disabled during the intro transition, slides and the exit
 * transition. Buttons are named by full level name, so they can be found and rebuilt with
 * GameObject.Find whenever the save data's modification time changes. When the player returns
 * after finishing a pack's last level, the menu slides to the next pack and plays an unlock
 * animation on its first button.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public class Menu : MonoBehaviour {

	public int hSpace;
	public int vSpace;
	public int buttonStartY;
	public RectTransform unavailableBtn;
	public RectTransform availableBtn;
	public RectTransform silverBtn;
	public RectTransform goldBtn;
	public RectTransform panel;
	public Transform openPack;
	public RectTransform packNumber;

	private GameObject next;
	private GameObject previous;
	private RectTransform motherPanel;
	private List<RectTransform> panels;
	private EventSystem eventSystem;
	private RectTransform nextLevelPackBtn1; 
	private RectTransform fakeNextLevelPackBtn1;
	private GameObject options;
	private DateTime savegameLastModified;

	private bool sliding;
	private bool introSequencePlayed = false;

	/// <summary>
	/// The menu depends on singletons created in the PreGame scene, so opening this scene directly
	/// loads PreGame instead.
	/// </summary>
	void Awake() {
		if (PreGame.Instance == null) {
			SceneManager.LoadScene ("PreGame");
		}
	}

	// Use this for initialization
	void Start () {
		eventSystem = GameObject.Find ("EventSystem").GetComponent<EventSystem>();
		// Input stays off until OnTransitionInDone, so nothing can be clicked while the intro
		// transition plays.
		eventSystem.enabled = false;

		sliding = false;

		GameManager.Instance.SaveSceneOpened (SceneManager.GetActiveScene ().name);

		savegameLastModified = GameManager.Instance.GetLastModified();

		List<string> packIds = GameManager.Instance.GetPackIds ();

		// Opens on the page of the last played pack. FindIndex returns -1 when no pack matches,
		// which is clamped to page 0. For example, index 2 places the mother panel at x = -3840.
		int startPanel = packIds.FindIndex(x => x.Equals(SceneShare.packId));
		startPanel = startPanel < 0 ? 0 : startPanel;
		
		motherPanel = Instantiate<RectTransform>(panel);		
		motherPanel.SetParent(transform);
		motherPanel.localScale = Vector3.one;
		motherPanel.localPosition = new Vector3(-startPanel * 1920, 0, 0);
		motherPanel.SetSiblingIndex(4);
		
		panels = new List<RectTransform>();

		int cnt = packIds.Count;
		for (int i = 0; i < cnt; i++) {
			string id = packIds[i];

			RectTransform p = Instantiate<RectTransform>(panel);
			panels.Add(p);
			p.SetParent(motherPanel);
			p.localScale = Vector3.one;
			p.localPosition = new Vector3(1920 * i, 0, 0);
			// This name lets AddLevelBtnsToPanels find the page again when it rebuilds the
			// buttons.
			p.name = id + "_panel";

			RectTransform packNr = Instantiate<RectTransform>(packNumber);
			packNr.SetParent(p);
			packNr.localScale = Vector3.one;
			packNr.localPosition = new Vector3(0, buttonStartY + 160, 0);
			packNr.GetComponentInChildren<Text>().text = "PACK - " + (i + 1);

			AddButtonsToPanel(id, p);
		}

		SetUpTouchControls();

		next = GameObject.Find ("Next");
		previous = GameObject.Find ("Previous");

		// The info panel is appended as an extra final page, so panels.Count is one more than the
		// number of packs. It gets no level buttons, because rebuilding only iterates pack ids.
		RectTransform infoPanel = GameObject.Find("MenuInfoPanel").GetComponent<RectTransform>();
		infoPanel.SetParent(motherPanel);
		infoPanel.localScale = Vector3.one;
		infoPanel.localPosition = new Vector3(1920 * panels.Count, 0, 0);
		panels.Add(infoPanel.GetComponent<RectTransform>());
		
		UpdateNextAndPreviousBtns ();
	}
	
	// Update is called once per frame
	void Update () {
		// Runs once, on the first frame after Start has created and named the buttons. The
		// transition is centred on the button of the last played level, or on the world origin if
		// that button is not found.
		if (!introSequencePlayed) {
			introSequencePlayed = true;		
			
			GameObject nextLevelBtn = GameObject.Find(GameManager.Instance.GetFullLevelName(SceneShare.packId, SceneShare.level));
			
			Vector3 nextLevelBtnPosition = nextLevelBtn != null ? nextLevelBtn.transform.position : Vector3.zero;
			
			Transition.Instance.PlayTransitionIn(nextLevelBtnPosition, OnTransitionInDone);
		}

		// Polling the save's modification time lets availability changes made elsewhere show up.
		// All buttons are destroyed and recreated in place.
		if (savegameLastModified != GameManager.Instance.GetLastModified()) {
			savegameLastModified = GameManager.Instance.GetLastModified();
			RemoveLevelBtnsFromPanels();
			AddLevelBtnsToPanels();
		}
	}

	void OnTransitionInDone() {
		eventSystem.enabled = true;
		Sounds.Instance.playMenuMusic();

		LevelInfo next = GameManager.Instance.GetNext(SceneShare.packId, SceneShare.level);
		LevelInfo last = GameManager.Instance.GetLastLevelCompleted();

		// The unlock sequence runs only when the next level is in another pack, and the level
		// being returned from is the last one completed, in this pack. It also needs either a
		// first-time completion or a next pack id of "the_end". So replaying an old final level
		// does not repeat it.
		if (next.packId != SceneShare.packId && last.levelNr == SceneShare.level && last.packId == SceneShare.packId && (GameManager.Instance.GetLastLevelCompletedFirstTime() || next.packId == "the_end")) {
			int panel = currentPanel() + 1;
			Slide(panel, OnLevelPackUpSlideDone);

			GameObject nextLevelPackBtn1Object = GameObject.Find(GameManager.Instance.GetFullLevelName(next.packId, next.levelNr));
			
			if (nextLevelPackBtn1Object != null) {
				nextLevelPackBtn1 = nextLevelPackBtn1Object.GetComponent<RectTransform>();
				
				// The real first button of the new pack is hidden behind an unavailable-style copy
				// labelled "1". OpenLevelOneAfterLevelPackUp later destroys the copy and shows the
				// real button.
				nextLevelPackBtn1.gameObject.SetActive(false);
				
				fakeNextLevelPackBtn1 = Instantiate<RectTransform>(ButtonForLevelAvailability(LevelAvailability.Unavailable));
				fakeNextLevelPackBtn1.SetParent(nextLevelPackBtn1.transform.parent);
				fakeNextLevelPackBtn1.localScale = nextLevelPackBtn1.transform.localScale;
				fakeNextLevelPackBtn1.localPosition = nextLevelPackBtn1.transform.localPosition;
				fakeNextLevelPackBtn1.GetComponentInChildren<Text>().text = "1";
			}
		}
	}

	void SetUpTouchControls() {
		var recognizer = new TKSwipeRecognizer(TKSwipeDirection.Horizontal, 0.25f, 0.45f);
		recognizer.gestureRecognizedEvent += (r) => {
			// A left swipe moves to the next page and a right swipe to the previous one. Slide
			// rejects out-of-range pages.
			if (r.completedSwipeDirection == TKSwipeDirection.Left) {             			
				Slide(currentPanel() + 1);
				
			} else if (r.completedSwipeDirection == TKSwipeDirection.Right) {
				Slide(currentPanel() - 1);
			}
		};
		TouchKit.addGestureRecognizer(recognizer);
	}

	void Slide(int toPanel) {
		Slide (toPanel, OnSlideDone);
	}

	void Slide(int toPanel, TweenCallback callback) {
		// Requests made during a slide or outside the page range are ignored. In that case the
		// callback never runs, so any follow-up chained through it is skipped.
		if (!sliding && toPanel >= 0 && toPanel < panels.Count) {
			sliding = true;
			eventSystem.enabled = false;
			// The tween snaps to whole units. Next and Previous stay hidden until OnSlideDone
			// recomputes them for the new page.
			motherPanel.DOLocalMoveX(-toPanel * 1920, 0.5f, true).OnComplete(callback);
			next.SetActive(false);
			previous.SetActive (false);
		}
	}

	int currentPanel() {
		// The page is derived from the panel's position, not stored. The cast applies before the
		// division, so integer division truncates: x = -3840 gives 2, and a mid-slide x = -2500
		// gives 1.
		return (int) -motherPanel.localPosition.x / 1920;
	}

	void UpdateNextAndPreviousBtns() {
		int current = currentPanel ();
		previous.SetActive (current > 0);
		next.SetActive (current < panels.Count-1);
	}

	// Button callbacks
	public void OnLevelBtnClicked(Button btn, string packId, int level) {
		// Gesture recognizers are removed so that a swipe during the exit transition cannot slide
		// the menu. The chosen level is stored in SceneShare for the Game scene.
		if (!sliding) {
			TouchKit.removeAllGestureRecognizers();
			
			SceneShare.packId = packId;
			SceneShare.level = level;
			Transition.Instance.PlayTransitionOut (btn.transform.position, GoToGame);
			Sounds.Instance.FadeMusic();
			
			// Disable eventsystem so that we cannot click on new buttons to break the game
			eventSystem.enabled = false;	
		}
	}

	public void GoToGame() {
		SceneManager.LoadScene ("Game");
	}
	
	public void OnSlideDone() {
		sliding = false;
		eventSystem.enabled = true;
		UpdateNextAndPreviousBtns ();
	}

	public void OnLevelPackUpSlideDone() {
		OnSlideDone ();
		LevelInfo next = GameManager.Instance.GetNext(SceneShare.packId, SceneShare.level);
		// A level number of 0 means the next level opens a new pack. The open-pack effect is
		// placed over the hidden real button on the page just reached.
		if (next.levelNr == 0 && next.packId != "the_end") {
			Transform openPackClone = 
				Instantiate(openPack, Vector3.zero, Quaternion.identity);
			openPackClone.SetParent(panels[currentPanel()]);
			openPackClone.localScale = Vector3.one;
			openPackClone.position = nextLevelPackBtn1.position;
			
			// The short delay lets the effect start before the fake button is swapped for the real
			// one.
			DOVirtual.DelayedCall (0.1f, OpenLevelOneAfterLevelPackUp);
		}
	}
	
	public void OpenLevelOneAfterLevelPackUp() {
		Destroy (fakeNextLevelPackBtn1.gameObject);
		nextLevelPackBtn1.gameObject.SetActive (true);
		Sounds.Instance.playFx (Sounds.Instance.openPack);
	}

	public void OnOptionsClicked() {
		GameObject canvasOptions = GameObject.Find ("CanvasOptions");
		Canvas c = canvasOptions.GetComponent<Canvas> ();
		c.enabled = true;
	}

	public void OnGameCenterClicked() {
		Achievements.Instance.ShowAchievements ();
	}

	public void OnPreviousClicked() {
		Slide (currentPanel () - 1);
	}

	public void OnNextClicked() {
		Slide (currentPanel () + 1);
	}

	// Private helpers

	private void AddButtonsToPanel(string packId, RectTransform panel) {
		float startX=0;
		float buttonWidth=0;
		
		// Each pack has 32 levels, numbered from 0 in row-major order. RemoveLevelBtnsFromPanels
		// relies on the same count.
		int rows = 4;
		int cols = 8;
		
		for (int row=0;row<rows;row++) {
			for (int col=0;col<cols;col++) {
				int levelNr = row * cols + col;
				
				LevelAvailability la = GameManager.Instance.GetLevelAvailability(packId, levelNr);
				
				RectTransform btnRect = Instantiate<RectTransform>(ButtonForLevelAvailability(la));		
				btnRect.SetParent(panel);
				btnRect.localScale = Vector3.one;
				
				Button btn = btnRect.GetComponent<Button>();
				
				Rect originalRect = btnRect.rect;
				
				// The button width is read from the first instance. startX centres the grid: with
				// a width of 100, an hSpace of 20 and 8 columns, it is -470 + 50 = -420, and the
				// last column lands at +420.
				if (buttonWidth == 0f) {
					buttonWidth = originalRect.width;
					
					startX = -0.5f * (buttonWidth * cols + hSpace * (cols-1)) + 0.5f * buttonWidth;
				}
				
				// Rows step down from buttonStartY by the button width plus vSpace, so the
				// vertical step also uses the width.
				btnRect.localPosition = new Vector3(startX + (buttonWidth + hSpace) * col, buttonStartY - (buttonWidth + vSpace) * row, 0);
				
				Text text = btnRect.GetComponentInChildren<Text>();
				// Labels are one-based, while levelNr stays zero-based.
				text.text = string.Empty + (levelNr + 1);
				
				btn.name = GameManager.Instance.GetFullLevelName(packId, levelNr);
				
				// Unavailable levels get no click handler, except in the editor, where every level
				// can be opened.
				if (Application.isEditor || la != LevelAvailability.Unavailable) {				
					// btn and levelNr are declared inside the loop, so each lambda captures its
					// own button and level.
					btn.onClick.AddListener(() => OnLevelBtnClicked(btn, packId, levelNr));
				}				
			}
		}
	}

	private void AddLevelBtnsToPanels() {
		List<String> packIds = GameManager.Instance.GetPackIds();

		foreach (string id in packIds) {
			GameObject packPanel = GameObject.Find(id + "_panel");

			if (packPanel != null) {
				RectTransform p = packPanel.GetComponent<RectTransform>();

				AddButtonsToPanel(id, p);
			}
		}
	}


	private void RemoveLevelBtnsFromPanels() {
		List<String> packIds = GameManager.Instance.GetPackIds();
		
		foreach (string id in packIds) {
			// Buttons are located by their full level name for levels 0 to 31 of every pack, which
			// matches the names AddButtonsToPanel assigns.
			for (int levelNr = 0; levelNr < 32; levelNr++) {
				GameObject btn = GameObject.Find(GameManager.Instance.GetFullLevelName(id, levelNr));

				if (btn != null) {
					Destroy(btn);
				}
			}
		}
	}

	/// <summary>
	/// Completed levels use the silver prefab. Any value other than Gold, Completed or Available
	/// falls back to the unavailable prefab.
	/// </summary>
	private RectTransform ButtonForLevelAvailability(LevelAvailability la) {
		switch(la) {
		case LevelAvailability.Gold:
			return goldBtn;
		case LevelAvailability.Completed:
			return silverBtn;
		case LevelAvailability.Available:
			return availableBtn;
		default:
			return unavailableBtn;
		}
	}
}
