/*
 * Stateless grid queries over a level's object list that decide toggle, support, falling, lava and
 * goal conditions. Cells match by exact Position2D equality, and height comes from Position3D().y,
 * with objects less than 0.25 apart counted as one layer. Group checks collect members by GroupId
 * and require the condition on every member. Each call rescans the whole list, so the cost grows
 * with the object count.
 */
using System;

using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;

public class Queries
{

	/// <summary>
	/// Returns true if all toggles are pressed.
	/// </summary>
	public static bool AllTogglesPressed(List<LevelObject> levelObjects)
	{
		// Findes antallet af toggles
		var toggles = levelObjects.Where(x => x.Type == LevelObjectType.Toggle).ToList();

		// Findes antallet af objekter på toggles
		foreach (var toggle in toggles) {
			// A toggle counts as pressed when at least one object with gravity that can occupy its
			// cell sits on the same layer; with no toggles the method returns true.
			if (levelObjects.Where(x => x.HasGravity() && x.CanOccupy() && x.Position2D == toggle.Position2D && IsOnSameLayer(toggle, x)).ToList().Count < 1) {
				return false;
			}
		}

		// Sammenlign
		return true;
	}

	public static bool PressesToggle(LevelObject lvlObject, List<LevelObject> levelObjects)
	{
		var pressesToggle = false;

		// An object without gravity, or one that cannot occupy a cell, never presses a toggle.
		if (lvlObject.HasGravity() && lvlObject.CanOccupy()) {
			var objectsAtLocation = FindByPosition(lvlObject.Position2D, levelObjects);
			foreach (var levelObject in objectsAtLocation) {
				if (levelObject.Type == LevelObjectType.Toggle && IsOnSameLayer(lvlObject, levelObject)) {
					pressesToggle = true;
					break;
				}
			}
		}

		return pressesToggle;
	}

	public static bool Alone(LevelObject lvlObject, List<LevelObject> levelObjects)
	{
		return GetGroupSize(lvlObject.GroupId, levelObjects) == 1;
	}


	public static bool CanMoveFrom(LevelObject lvlObject, List<LevelObject> levelObjects)
	{
		// test om der er andre ræverkasser ovenpå ællet af dette objekt
		var canMove = true;
		// hent alle objekter i gruppen
		var group = GetGroup(lvlObject.GroupId, levelObjects);
		// For each member, any gravity object on its cell at a higher layer is tested with
		// WillDrop against the list minus that member and minus objects whose MovedByPlayer is
		// true; one predicted drop forbids the move.
		foreach (var groupMember in group) {

			// hent alle objekter oven på groupMember
			var objectsOnObject = levelObjects.Where(x => x.HasGravity() && x.CanOccupy() && x.Position2D == groupMember.Position2D && x != groupMember).ToList();
			foreach (var other in objectsOnObject) {


				// test om et objekt ligger oven på et af objekterne.
				if (IsOnLowerLayer(groupMember, other)) 
				{
					// simuler at alle klodserne i gruppen bliver fjernet
					if (WillDrop(other, levelObjects.Where(x => x != groupMember && !x.MovedByPlayer()).ToList())) {
						canMove = false;
					}
				}
			}
		}

		return canMove;
	}

	public static List<LevelObject> FindByType(LevelObjectType type, List<LevelObject> levelObjects)
	{
		return levelObjects.Where(x => x.Type == type).ToList();
	}

	public static List<LevelObject> FindByTypeAndPosition(LevelObjectType type, Vector2 position2d, List<LevelObject> levelObjects)
	{
		return levelObjects.Where(x => x.Type == type && x.Position2D == position2d).ToList();
	}

	public static List<LevelObject> FindByPosition(Vector2 position2d, List<LevelObject> levelObjects)
	{
		return levelObjects.Where(x => x.Position2D == position2d).ToList();
	}

	public static Vector3 GetDuckPosition3dOrZero(List<LevelObject> levelObjects)
	{
		var duck = FindByType(LevelObjectType.Hero, levelObjects).FirstOrDefault();
		// With no Hero the result is Vector3.zero, so a caller cannot tell a hero at the origin
		// from no hero.
		var position = duck == null ? Vector3.zero : duck.Position3D();
		return position;
	}


	public static List<LevelObject> GetConnectedGroup(LevelObject lvlObject, List<LevelObject> levelObjects)
	{
		// Breadth-first flood fill from lvlObject, which is always in the result, adding
		// same-GroupId objects that Mathy.Adjacent links to a collected one. The Contains checks
		// on result and pending stop an object being queued twice, which also ends the loop.
		var pending = new Queue<LevelObject>();
		var result = new List<LevelObject>();

		pending.Enqueue(lvlObject);

		while (pending.Count() > 0)
		{
			var lookAt = pending.Dequeue();

			result.Add(lookAt);

			levelObjects
				.Where(x => x.GroupId == lookAt.GroupId && Mathy.Adjacent(lookAt.Position2D, x.Position2D) && !result.Contains(x) && !pending.Contains(x))
				.ToList()
				.ForEach(i => pending.Enqueue(i));
		}

		return result;
	}

	public static List<LevelObject> GetGroup(Guid groupId, List<LevelObject> levelObjects)
	{
		return levelObjects.Where(x => x.GroupId == groupId).ToList();
	}

	public static int GetGroupSize(Guid groupId, List<LevelObject> levelObjects) {
		return GetGroup(groupId, levelObjects).Count;
	}

