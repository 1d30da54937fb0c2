/*
 * Converts between grid coordinates and world positions, and between directions and vectors. Grid
 * x maps to world x and grid y maps to negative world z, so rows grow away from the camera's
 * forward direction. The default height is 0.5. PositionToCoordinate reverses the mapping by
 * rounding x and z. The direction helpers follow the same convention, so Up is +z in the world and
 * y-1 on the grid.
 */
using UnityEngine;
using System;

public class Mathy {


	
	/// <summary>
	/// Only the four orthogonal neighbours count. For example, (2,3) and (3,3) give distances 1 and
	/// 0, so the result is true. Diagonals (1,1) and the same cell (0,0) are rejected by the
	/// inequality. The differences are truncated to int before the test.
	/// </summary>
	public static bool Adjacent (Vector2 position1, Vector2 position2) {
		int distanceX = (int) Math.Abs (position1.x - position2.x);
		int distanceY = (int) Math.Abs (position1.y - position2.y);
		
		return distanceX <= 1 && distanceY <= 1 && distanceX != distanceY;
	}
	
	public static Vector3 CoordinateToPosition(int x, int y) {
		return new Vector3 (x, 0.5f, -y);
	}
	
	public static Vector3 CoordinateToPosition(Vector2 coordinate) {
		return CoordinateToPosition ((int) coordinate.x, (int) coordinate.y);
	}
	
	public static Vector2 PositionToCoordinate (Vector3 position) {		
		return new Vector2 (Mathf.RoundToInt(position.x), -Mathf.RoundToInt(position.z));
	}
	
	public static Vector3 CoordinateToPosition (int x, int y, float height) {
		return new Vector3 (x, height, -y);
	}
	
	public static Vector3 CoordinateToPosition(Vector2 coordinate, float height) {
		return CoordinateToPosition ((int) coordinate.x, (int) coordinate.y, height);
	}
	
	/// <summary>
	/// Up subtracts 1 from y because grid y grows downward, which matches Up being +z in
	/// GetVectorForDirection.
	/// </summary>
	public static Vector2 GetNextCoordinate(Vector2 coordinate, Main.Direction dir) {
		switch (dir) {
		case Main.Direction.Up:
			return coordinate + Vector2.down;
		case Main.Direction.Down:
			return coordinate + Vector2.up;
		case Main.Direction.Left:
			return coordinate + Vector2.left;
		case Main.Direction.Right:
			return coordinate + Vector2.right;		
		default:
			return coordinate;
		}
	}
	
	public static Vector3 GetVectorForDirection(Main.Direction dir) {
		switch (dir) {
		case Main.Direction.Up:
			return Vector3.forward;
		case Main.Direction.Down:
			return Vector3.back;
		case Main.Direction.Left:
			return Vector3.left;
		case Main.Direction.Right:
			return Vector3.right;		
		default:
			return new Vector3();
		}
	}
	
	public static bool Vertical(Main.Direction dir){
		return dir == Main.Direction.Down || dir == Main.Direction.Up;
	}
	
	/// <summary>
	/// Returns true for any value that is not Up or Down.
	/// </summary>
	public static bool Horizontal(Main.Direction dir){
		return !Vertical (dir);
	}
}
