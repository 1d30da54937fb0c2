/*
 * Turns a level object about a fixed point and axis. Each Update applies only the change in
 * rotation since the previous call, so the caller drives the motion by raising the angle over
 * time.
 */
using UnityEngine;

namespace Assets.Movers {
	class HeroRoll {
		private float lastRotation;
		private LevelObject lvlObj;
		private Vector3 point;
		private Vector3 axis;

		public HeroRoll(LevelObject obj, Vector3 point, Vector3 axis) {
			this.lvlObj = obj;
			this.point = point;
			this.axis = axis;
			this.rotation = 0;
			this.lastRotation = 0;
		}

		public float rotation {
			get;
			set;
		}

		public void Update() {						
			lvlObj.Object.RotateAround(point, axis, rotation - lastRotation);
			lastRotation = rotation;		
		}
	}
}
