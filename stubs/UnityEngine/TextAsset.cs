// Stand-in for the Unity engine's TextAsset: a text file under Resources/.
using System.Text;

namespace UnityEngine {
	public class TextAsset : Object {
		byte[] data = new byte[0];

		public TextAsset() {
		}

		internal TextAsset(byte[] data) {
			this.data = data;
		}

		public string text {
			get { return Encoding.UTF8.GetString(data).TrimStart('\uFEFF'); }
		}
	}
}
