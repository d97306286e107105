using System.Reflection;
using System.Text;

namespace Jalrinor.Cs {
	public static class ClassHelper {

		/// <summary>
		/// "Type{field=value, ...}" over the public instance fields.
		/// </summary>
		public static string ToString(object obj) {
			StringBuilder sb = new StringBuilder(obj.GetType().Name).Append('{');
			FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
			for(int i = 0; i < fields.Length; i++) {
				sb.Append(i == 0 ? "" : ", ").Append(fields[i].Name).Append('=').Append(fields[i].GetValue(obj));
			}
			return sb.Append('}').ToString();
		}
	}
}
