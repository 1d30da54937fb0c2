/*
 * Runs one puzzle level from start to finish: it builds the grid from the GameManager's level
 * data, turns arrow keys and swipes into moves, animates each move with DOTween, and settles the
 * results (mines, doors, kamikaze blasts, elevators, falls, lava) over repeated rounds until
 * nothing changes. The state field gates input: only Ready lets a buffered input start a move,
 * Moving lasts until a settling round produces no tweens, and Transition covers scene fades. Every
 * move and every round that changes something pushes a StateChange onto a stack. Objects that
 * leave play are parked in a second list instead of being destroyed, which lets rewind pop records
 * and restore earlier positions. Winning, skipping and leaving go through Transition screens, then
 * either reload the next level in this scene or load the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;

using System.Collections.Generic;
using System.Linq;

using DG.Tweening;
using Assets.Movers;

using System;

public class Main : MonoBehaviour
{
	/// <summary>
	/// None is never pushed by pushInput, which only takes the four directions from keys and
	/// swipes.
	/// </summary>
	public enum Direction { Up, Down, Left, Right, None }
	/// <summary>
	/// Ready is set at the end of the intro transition, by Reset, and when a settling round has
	/// nothing left to animate; Moving blocks new moves while tweens run; Transition blocks
	/// pushInput entirely.
	/// </summary>
	public enum State { Ready, Moving, Transition }

	public Transform tutorial;

	public readonly float animDuration = 0.22f;

	[Header("Animations")]
	public Transform duckRollAnim;
	public Transform explosionAnim;
	public Transform lavaBurp;
	public Transform olmecDoorBlink;

	[Header("Big shake")]
	public float bigShakeDuration;
	public Vector3 bigShakeStrength;
	public int bigShakeVibrato;
	public float bigShakeRandomness;

	[Header("Small shake")]
	public float smallShakeDuration;
	public Vector3 smallShakeStrength;
	public int smallShakeVibrato;
	public float smallShakeRandomness;

	/// <summary>
	/// A buffered input that has ended is acted on only if the game becomes Ready within this many
	/// seconds of the press; older inputs are dropped.
	/// </summary>
	private float inputSlackInSeconds = 0.15f;

	private Transform the_new_world;
	private List<LevelObject> world;
	/// <summary>
	/// Objects removed from play by mines, explosions, lava or an Olmec door, kept hidden so rewind
	/// can move them back into world.
	/// </summary>
	private List<LevelObject> hades;

	private State state;

	private int currentLevelNr;
	private string currentPackId;

	private string levelClassName;

	private Score score;
	private InGameUi gameUi;

	/// <summary>
	/// A stack, so Peek returns the newest press, and clearing it drops every older press at once.
	/// </summary>
	private Stack<PlayerInput> inputs;
	private Vector3 cameraPosition;

	private EventSystem eventSystem;

	/// <summary>
	/// Each Move record is followed by zero or more Resolved records, one per settling round that
	/// changed something; rewind pops down to the nearest Move.
	/// </summary>
	private Stack<StateChange> changes;

	/// <summary>
	/// Lets the first Update start the intro once, after Start has built the level.
	/// </summary>
	private bool introSequencePlayed;

	void Awake()
	{
		// Without the PreGame singleton this scene cannot start, so control is sent to the PreGame
		// scene.
		if (PreGame.Instance == null)
		{
			SceneManager.LoadScene("PreGame");
		}
	}

	void Start()
	{
		eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();

		inputs = new Stack<PlayerInput>();
		score = GameObject.Find("Score").GetComponent<Score>();
		gameUi = GameObject.Find("Canvas").GetComponent<InGameUi>();

		the_new_world = new GameObject("World").transform;

		world = new List<LevelObject>();
		hades = new List<LevelObject>();

		setUpTouchControls();

		// An empty shared pack id falls back to the first pack the GameManager lists; the level
		// number is taken from SceneShare as it is.
		var packId = SceneShare.packId == string.Empty ? GameManager.Instance.GetPackIds().First() : SceneShare.packId;

		LoadLevel(packId, SceneShare.level);
		// Input stays blocked until OnTransitionInEnded sets Ready after the intro fade.
		state = State.Transition;

		cameraPosition = Camera.main.transform.position;

		changes = new Stack<StateChange>();

		GameManager.Instance.SaveSceneOpened(SceneManager.GetActiveScene().name);

		introSequencePlayed = false;
	}

	/// <summary>
	/// Fades in centred half a unit above the duck, hides the duck, and after 0.15 s shows it again
	/// with its landing animation; afterSkip is passed on so no interstitial is shown after a skip.
	/// </summary>
	private void PlayIntroSequence(bool afterSkip)
	{
		Transition.Instance.PlayTransitionIn(Queries.GetDuckPosition3dOrZero(world) + new Vector3(0, 0.5f, 0), () => { OnTransitionInEnded(afterSkip); });

		var duck = Queries.FindByType(LevelObjectType.Hero, world).FirstOrDefault();

		if (duck != null)
		{
			duck.Object.gameObject.SetActive(false);
		}

		DOVirtual.DelayedCall(0.15f, PlayDuckLand);
	}

	void Update()
	{
		if (!introSequencePlayed)
		{
			introSequencePlayed = true;
			PlayIntroSequence(false);
		}

		if (Input.GetKeyDown(KeyCode.DownArrow))
		{
			pushInput(Direction.Down);
		}

		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			pushInput(Direction.Up);
		}

		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			pushInput(Direction.Left);
		}

		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			pushInput(Direction.Right);
		}

		if (Input.GetKeyDown(KeyCode.R))
		{
			ResetByPlayer();
		}

		if (Input.GetKeyDown(KeyCode.M))
		{
			OnMuteClicked();
		}

		if (Input.GetKeyDown(KeyCode.Z))
		{
			OnRewindClicked();
		}

		// OnGoToMenuClicked disables the event system, so a second Escape during the menu
		// transition does nothing.
		if (Input.GetKeyDown(KeyCode.Escape) && eventSystem.enabled)
		{
			OnGoToMenuClicked();
		}

		// Example: a swipe pushed at t=10.00 starts a move if the state turns Ready by 10.14, but
		// at 10.20 it is older than the 0.15 s slack and is only cleared.
		if (state == State.Ready && inputs.Count > 0)
		{
			var input = inputs.Peek();

			// input slack
			if (Time.realtimeSinceStartup - input.time < inputSlackInSeconds || !input.ended)
			{
				StartMove(world, input.direction);
			}

			// swallow consecutive time-contiguous touch events
			if (input.ended)
			{
				inputs.Clear();
			}
		}
	}

	/// <summary>
	/// Kills every tween, destroys the built level and rebuilds the current pack and level, then
	/// restores the camera to its start position, which may have been moved by a shake.
	/// </summary>
	private void Reset()
	{
		TearDown();
		DOTween.KillAll();
		LoadLevel(currentPackId, currentLevelNr);
		state = State.Ready;
		Camera.main.transform.position = cameraPosition;
		PlayLevelNumber();
	}

	/// <summary>
	/// On mobile without the no-ads purchase the skip needs a finished rewarded video; elsewhere it
	/// goes straight to the next level.
	/// </summary>
	private void SkipLevel()
	{
		if (Application.isMobilePlatform && !GameManager.Instance.GetNoAds())
		{
			if (Advertisement.IsReady("rewardedVideo"))
			{
				var options = new ShowOptions { resultCallback = HandleRewardVideoCallback };

				Advertisement.Show("rewardedVideo", options);
			}
			else
			{
				// A video that isn't ready is handled as a failed view, so the level is not
				// skipped.
				HandleRewardVideoCallback(ShowResult.Failed);
			}
		}
		else
		{
			OnDoneShowRewardVideo();
		}
	}

	void HandleRewardVideoCallback(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				OnDoneShowRewardVideo();
				break;
			case ShowResult.Skipped:
			case ShowResult.Failed:
				// Skipped or failed videos only fade back in over the duck, undoing the fade-out
				// from OnSkipLevelClicked, and the player stays on the current level.
				Transition.Instance.PlayTransitionIn(Queries.GetDuckPosition3dOrZero(world) + new Vector3(0, 0.5f, 0));
				break;
		};
	}

	private void OnDoneShowRewardVideo()
	{
		// The next level is read before the skip is saved.
		var next = GameManager.Instance.GetNext(currentPackId, currentLevelNr);

		GameManager.Instance.SaveLevelSkipped(currentPackId, currentLevelNr);

		var lastLevelCompletedFirstTime = GameManager.Instance.GetLastLevelCompletedFirstTime();

		// Either a first-time completion of a pack's last level with the next level in another
		// pack, or a next pack id of "the_end", leaves to the menu; any other case loads the next
		// level here.
		if (lastLevelCompletedFirstTime && next.packId != currentPackId || next.packId == "the_end")
		{
			Sounds.Instance.FadeMusic();
			LevelPackUp();
		}
		else
		{
			LevelUp(true);
		}
	}

	/// <summary>
	/// Rebuilds the level into world and the World transform and sets the current pack and level.
	/// It does not clear anything, so TearDown must run first when a level is already loaded.
	/// </summary>
	private void LoadLevel(string packId, int levelNr)
	{
		currentLevelNr = levelNr;
		currentPackId = packId;

		var lvl = GameManager.Instance.GetLevel(packId, levelNr);

		levelClassName = lvl.GetType().Name;

		Debug.Log("Load " + levelClassName);

		score.start(lvl.Gold);

		var levelPieces = lvl.Level;

		var levelOffsetY = levelPieces.GetLength(0);
		var levelOffsetX = levelPieces.GetLength(1);

		// Centres the grid on the origin: a 7-wide level gives offset 3, so x runs from -3 to 3; a
		// 6-wide level also gives 3, so x runs from -3 to 2.
		var offsetVertical = Mathf.FloorToInt(levelOffsetY / 2f);
		var offsetHorizontal = Mathf.FloorToInt(levelOffsetX / 2f);

		var levelBuilder = GameObject.Find("LevelBuilder").GetComponent<LevelBuilder>();

		for (int y = 0; y < levelOffsetY; y++)
		{
			for (int x = 0; x < levelOffsetX; x++)
			{
				// Grid coordinates are centred, while the IntVector2 passed to the builder keeps
				// the raw array indices.
				var pos = new Vector2(x - offsetHorizontal, y - offsetVertical);

				var objType = levelPieces[y, x].type;

				// create some object
				var newObjs = levelBuilder.GetLevelObjects(
						new IntVector2(x, y),
						pos,
						levelPieces
					);

				foreach (var obj in newObjs)
				{
					// add object to world
					world.Add(obj);

					// set object to parent
					obj.Object.SetParent(the_new_world);

					// delegate Group assignment
					if (obj.MovesInGroup())
					{
						Vector2 neighbourPos = new Vector2();

						// Vertical logs look Up and horizontal logs look Left for a piece of the
						// same log; any other group mover checks the zero vector.
						if (objType == LevelObjectType.VerticalLog)
						{
							neighbourPos = Mathy.GetNextCoordinate(pos, Direction.Up);
						}
						else if (objType == LevelObjectType.HorizontalLog)
						{
							neighbourPos = Mathy.GetNextCoordinate(pos, Direction.Left);
						}

						// Only objects already added to world are found, so a log joins a group
						// only from a matching neighbour placed earlier in the scan.
						var existingLogs = Queries.FindByPosition(neighbourPos, world).Where(o => o.Type == objType).ToList();

						// Exactly one match shares its group id; no match, or more than one,
						// starts a new group.
						if (existingLogs.Count == 1)
						{
							obj.GroupId = existingLogs.First().GroupId;
						}
						else
						{
							obj.GroupId = Guid.NewGuid();
						}
					}
					else
					{
						obj.GroupId = Guid.NewGuid();
					}
				}
			}
		}

		// build hedges around level
		var levelWidth = levelPieces.GetLength(1);
		var levelHeight = levelPieces.GetLength(0);
		var hedgeTransform = levelBuilder.hedgeTop;

		// Two passes put a row of hedges one row below the first grid row (-1) and one row past
		// the last (levelHeight), across the full width.
		for (var y = 0; y < 2; y++)
		{
			var hedgeRow = y == 0 ? -1 : levelHeight;

			for (int x = 0; x < levelWidth; x++)
			{
				var pos = new Vector2(x - offsetHorizontal, hedgeRow - offsetVertical);

				var hedge = Instantiate(
						hedgeTransform,
						Mathy.CoordinateToPosition(pos),
						Quaternion.identity
					);

				hedge.SetParent(the_new_world);
			}
		}

		// Camera size grows with the level width, not its height.
		Camera.main.orthographicSize = CalculateCameraSize(levelOffsetX);

		// The level class named Move1 gets the tutorial object and the first-level UI;
		// PlayLevelNumber also skips its level number.
		if (levelClassName == "Move1")
		{
			var newTutorial = Instantiate(tutorial, new Vector3(0, 1.5f), Quaternion.identity);
			newTutorial.SetParent(the_new_world);

			gameUi.showFirstLevelFirstTimeUi();
		}
		else
		{
			gameUi.showStdUi();
		}

		GameManager.Instance.SaveLevelStarted(currentPackId, levelNr);
	}

	/// <summary>
	/// Clears pending tweens, every object list and the undo history, then destroys all built
	/// objects under the World transform so LoadLevel can rebuild it.
	/// </summary>
	private void TearDown()
	{
		DOTween.Clear();

		world.Clear();
		hades.Clear();
		changes.Clear();

		foreach (Transform t in the_new_world)
		{
			Destroy(t.gameObject);
		}
	}

	private void setUpTouchControls()
	{
		// Completed swipes are pushed exactly like arrow-key presses, so both go through the same
		// buffer and state check.
		var recognizer = new TKSwipeRecognizer(TKSwipeDirection.All, 0.25f, 0.45f);

		recognizer.gestureRecognizedEvent += (r) =>
		{
			if (r.completedSwipeDirection == TKSwipeDirection.Up)
			{
				pushInput(Direction.Up);
			}
			else if (r.completedSwipeDirection == TKSwipeDirection.Down)
			{
				pushInput(Direction.Down);
			}
			else if (r.completedSwipeDirection == TKSwipeDirection.Left)
			{
				pushInput(Direction.Left);
			}
			else if (r.completedSwipeDirection == TKSwipeDirection.Right)
			{
				pushInput(Direction.Right);
			}
		};

		TouchKit.addGestureRecognizer(recognizer);
	}

	/// <summary>
	/// Collects everything each player-driven object would push in dir. If any do move, it starts
	/// one parallel tween per mover, records their states as a Move record, counts one step, and
	/// chains OnAnimationEnd for the settling.
	/// </summary>
	private void StartMove(List<LevelObject> levelObjects, Direction dir)
	{
		var moversToBeAdded = new HashSet<LevelObject>();

		foreach (var lvlObject in levelObjects)
		{
			// Objects already gathered as part of another object's push are not walked again.
			if (lvlObject.MovedByPlayer() && !moversToBeAdded.Contains(lvlObject) && Queries.CanMoveFrom(lvlObject, levelObjects))
			{
				moversToBeAdded.UnionWith(GetMoversFromRollingObject(lvlObject, dir, levelObjects, new HashSet<LevelObject>()));
			}
		}

		if (moversToBeAdded.Count > 0)
		{
			Vector3 axis = new Vector3();
			var targetDirection = Vector3.zero;

			// Each object rolls 90 degrees about the edge toward dir: for Up, the axis is
			// Vector3.right and the offset is half a cell down and half a cell forward; these are
			// given to the roll helpers.
			switch (dir)
			{
				case Direction.Up:
					axis = Vector3.right;
					targetDirection = new Vector3(0, -.5f, .5f);
					break;
				case Direction.Down:
					axis = Vector3.left;
					targetDirection = new Vector3(0, -.5f, -.5f);
					break;
				case Direction.Left:
					axis = Vector3.forward;
					targetDirection = new Vector3(-.5f, -.5f);
					break;
				case Direction.Right:
					axis = Vector3.back;
					targetDirection = new Vector3(.5f, -.5f);
					break;
			}

			// Set before the tweens are built, so Update starts no other move while they play.
			state = State.Moving;

			// Every tween is inserted at time 0, so all movers animate together over animDuration.
			var sequence = DOTween.Sequence();

			// Records the movers before any tween runs; the change type decides which sounds
			// Resolve plays afterwards.
			var change = new StateChange(StateChangeType.Move);

			foreach (var obj in moversToBeAdded)
			{
				var changeType = Change.Other;

				switch (obj.Type)
				{
					case LevelObjectType.Boulder:
						var boulder = new BoulderRoll(obj, obj.Object.position + targetDirection, axis);

						sequence.Insert(0, DOTween.To(() => boulder.rotation, x => boulder.rotation = x, 90f, animDuration)
							.SetEase(Ease.InOutQuad)
							.OnUpdate(boulder.Update)
						);

						changeType = Change.Roll;

						break;

					case LevelObjectType.Fatty:
						var fatty = new HeroRoll(obj, obj.Object.position + targetDirection, axis);

						sequence.Insert(0, DOTween.To(() => fatty.rotation, x => fatty.rotation = x, 90f, animDuration)
							.SetEase(Ease.InOutQuad)
							.OnUpdate(fatty.Update)
						);

						changeType = Change.Roll;

						break;

					case LevelObjectType.Hero:
						var duck = new HeroRoll(obj, obj.Object.position + targetDirection, axis);

						sequence.Insert(0, DOTween.To(() => duck.rotation, x => duck.rotation = x, 90f, animDuration)
							.SetEase(Ease.InOutQuad)
							.OnUpdate(duck.Update)
						);

						Sounds.Instance.PlayRoll();

						break;

					case LevelObjectType.Kamikaze:
						sequence.Insert(0, obj.Object.DOMove(obj.Position3D() + Mathy.GetVectorForDirection(dir), animDuration)
							.SetEase(Ease.InOutQuad)
						);

						Sounds.Instance.playFx(Sounds.Instance.slide);

						changeType = Change.Slide;
						break;

					case LevelObjectType.Olmec:
						var olmec = new BoulderRoll(obj, obj.Object.position + targetDirection, axis);

						sequence.Insert(0, DOTween.To(() => olmec.rotation, x => olmec.rotation = x, 90f, animDuration)
							.SetEase(Ease.InOutQuad)
							.OnUpdate(olmec.Update)
						);

						changeType = Change.Roll;

						break;

					case LevelObjectType.HorizontalLog:
					case LevelObjectType.VerticalLog:

						// A lone log piece rolls by itself; a multi-piece log rolls as a group
						// only when moving across its length (a horizontal log going up or down),
						// and otherwise slides along its length.
						if (Queries.Alone(obj, levelObjects))
						{
							var log = new SingleLogRoll(obj, obj.Object.position + targetDirection, axis, dir);

							sequence.Insert(0, DOTween.To(() => log.rotation, x => log.rotation = x, 90f, animDuration)
								.SetEase(Ease.InOutQuad)
								.OnUpdate(log.Update)
							);

							changeType = Change.Roll;
						}
						else if ((obj.Type == LevelObjectType.HorizontalLog && Mathy.Vertical(dir))
							|| (obj.Type == LevelObjectType.VerticalLog && Mathy.Horizontal(dir)))
						{
							var logGroup = new LogRoll(obj, obj.Object.position + targetDirection, axis);

							sequence.Insert(0, DOTween.To(() => logGroup.rotation, x => logGroup.rotation = x, 90f, animDuration)
								.SetEase(Ease.InOutQuad)
								.OnUpdate(logGroup.Update)
							);

							changeType = Change.Roll;
						}
						else
						{
							sequence.Insert(0, obj.Object.DOMove(obj.Position3D() + Mathy.GetVectorForDirection(dir), animDuration)
								.SetEase(Ease.InOutQuad)
							);

							Sounds.Instance.orderFx(Sounds.Instance.slide);

							changeType = Change.Slide;
						}
						break;
				}

				change.Add(obj, changeType);
			}

			changes.Push(change);

			// delegate move resolving when animation is complete
			if (sequence.Duration() > 0)
			{
				// With no tween added the sequence has zero duration and gets no callback.
				sequence.AppendCallback(() => OnAnimationEnd(world));
			}

			// duck face close-up
			var hero = levelObjects.Where(x => x.Type == LevelObjectType.Hero).FirstOrDefault();

			if (hero != null && moversToBeAdded.Contains(hero))
			{
				// Subtracting a negative offset raises the close-up effect half a unit above the
				// duck.
				var pos = hero.Object.position - new Vector3(0, -0.5f, 0);
				Instantiate(duckRollAnim, pos, Quaternion.identity);
			}

			// One step per accepted move, no matter how many objects moved.
			score.addStep();
		}
	}

	// Recursive method. Given an object return all objects that move along with it in the given direction.
	private static HashSet<LevelObject> GetMoversFromRollingObject(LevelObject lvlObject, Direction dir, List<LevelObject> world, HashSet<LevelObject> lookedAt)
	{
		// An empty result means the push is blocked; StartMove's UnionWith then adds nothing for
		// it.
		var movers = new HashSet<LevelObject>();

		// lookedAt is shared by the whole recursion, which keeps group members already visited
		// from being added back as neighbours.
		lookedAt.Add(lvlObject);

		var neighbourPos = Mathy.GetNextCoordinate(lvlObject.Position2D, dir);

		// check neigbours on same layer
		var neighbours = Queries.GetOccupyingObjectsOnSameLayer(neighbourPos, lvlObject, world);

		movers.Add(lvlObject);

		// Every other piece of the same group is treated as a neighbour, so a log moves whole or
		// not at all.
		if (lvlObject.MovesInGroup())
		{
			var remaining = Queries.GetGroup(lvlObject.GroupId, world).Except(lookedAt);

			foreach (var r in remaining)
			{
				neighbours.Add(r);
			}
		}

		foreach (var n in neighbours)
		{
			// A neighbour must be pushable by a player-driven object, be blown up by a moving
			// kamikaze, share the group, or be player-driven itself; any other neighbour blocks
			// the whole push.
			if (
				(lvlObject.MovedByPlayer() && n.Moveable() && Queries.CanMoveFrom(n, world)) ||
				(lvlObject.Type == LevelObjectType.Kamikaze && n.CanExplode()) ||
				((lvlObject.GroupId == n.GroupId && lvlObject.Moveable()) || n.MovedByPlayer())
			)
			{
				// Neighbours that pass the test but are not moveable or are on another layer are
				// ignored, and the push goes on.
				if (n.Moveable() && Queries.IsOnSameLayer(lvlObject, n))
				{
					// An object a kamikaze blows up does not need to move, so it is not walked;
					// the kamikaze just enters its cell.
					var kills = lvlObject.Type == LevelObjectType.Kamikaze && n.CanExplode();
					var neighbourMovers = kills ? new HashSet<LevelObject>() : GetMoversFromRollingObject(n, dir, world, lookedAt);

					// unmovable object encountered
					if (neighbourMovers.Count > 0 || kills)
					{
						movers.UnionWith(neighbourMovers);
					}
					else
					{
						// A moveable neighbour that cannot move itself blocks this object and,
						// through the returned empty set, everything pushing it.
						movers.Clear();
						break;
					}
				}
			}
			else
			{
				movers.Clear();
				break;
			}
		}

		return movers;
	}

	/// <summary>
	/// Called at the end of each animation; while a settling round still animates, Resolve's
	/// sequence calls this again, so rounds repeat until the board is stable and the state goes
	/// back to Ready.
	/// </summary>
	private void OnAnimationEnd(List<LevelObject> world)
	{
		var tween = Resolve(world);

		if (tween.Duration() > 0)
		{
			state = State.Moving;
		}
		else
		{
			state = State.Ready;
		}

		// Checked after every round, including ones that still animate.
		var playerIsOnWinningTile = Queries.IsHeroOnGoal(world);

		if (playerIsOnWinningTile)
		{
			GameManager.Instance.SaveLevelCompleted(currentPackId, currentLevelNr, score.Steps());

			Achievements.Instance.PostAchievements();

			// Keeps input blocked while the duck sinks 3 units into the goal over 1.5 ×
			// animDuration, about 0.33 s.
			state = State.Moving;

			var hero = world.Where(x => x.Type == LevelObjectType.Hero).First();

			hero.Object.DOMove(hero.Position3D() + new Vector3(0, -3f, 0), animDuration * 1.5f)
				.SetEase(Ease.InOutQuad)
				.OnComplete(OnHeroFallInGoalComplete);

			// A step count at or below the level's stored step target earns the gold sound and
			// effect over the goal.
			if (score.Steps() > GameManager.Instance.GetStepsForLevel(currentPackId, currentLevelNr))
			{
				Sounds.Instance.playFx(Sounds.Instance.levelComplete);
			}
			else
			{
				Sounds.Instance.playFx(Sounds.Instance.levelCompleteGold);

				var goal = Queries.FindByType(LevelObjectType.Goal, this.world).FirstOrDefault();
				var position = goal.Object.position + new Vector3(0, 0.5f, 0);

				Transition.Instance.PlayGoldEffect(position);
			}
		}
	}

	/// <summary>
	/// Runs one settling round over world in a fixed order: snap positions to the grid, sounds,
	/// mines, doors, kamikaze blasts, elevators, gravity and lava, Olmec doors. Objects removed in
	/// a round go to hades, and everything touched is saved as a Resolved record.
	/// </summary>
	private Sequence Resolve(List<LevelObject> world)
	{
		var sequence = DOTween.Sequence();

		var exploded = false;
		var slided = false;

		var change = new StateChange(StateChangeType.Resolved);

		// Fetched again after mines and after explosions, since both remove objects from world.
		var movables = Queries.GetMovables(world);

		// adjust object matrix positions
		foreach (var obj in movables)
		{
			// Rebuilds grid coordinates from where the tween left each object, then rewrites its
			// position from those coordinates while keeping its current height.
			var matrixPosition = Mathy.PositionToCoordinate(obj.Object.position);
			obj.Position2D = matrixPosition;

			// keep object on original layer
			var pos = obj.Object.position;
			obj.Object.position = Mathy.CoordinateToPosition(obj.Position2D, pos.y);
		}

		// The newest record is the Move that started this chain or the previous round's Resolved
		// record, so sounds follow what happened in the step just animated.
		var levelObjects = changes.Peek().ChangedObjects;

		// trigger SFX
		foreach (var levelObjChange in levelObjects)
		{
			// Objects that are not the duck, were recorded as Other and will neither fall nor
			// drown get the pushed sound.
			if (levelObjChange.ChangedBy == Change.Other)
			{
				var notDuck = levelObjChange.Object.Type != LevelObjectType.Hero;
				var willNotDropOrDrown = !(Queries.WillDrop(levelObjChange.Object, world) || Queries.WillDrown(levelObjChange.Object, world));

				if (notDuck && willNotDropOrDrown)
				{
					Sounds.Instance.orderFx(Sounds.Instance.duckPushed);
				}
			}
			else if (levelObjChange.ChangedBy == Change.Drop)
			{
				// An object that dropped last round and now rests gets a landing sound; a Fatty or
				// a multi-piece log landing also sets off the small shake.
				if (!Queries.WillDrop(levelObjChange.Object, world) && !Queries.WillDrown(levelObjChange.Object, world))
				{
					Sounds.Instance.orderFx(Sounds.Instance.land);

					if (levelObjChange.ChangedBy == Change.Drop)
					{
						if (
							levelObjChange.Object.Type == LevelObjectType.Fatty
							|| ((levelObjChange.Object.Type == LevelObjectType.HorizontalLog || levelObjChange.Object.Type == LevelObjectType.VerticalLog)
								&& !Queries.Alone(levelObjChange.Object, world)))
						{
							slided = true;
						}
					}
				}
			}

			if (Queries.PressesToggle(levelObjChange.Object, world))
			{
				Sounds.Instance.orderFx(Sounds.Instance.toggleLand);
			}
		}

		// check mine colissions
		foreach (var obj in movables)
		{
			// A moving object sharing a cell and layer with a mine is destroyed along with it; the
			// break handles only one mine per object.
			var neighbours = Queries.FindByPosition(obj.Position2D, world);

			foreach (var neighbour in neighbours)
			{
				if (neighbour.Type == LevelObjectType.Mine && Queries.GetLayer(neighbour) == Queries.GetLayer(obj))
				{
					Sounds.Instance.playFx(Sounds.Instance.explosion);

					if (obj.Type == LevelObjectType.Olmec)
					{
						OnOlmecDies();
					}

					var pos = neighbour.Object.position - new Vector3(0, -0.5f, 0);
					Instantiate(explosionAnim, pos, Quaternion.identity);

					exploded = true;

					change.Add(neighbour, Change.Other);
					change.Add(obj, Change.Other);

					// The group id is read before the object leaves world, so the remaining pieces
					// of its log can be found.
					var objGroup = obj.GroupId;

					neighbour.Object.gameObject.SetActive(false);
					hades.Add(neighbour);
					world.Remove(neighbour);

					obj.Object.gameObject.SetActive(false);
					hades.Add(obj);
					world.Remove(obj);

                    // Splits what is left of the group into connected parts: each part still
                    // holding the old id gets a fresh one. Example: removing the middle piece of a
                    // three-piece log gives the two end pieces separate ids.
                    var remainingGroup = Queries.GetGroup(objGroup, world);

                    if(remainingGroup.Count() > 1)
                    {
                        foreach(var item in remainingGroup)
                        {
                            if(item.GroupId == objGroup)
                            {
                                var newGroupId = Guid.NewGuid();

                                Queries.GetConnectedGroup(item, remainingGroup).ForEach(lo =>
                                {
                                    lo.GroupId = newGroupId;
                                });
                            }
                        }
                    }

					break;
				}
			}
		}

		// update movables since mines may have popped
		movables = Queries.GetMovables(world);

		// open door
		if (Queries.AllTogglesPressed(world))
		{
			// Doors are left out of others, so a door's own floor is not counted when checking
			// whether objects above it will fall.
			var doors = world.Where(x => x.Type == LevelObjectType.Door).ToList();
			var others = world.Where(x => x.Type != LevelObjectType.Door).ToList();

			var hasOpened = false;
			foreach (var door in doors)
			{
				if (door.Active)
				{
					hasOpened = true;
					change.Add(door, Change.Other);

					door.Active = false;
					// An opened door sinks one unit over half of animDuration and becomes
					// inactive.
					sequence.Insert(0, door.Object.DOMove(Mathy.CoordinateToPosition(door.Position2D, door.Object.transform.position.y - 1), animDuration * 0.5f).SetEase(Ease.InOutQuad));

					var pos = door.Position3D();
					// When the door's height is below zero, gravity objects in its cell fall with
					// it, along with their whole group.
					if (pos.y < 0)
					{
						var objectsOnSamePos = Queries.FindByPosition(door.Position2D, world);
						foreach (var obj in objectsOnSamePos)
						{
							var objGroup = Queries.GetGroup(obj.GroupId, world);
							if (!obj.Equals(door) && obj.HasGravity() && Queries.WillDrop(obj, others))
							{
								foreach (var o in objGroup)
								{
									sequence.Insert(0, o.Object.DOMove(Mathy.CoordinateToPosition(o.Position2D, o.Object.transform.position.y - 1), animDuration * 0.5f).SetEase(Ease.InOutQuad));
									change.Add(o, Change.Other);
								}
							}
						}
					}
				}
			}

			if (hasOpened)
			{
				Sounds.Instance.playFx(Sounds.Instance.doorOpen);
			}
		}

		// explosions
		var kamikazes = Queries.FindByType(LevelObjectType.Kamikaze, movables);

		// A kamikaze explodes only when its cell holds at least two explodable objects on its
		// layer; all of them are hidden and moved to hades.
		foreach (var kamikaze in kamikazes)
		{
			var hasExploded = false;

			var neighbours = world.Where(x => x.Position2D == kamikaze.Position2D && x.CanExplode() && Queries.IsOnSameLayer(kamikaze, x)).ToList();

			if (neighbours.Count > 1)
			{
				// asume max 2 on same position
				foreach (var neighbour in neighbours)
				{
					if (neighbours.Count == 2 || Queries.IsOnSameLayer(kamikaze, neighbour))
					{
						change.Add(neighbour, Change.Other);

						neighbour.Object.gameObject.SetActive(false);
						world.Remove(neighbour);
						hades.Add(neighbour);

						hasExploded = true;

						exploded = true;

						if (neighbour.Type == LevelObjectType.Olmec)
						{
							OnOlmecDies();
						}
					}

					// The same group split as for mines, so logs broken by a blast re-form as
					// separate connected groups.
					var objGroup = neighbour.GroupId;

					var remainingGroup = Queries.GetGroup(objGroup, world);

					if(remainingGroup.Count() > 1)
					{
						foreach(var item in remainingGroup)
						{
							if(item.GroupId == objGroup)
							{
								var newGroupId = Guid.NewGuid();

								Queries.GetConnectedGroup(item, remainingGroup).ForEach(lo =>
								{
									lo.GroupId = newGroupId;
								});
							}
						}
					}
				}
			}

			if (hasExploded)
			{
				Sounds.Instance.playFx(Sounds.Instance.explosion);

				var pos = kamikaze.Object.position - new Vector3(0, -0.5f, 0);
				Instantiate(explosionAnim, pos, Quaternion.identity);
			}
		}

		// update movables since objects may have exploded
		movables = Queries.GetMovables(world);

		// handle elevators
		var elevators = Queries.FindByType(LevelObjectType.Elevator, world);

		foreach (var elevator in elevators)
		{
			// Looks only at objects one layer above the elevator.
			var objectsResideOnTop = Queries.GetOccupyingObjectsOnLayer(elevator.Position2D, Queries.GetLayer(elevator) + 1, world);

			// An empty elevator above -1.1 sinks to height -1.5; continue skips the raise check
			// for that elevator.
			if (objectsResideOnTop.Count == 0)
			{
				if (elevator.Position3D().y > -1.1f)
				{
					sequence.Insert(0, elevator.Object.DOMove(Mathy.CoordinateToPosition(elevator.Position2D, -1.5f), animDuration * 0.5f)
						.SetEase(Ease.Linear));

					change.Add(elevator, Change.Other);

					continue;
				}
			}

			if (objectsResideOnTop.Count > 0)
			{
				// An occupied elevator below -0.5 rises to -0.5 with every group standing on it,
				// unless some member of those groups has something on top of it.
				if (elevator.Position3D().y < -0.5f)
				{
					// are all candidates free to move?
					var elevatable = true;
					var entireGroups = new List<LevelObject>();

					foreach (var o in objectsResideOnTop)
					{
						var entireGroup = Queries.GetGroup(o.GroupId, world);

						foreach (var g in entireGroup)
						{
							// if one group member stands somewhere, no fun.
							if (Queries.GetOccupyingObjectsOnLayer(g.Position2D, Queries.GetLayer(g) + 1, world).Count > 0)
							{
								elevatable = false;
								break;
							}
						}

						entireGroups.AddRange(entireGroup);
					}

					if (elevatable)
					{
						Sounds.Instance.playFx(Sounds.Instance.elevatorUp);

						sequence.Insert(0, elevator.Object.DOMove(Mathy.CoordinateToPosition(elevator.Position2D, -0.5f), animDuration * 0.5f)
							.SetEase(Ease.Linear));

						change.Add(elevator, Change.Other);

						foreach (var o in entireGroups)
						{
							sequence.Insert(0, o.Object.DOMove(Mathy.CoordinateToPosition(o.Position2D), animDuration * 0.5f)
								.SetEase(Ease.Linear));

							change.Add(o, Change.Other);
						}
					}
				}
			}
		}

		// check gravity
		foreach (var obj in movables)
		{
			// The gravity pass drops an object to height -0.5 with a Drop record; the next round
			// then reads that record for the landing sound.
			if (obj != null)
			{
				if (Queries.WillDrop(obj, world))
				{
					sequence.Insert(0, obj.Object.DOMove(Mathy.CoordinateToPosition(obj.Position2D, -0.5f), animDuration * 0.5f).SetEase(Ease.InOutQuad));
					change.Add(obj, Change.Drop);
				}
				else if (Queries.WillDrown(obj, world))
				{
					Sounds.Instance.playFx(Sounds.Instance.lavaDrown);

					// A copy does the sinking animation, 1.1 units over 2 × animDuration, while
					// the original is hidden in hades so rewind can restore it.
					var copy = Instantiate(obj.Object);
					copy.SetParent(obj.Object.parent);

					var duration = animDuration * 2;

					copy.DOMove(copy.position + new Vector3(0, -1.1f, 0), duration).SetEase(Ease.InQuad).OnComplete(() => DestroyMe(copy, obj.Type));

					// The lava burp appears where the copy started, once its sink has finished.
					var pos = copy.position;
					DOVirtual.DelayedCall(duration, () => OnPlayLavaBurp(pos));

					change.Add(obj, Change.Other);

					obj.Object.gameObject.SetActive(false);
					world.Remove(obj);
					hades.Add(obj);
				}
			}
		}

		var olmecDoors = Queries.FindByType(LevelObjectType.OlmecDoor, world);
		var olmecCount = Queries.FindByType(LevelObjectType.Olmec, world).Count;

		// With no Olmec left in world, every Olmec door is removed; each door is found only once,
		// since it leaves world when it is removed.
		if (olmecCount == 0)
		{
			if (olmecDoors.Count > 0)
			{
				foreach (var door in olmecDoors)
				{
					var copy = Instantiate(door.Object);
					copy.SetParent(door.Object.parent);

					// The door's copy explodes after 2 × animDuration.
					DOVirtual.DelayedCall(animDuration * 2, () => OnOlmecDoorExplode(copy));

					change.Add(door, Change.Other);

					door.Object.gameObject.SetActive(false);
					world.Remove(door);
					hades.Add(door);
				}
			}
		}

		// Empty rounds push no record, so rewind never stops on a round that did nothing.
		if (change.Count() > 0)
		{
			changes.Push(change);
		}

		//  camera shake - overrules the slide shake
		if (exploded)
		{
			// An explosion gives the big shake, which replaces the small shake for landings.
			Camera.main.DOShakePosition(bigShakeDuration, bigShakeStrength, bigShakeVibrato, bigShakeRandomness, true)
				.OnComplete(OnExplosionShakeComplete);
		}
		else if (slided)
		{
			Camera.main.DOShakePosition(smallShakeDuration, smallShakeStrength, smallShakeVibrato, smallShakeRandomness, true)
				.OnComplete(OnExplosionShakeComplete);
		}

		// Another round follows only if this one animated something.
		if (sequence.Duration() > 0)
		{
			sequence.AppendCallback(() => OnAnimationEnd(world));
		}

		return sequence;
	}

	/// <summary>
	/// Ends a lava sink: removes the copy, gives a small shake and, for an Olmec, plays the Olmec
	/// death effect.
	/// </summary>
	private void DestroyMe(Transform copy, LevelObjectType type)
	{
		Destroy(copy.gameObject);

		Camera.main.DOShakePosition(smallShakeDuration, smallShakeStrength, smallShakeVibrato, smallShakeRandomness, true)
			.OnComplete(OnExplosionShakeComplete);

		if (type == LevelObjectType.Olmec)
		{
			OnOlmecDies();
		}
	}

	/// <summary>
	/// Plays the Olmec death sound and, if a door exists, a blink half a unit above the first Olmec
	/// door found.
	/// </summary>
	private void OnOlmecDies()
	{
		Sounds.Instance.playFx(Sounds.Instance.olmecDies);

		var olmecDoor = Queries.FindByType(LevelObjectType.OlmecDoor, world).FirstOrDefault();

		if (olmecDoor != null)
		{
			Instantiate(olmecDoorBlink, olmecDoor.Position3D() - new Vector3(0, -0.5f, 0), Quaternion.identity);
		}
	}

	/// <summary>
	/// Ends a delayed Olmec door blast: explosion effect, sound, big shake, then the copy is
	/// destroyed.
	/// </summary>
	private void OnOlmecDoorExplode(Transform olmecDoor)
	{
		Instantiate(explosionAnim, olmecDoor.position - new Vector3(0, -0.5f, 0), Quaternion.identity);

		Sounds.Instance.playFx(Sounds.Instance.olmecDoorDies);

		Camera.main.DOShakePosition(bigShakeDuration, bigShakeStrength, bigShakeVibrato, bigShakeRandomness, true)
			.OnComplete(OnExplosionShakeComplete);

		Destroy(olmecDoor.gameObject);
	}

	private void OnPlayLavaBurp(Vector3 position)
	{
		Instantiate(lavaBurp, position, Quaternion.identity);
	}

	/// <summary>
	/// After the win animation, fades out over the goal and either loads the next level here or,
	/// under the same pack-change test as skipping, fades the music and goes to the menu.
	/// </summary>
	private void OnHeroFallInGoalComplete()
	{
		var goalTile = Queries.FindByType(LevelObjectType.Goal, world).FirstOrDefault();

		var next = GameManager.Instance.GetNext(currentPackId, currentLevelNr);

		var lastLevelCompletedFirstTime = GameManager.Instance.GetLastLevelCompletedFirstTime();

		var action = new TransitionCallback(() => LevelUp(false)) ;

		if (lastLevelCompletedFirstTime && next.packId != currentPackId || next.packId == "the_end")
		{
			Sounds.Instance.FadeMusic();

			action = new TransitionCallback(() => LevelPackUp());
		}

		Transition.Instance.PlayTransitionOut(goalTile.Object.position + new Vector3(0, 0.5f, 0), action);
	}

	/// <summary>
	/// Reset rebuilds whatever currentPackId and currentLevelNr name, so they are set to the next
	/// level first.
	/// </summary>
	private void LevelUp(bool afterSkip)
	{
		var next = GameManager.Instance.GetNext(currentPackId, currentLevelNr);

		currentPackId = next.packId;
		currentLevelNr = next.levelNr;

		Reset();
		PlayIntroSequence(afterSkip);
	}

	/// <summary>
	/// Shares the current pack and level with the menu scene and drops the gesture recognizers
	/// before leaving.
	/// </summary>
	private void LevelPackUp()
	{
		SceneShare.packId = currentPackId;
		SceneShare.level = currentLevelNr;

		TouchKit.removeAllGestureRecognizers();
		GoToMenu();
	}

	/// <summary>
	/// Every shake ends here, putting the camera back at the position saved in Start.
	/// </summary>
	private void OnExplosionShakeComplete()
	{
		// explosion shake turned out to drift camera. freeze it at end of animation.
		Camera.main.transform.position = cameraPosition;
	}

	/// <summary>
	/// Scales by the 16:9 target aspect over the window aspect: on a 16:9 screen the factor is 1
	/// and the size is width times the constant; on a 2:1 screen it is about 0.89, giving a smaller
	/// size.
	/// </summary>
	private static float CalculateCameraSize(int width)
	{
		float targetaspect = 16.0f / 9.0f;
		float windowaspect = Camera.main.aspect;
		float scaleheight = targetaspect / windowaspect;
		return scaleheight * width * 0.27272728f;
	}

	/// <summary>
	/// Each input is stored as already ended, so Update always clears the buffer once it has looked
	/// at an input.
	/// </summary>
	private void pushInput(Direction dir)
	{
		if (this.state != State.Transition)
		{
			inputs.Push(new PlayerInput { direction = dir, time = Time.realtimeSinceStartup, ended = true });
		}
	}

	public void OnResetClicked()
	{
		ResetByPlayer();
	}

	private void ResetByPlayer()
	{
		ShowAdmobInterstitial();

		Sounds.Instance.playFx(Sounds.Instance.reset);

		Reset();
	}

	/// <summary>
	/// Only when Ready, it pops records until a Move record has been applied, so one rewind undoes
	/// a whole move and all its rounds. Example: a stack of Move, Resolved, Resolved pops all three
	/// and removes one step.
	/// </summary>
	public void OnRewindClicked()
	{
		if (state == State.Ready)
		{
			var first = false;

			while (changes.Count > 0 && !first)
			{
				var change = changes.Pop();

				foreach (var los in change.ChangedObjects)
				{
					// Objects in hades are moved back into world and shown again before their
					// state is applied.
					var lo = world.FirstOrDefault(x => x == los.Object);

					if (lo == null)
					{
						lo = hades.First(x => x == los.Object);

						hades.Remove(lo);
						world.Add(lo);

						lo.Object.gameObject.SetActive(true);
					}

					// The Move record is applied last, so its stored values win for objects that
					// appear in several records.
					lo.Object.rotation = los.Rotation;
					lo.Object.position = los.Position;
					lo.Position2D = Mathy.PositionToCoordinate(los.Position);
					lo.Active = los.Active;
					lo.GroupId = los.GroupId;
				}

				first = change.Type == StateChangeType.Move;
			}

			// If the stack runs out without a Move record, no step is removed.
			if (first)
			{
				score.removeStep();
				Sounds.Instance.PlayRewind();
			}
		}
	}

	/// <summary>
	/// Blocks input and UI, removes gestures and pending tweens, and stores the current level for
	/// the menu before the fade-out loads it.
	/// </summary>
	public void OnGoToMenuClicked()
	{
		state = State.Transition;
		this.eventSystem.enabled = false;

		TouchKit.removeAllGestureRecognizers();
		
		DOTween.Clear();

		SceneShare.level = currentLevelNr;
		SceneShare.packId = currentPackId;

		Transition.Instance.PlayTransitionOut(Queries.GetDuckPosition3dOrZero(world) + new Vector3(0, 0.5f, 0), GoToMenu);
		Sounds.Instance.FadeMusic();
	}

	public void GoToMenu()
	{
		SceneManager.LoadScene("Menu");
	}

	public void OnScoreClick()
	{
		Achievements.Instance.ShowAchievements();
	}

	public void OnMuteClicked()
	{
		Sounds.Instance.toggleSound();
	}

	/// <summary>
	/// Shows the duck hidden by PlayIntroSequence and plays its landing animation and sound, then
	/// the level number.
	/// </summary>
	private void PlayDuckLand()
	{
		var hero = Queries.FindByType(LevelObjectType.Hero, world).FirstOrDefault();

		if (hero != null)
		{
			hero.Object.gameObject.SetActive(true);
			hero.Object.GetComponentInChildren<Animator>().Play("Start");

			Sounds.Instance.playFx(Sounds.Instance.duckLand);
		}

		PlayLevelNumber();
	}

	private void PlayLevelNumber()
	{
		var levelNumber = GameObject.Find("LevelNumber");

		if (levelNumber != null && this.levelClassName != "Move1")
		{
			// Levels are stored from zero, so level 0 shows as 1; replaying Display from time 0
			// restarts it each time.
			levelNumber.GetComponentInChildren<Text>().text = (currentLevelNr + 1).ToString();
			levelNumber.GetComponent<Animator>().Play("Display", -1, 0);
		}
	}

	/// <summary>
	/// SkipLevel runs only after the fade-out ends.
	/// </summary>
	public void OnSkipLevelClicked()
	{
		Transition.Instance.PlayTransitionOut(Queries.GetDuckPosition3dOrZero(world) + new Vector3(0, 0.5f, 0), SkipLevel);
	}

	/// <summary>
	/// The end of the intro fade is where input is first allowed.
	/// </summary>
	private void OnTransitionInEnded(bool afterSkip)
	{
		state = State.Ready;
		Sounds.Instance.playGameMusic();

		if (!afterSkip)
		{
			ShowAdmobInterstitial();
		}
	}

	/// <summary>
	/// In the first pack (index 0), levels 0 to 7 only load an interstitial; from level 8 on, or in
	/// any later pack, one may be shown.
	/// </summary>
	private void ShowAdmobInterstitial()
	{
		if (GameManager.Instance.GetPackIndex(currentPackId) == 0 && currentLevelNr < 8)
		{
			AdmobInterstitial.Instance.ShowOrLoad(AdmobInterstitial.Action.OnlyLoad);
		}
		else
		{
			AdmobInterstitial.Instance.ShowOrLoad(AdmobInterstitial.Action.ShowOrLoad);
		}
	}
}
