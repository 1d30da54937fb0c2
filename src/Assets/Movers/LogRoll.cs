/*
 * Pivots a level object about a fixed point and axis as the caller raises rotation. The first time
 * rotation exceeds 45, it also spins the object -90 degrees about its own position.
 */
using UnityEngine;

namespace Assets.Movers {
	class LogRoll {

		private LevelObject lvlObj;
		private float lastRotation;
		private Vector3 point;
		private Vector3 axis;		
		private bool hasTurned;

		public LogRoll(LevelObject obj, Vector3 point, Vector3 axis) {
			this.lvlObj = obj;
			this.point = point;
			this.axis = axis;
			this.rotation = 0;
			this.lastRotation = 0;
			hasTurned = false;
		}

		public float rotation { get; set; }

		public void Update() {
			// hasTurned keeps the quarter turn to one per roll, even though rotation stays above
			// 45 on every later frame.
			if (rotation > 45 && !hasTurned) {
				hasTurned = true;					
				lvlObj.Object.RotateAround(lvlObj.Object.position, axis, -90);						
			}
			
			// The turn is the difference from the stored angle, so setting the same value twice
			// does not move the object.
			lvlObj.Object.RotateAround(point, axis, rotation - lastRotation);
			lastRotation = rotation;		
		}

	}
}