	public static int GetLayer(LevelObject lvlObj)
	{
		// Height minus 0.5, rounded half-to-even by Math.Round: y 0.5 gives 0, y -0.5 gives -1, y
		// 1.0 gives 0, and y 2.0 gives 2.
		return (int)Math.Round(lvlObj.Object.position.y - 0.5f);
	}
		
	public static List<LevelObject> GetMovables(List<LevelObject> levelObjects)
	{
		return levelObjects.Where(x => x.Moveable()).ToList();
	}

	public static List<LevelObject> GetOccupyingObjects(Vector2 position2d, List<LevelObject> levelObjects)
	{
		return levelObjects.Where(x => x.Position2D == position2d && x.CanOccupy()).ToList();
	}

	public static List<LevelObject> GetOccupyingObjectsOnLayer(Vector2 position2d, int layer, List<LevelObject> levelObjects)
	{
		return levelObjects.Where(x => x.Position2D == position2d && x.CanOccupy() && GetLayer(x) == layer).ToList();
	}

		
	public static List<LevelObject> GetOccupyingObjectsOnSameLayer(Vector2 position2d, LevelObject lvlObject, List<LevelObject> levelObjects)
	{
		// Besides same-layer occupants, Static objects block at any height, and a Door blocks when
		// it is at or above lvlObject.
		return levelObjects.Where(x => 
			x.Position2D == position2d && x.CanOccupy() && (
				IsOnSameLayer(lvlObject, x) || x.Type == LevelObjectType.Static || 
				(x.Type == LevelObjectType.Door && IsOnSameOrLowerLayer(lvlObject, x)) 
			)
		).ToList();
	}
		
	public static bool IsHeroOnGoal(List<LevelObject> levelObjects)
	{
		var heroOnGoal = false;
		var hero = FindByType(LevelObjectType.Hero, levelObjects).FirstOrDefault();
		var goal = FindByType(LevelObjectType.Goal, levelObjects).FirstOrDefault();
		var objectsOnGoal = goal == null ? new List<LevelObject>() : FindByPosition(goal.Position2D, levelObjects);
		// Two objects on the goal cell means the goal plus one other, and the hero must be that
		// one, so a box also on the goal makes this false.
		if (goal != null && hero != null && objectsOnGoal.Count == 2) {
			heroOnGoal = hero.Position2D == goal.Position2D;
		}
		return heroOnGoal;
	}

	public static bool IsOnHigherLayer(LevelObject lvlObj1, LevelObject lvlObj2)
	{
		return !IsOnSameLayer(lvlObj1, lvlObj2) && lvlObj1.Position3D().y > lvlObj2.Position3D().y;
	}

	public static bool IsOnLowerLayer(LevelObject lvlObj1, LevelObject lvlObj2)
	{
		return !IsOnSameLayer(lvlObj1, lvlObj2) && lvlObj1.Position3D().y < lvlObj2.Position3D().y;
	}

	public static bool IsOnSameLayer(LevelObject lvlObj1, LevelObject lvlObj2)
	{
		// For example, heights 1.0 and 1.2 differ by 0.2 and share a layer; 1.0 and 1.3 do not,
		// and then the higher and lower checks compare y.
		var diffAbs = Math.Abs(lvlObj1.Position3D().y - lvlObj2.Position3D().y);
		return (diffAbs < 0.25f);
	}

	public static bool IsOnSameOrHigherLayer(LevelObject lvlObj1, LevelObject lvlObj2)
	{
		return IsOnSameLayer(lvlObj1, lvlObj2) || IsOnHigherLayer(lvlObj1, lvlObj2);
	}

	public static bool IsOnSameOrLowerLayer(LevelObject lvlObj1, LevelObject lvlObj2)
	{
		return IsOnSameLayer(lvlObj1, lvlObj2) || IsOnLowerLayer(lvlObj1, lvlObj2);
	}
		
	public static bool WillDrop(LevelObject lvlObject, List<LevelObject> levelObjects)
	{
		var group = GetGroup(lvlObject.GroupId, levelObjects);
		var willDrop = true;

		foreach (var levelObject in group) {
			
			var position2d = levelObject.Position2D;

			// Each member must have gravity, be above height 0, and have no supporting occupant on
			// its cell with height strictly between -1 and 0; one failing member keeps the whole
			// group up. An empty group returns true.
			willDrop = willDrop && levelObject.HasGravity() && levelObject.Object.position.y > 0 &&
			           levelObjects.Where(x => x.CanOccupy() && x.Position2D == position2d &&
			           x.Object.position.y < 0 && x.Object.position.y > -1 && x.CanSupport()).ToList().Count == 0;

		}
		return willDrop;
	}

	public static bool WillDrown(LevelObject lvlObject, List<LevelObject> levelObjects)
	{
		var group = GetGroup(lvlObject.GroupId, levelObjects);
		var willDrown = true;

		foreach (var levelObject in group) {
			
			var position2d = levelObject.Position2D;				
		
			// The layer test reads the passed lvlObject for every member, while the lava test
			// needs exactly one Lava on each member's cell. An empty group returns true.
			willDrown = willDrown && levelObject.HasGravity() && GetLayer(lvlObject) == -1 && 
				levelObjects.Where(x => x.Type == LevelObjectType.Lava && x.Position2D == position2d).ToList().Count == 1;
		}		
 
		return willDrown;
	}

	internal static bool InLava(LevelObject levelObject, List<LevelObject> levelObjects)
	{
		var position2d = levelObject.Position2D;

		// Needs layer -2, for example y -1.5, and exactly one Lava object on the same cell.
		return GetLayer(levelObject) == -2 && levelObjects.Where(x => x.Type == LevelObjectType.Lava && x.Position2D == position2d).ToList().Count == 1;

	}
}
