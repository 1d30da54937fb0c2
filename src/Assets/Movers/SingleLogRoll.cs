/*
 * Rolls a log one step while keeping its final orientation on a known set of rotations. The
 * constructor reads the log's current rotation and the roll direction. From these it decides
 * whether the roll needs a mid-roll quarter turn (Reset) and which exact rotation to snap to at
 * the end. Update then pivots the log by the change in rotation and applies that snap when
 * rotation reaches 90.
 */
using UnityEngine;
using DG.Tweening;

namespace Assets.Movers {
    class SingleLogRoll {

		private LevelObject lvlObj;
		private float lastRotation;
		private Vector3 point;
		private Vector3 axis;
		private RollType rollType;
		private bool hasTurned;
        private Quaternion endRotation;


		public SingleLogRoll(LevelObject obj, Vector3 point, Vector3 axis, Main.Direction dir) {
			this.lvlObj = obj;
			this.point = point;
			this.axis = axis;
			this.rotation = 0;
			this.lastRotation = 0;
			this.hasTurned = false;

			// When the log lies flat at identity, a Left or Right roll keeps it lying the same way
			// after the quarter turn at 45. An Up or Down roll stands it on end, at Euler(270, 90,
			// 0).
			if (obj.Object.rotation == Quaternion.identity) {
				if (dir == Main.Direction.Left || dir == Main.Direction.Right) {
					rollType = RollType.Reset;
					endRotation = Quaternion.identity;
				} else {
					rollType = RollType.Other;
					endRotation = Quaternion.Euler(270, 90, 0);
				}
			} else if (obj.Object.rotation == Quaternion.Euler(0,90,0)) {
				if (dir == Main.Direction.Up || dir == Main.Direction.Down) {
					rollType = RollType.Reset;
					endRotation = Quaternion.Euler(0, 90, 0);
				} else {
					rollType = RollType.Other;
					endRotation = Quaternion.Euler(270, 90, 0);
				}
			} else if (obj.Object.rotation == Quaternion.Euler(270,90,0) || obj.Object.rotation == Quaternion.Euler(90,90,0) || obj.Object.rotation == Quaternion.Euler(90,0,0) || obj.Object.rotation == Quaternion.Euler(270,0,0)) {
				rollType = RollType.Other;
				if (dir == Main.Direction.Left) {
					obj.Object.rotation = Quaternion.Euler(90, 90, 0);
				} else if (dir == Main.Direction.Down) {
					obj.Object.rotation = Quaternion.Euler(90, 0, 0);
				} else if (dir == Main.Direction.Up) {
					obj.Object.rotation = Quaternion.Euler(270, 0, 0);
				}
				endRotation = dir == Main.Direction.Up || dir == Main.Direction.Down ? Quaternion.identity : Quaternion.Euler(0, 90, 0);
			} 
		}

		public float rotation { get; set; }
		
		public void Update() {
			// Only Reset rolls get the quarter turn at 45 degrees; for Other rolls, the pivot
			// alone produces the change of orientation.
			if (rollType == RollType.Reset && rotation > 45 && !hasTurned) {
				hasTurned = true;					
				lvlObj.Object.RotateAround(lvlObj.Object.position, axis, -90);						
			}
			
			lvlObj.Object.RotateAround(point, axis, rotation - lastRotation);
			lastRotation = rotation;

            // The float must equal exactly 90, so the snap happens only if the caller ends the
            // roll on that value. The snap replaces the rotation that built up from the deltas
            // with the precise endRotation.
            if (rotation == 90) {
                lvlObj.Object.rotation = endRotation;
            }
		}
	}
}
