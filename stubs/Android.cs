// Stand-in for Unity's bridge to the Android activity, which these machines lack: every Call on
// the activity prints the method and its arguments. It holds no native reference, so Dispose has
// nothing to release.
namespace UnityEngine {
	public class AndroidJavaObject : System.IDisposable {
		public void Dispose() {
		}

		public void Call(string methodName, params object[] args) {
			Debug.Log("activity." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) {
		}

		public T GetStatic<T>(string fieldName) {
			return (T)(object)new AndroidJavaObject();
		}
	}
}
