/*
 * Rotates its own object when run, either adding _rotateVal to the current Euler angles or setting
 * the angles to it.
 */
using UnityEngine; 

namespace LibGame {
	public class PluginRotate : EventPlugin {
		[SerializeField]
		Vector3 _rotateVal;

		[SerializeField]
		CalcType _calcType;

		public enum CalcType {
			add,
			set,
		}

		public override void Do()
		{
			base.Do();

			// Angles read back in 0 to 360, so adding 30 to a read angle of 350 writes 380, the
			// same rotation as 20.
			var rotX = transform.eulerAngles.x;
			var rotY = transform.eulerAngles.y;
			var rotZ = transform.eulerAngles.z;

			switch (_calcType) {
				case CalcType.add:
					rotX += _rotateVal.x;
					rotY += _rotateVal.y;
					rotZ += _rotateVal.z;
					break;

				case CalcType.set:
					rotX = _rotateVal.x;
					rotY = _rotateVal.y;
					rotZ = _rotateVal.z;
					break;

				default:
					break;
			}
			   
			transform.eulerAngles = new Vector3(rotX, rotY, rotZ);
		}
	}
}
