/*
 * Shows one object of a list at a time and moves on to the next each time it is run;
 * KeyChangerStates reads the index that is showing. Start hides every entry and shows the first.
 * Each run hides the current entry and shows the next, stopping after the last unless _isLoop is
 * set.
 */
using UnityEngine; 

namespace LibGame {
	public class PluginObjectChanger : EventPlugin {
		[SerializeField]
		GameObject[] objects;

		[SerializeField]
		bool _isLoop;

		int _nextNo;

		GameObject _nowObject;


		public override void Do()
		{
			base.Do();
			Switch();
		}

		public bool IsMax() {
			if (_nextNo >= objects.Length) { return true; }
			return false;
		}


		public int GetNowNo()
		{
			int no = -1;
			for (int n=0; n < objects.Length; ++n)
			{
				GameObject go = objects[ n ];
				if (go != _nowObject) continue;
				
				return n;
			}
			return no;
		}

		void Switch()
		{
			ChangeObject();
		}

		void ChangeObject()
		{
			//最後まで進んでいたら何もしない
			if (_nextNo >= objects.Length) return;

			//現在のObjectを消す
			SetObjectEnabled(_nowObject, false);

			//次のObjectを出す
			ActiveObject();
		}

		void ActiveObject()
		{
			_nowObject = objects[_nextNo];

			SetObjectEnabled(_nowObject, true);
			
			//要素を進める
			_nextNo++;

			// With three objects and looping on, showing index 2 makes _nextNo 3, and this wraps
			// it back to 0.
			if (_isLoop && _nextNo >= objects.Length) { _nextNo = 0; }
		}


		void SetObjectEnabled(GameObject obj, bool val)
		{
			if (obj == null) return;
			obj.SetActive(val);
		}

		void SetAllEnabled(bool val)
		{
			foreach(var obj in objects) {
				if (obj == null) continue;
				obj.SetActive(val);
			}			
		}

		void Start()
		{
			SetAllEnabled(false);
			_nextNo = 0;
			ActiveObject();
		}
	}
}
