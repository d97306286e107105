using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using UnityEngine;

namespace Jalrinor.Datas.Sqlites.Orm
{
	/// <summary>
	/// Lists the tables of a database with their seed rows. The rows of table T are the text asset
	/// Json/T: a JSON array of objects whose members are T's fields.
	/// </summary>
	public class Generator
	{
		public class GenerateInfo
		{
			public Type type;
			public IList rows;
		}

		private List<GenerateInfo> generateInfos;

		public Generator()
		{
		}

		/// <summary>
		/// The tables, in creation order.
		/// </summary>
		protected virtual Type[] GetTypes()
		{
			return new Type[0];
		}

		/// <summary>
		/// The table whose rows name the data version: when its seed rows differ from the stored
		/// ones, the data is newer and the Upgrade columns of every table are rewritten.
		/// </summary>
		public virtual Type GetVersionType()
		{
			return null;
		}

		/// <summary>
		/// Built once, later calls return the same list. The first call belongs on the main thread,
		/// as it loads resources.
		/// </summary>
		public List<GenerateInfo> GetGenerateInfos()
		{
			lock (this) {
				if (generateInfos == null) {
					List<GenerateInfo> infos = new List<GenerateInfo>();
					foreach (Type type in GetTypes()) {
						GenerateInfo info = new GenerateInfo();
						info.type = type;
						info.rows = LoadRows(type);
						infos.Add(info);
					}
					generateInfos = infos;
				}
				return generateInfos;
			}
		}

		private static IList LoadRows(Type type)
		{
			IList rows = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
			TextAsset asset = Resources.Load<TextAsset>("Json/" + type.Name);
			if (asset == null) {
				return rows;
			}
			byte[] json = Encoding.UTF8.GetBytes(asset.text);
			using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(json, XmlDictionaryReaderQuotas.Max)) {
				foreach (XElement item in XElement.Load(reader).Elements()) {
					object row = Activator.CreateInstance(type);
					foreach (XElement member in item.Elements()) {
						FieldInfo field = type.GetField(member.Name.LocalName);
						if (field != null) {
							field.SetValue(row, Convert.ChangeType(member.Value, field.FieldType, CultureInfo.InvariantCulture));
						}
					}
					rows.Add(row);
				}
			}
			return rows;
		}
	}
}
