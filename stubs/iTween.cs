// Stand-in for iTween: Hash, EaseType, and the move that MoveTo starts. The move is linear over
// scaled time, in local space (the game moves only with "islocal"), then sends "oncomplete".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType {
		linear
	}

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int k = 0; k + 1 < args.Length; k += 2) {
			hash[args[k]] = args[k + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		target.AddComponent<iTween>().StartCoroutine(Move(target.transform, args));
	}

	static IEnumerator Move (Transform t, Hashtable args) {
		float time = Get(args, "time", 1);
		Vector3 from = t.localPosition;
		Vector3 to = new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
		for (float run = 0; run < time; run += Time.deltaTime) {
			t.localPosition = from + (to - from) * (run / time);
			yield return null;
		}
		t.localPosition = to;
		if (args["oncomplete"] != null) {
			((GameObject)(args["oncompletetarget"] ?? t.gameObject)).SendMessage((string)args["oncomplete"]);
		}
	}

	static float Get (Hashtable args, string key, float keep) {
		return args[key] == null ? keep : System.Convert.ToSingle(args[key]);
	}
}
