using UnityEngine;

namespace LibGame {
	public class KeyTargetAngle : EventKey {
		[SerializeField]
		GameObject _target;

		[SerializeField]
		int _checkAngle;

		[SerializeField]
		angleType _angleType;

		public enum angleType {
			x,
			y,
			z,
		}

		void Start() {
			if (_target == null) _target = gameObject;
		}

		public override bool IsOpen()
		{
			int angle = int.MinValue;
			switch (_angleType) {
				// eulerAngles run 0 to 360 and the cast truncates, so 89.99 reads as 89.
				// _checkAngle must use that range, for example 270 rather than -90.
				case angleType.x: angle = (int)_target.transform.eulerAngles.x; break;
				case angleType.y: angle = (int)_target.transform.eulerAngles.y; break;
				case angleType.z: angle = (int)_target.transform.eulerAngles.z; break;
			}
			
			if (_checkAngle == angle) return true;
			return false;
		}
	
	}
}
