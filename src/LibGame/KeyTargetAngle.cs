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
				// eulerAngles run 0 to 360 and are rounded, so 89.99 reads as 90 and 359.99 as 0.
				// _checkAngle must use that range, for example 270 rather than -90.
				case angleType.x: angle = Mathf.RoundToInt(_target.transform.eulerAngles.x) % 360; break;
				case angleType.y: angle = Mathf.RoundToInt(_target.transform.eulerAngles.y) % 360; break;
				case angleType.z: angle = Mathf.RoundToInt(_target.transform.eulerAngles.z) % 360; break;
			}
			
			if (_checkAngle == angle) return true;
			return false;
		}
	
	}
}
