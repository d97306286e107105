using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using UnityEngine;

namespace Jalrinor.Aop
{
	/// <summary>
	/// Backs the [AopPref] properties of its object with PlayerPrefs. Before each call every such
	/// property is loaded from its key (DefaultValue while unset); after it the changed ones are
	/// written and saved. So the object's own methods, which reach the backing fields through
	/// this, see the stored values and their changes are kept too. bool is stored as int 0/1,
	/// long (and any other type) as a string, int, float and string as themselves.
	/// </summary>
	public class PrefMessageHandler : IMessageSink
	{
		protected readonly MarshalByRefObject target;

		private readonly IMessageSink next;

		private readonly PropertyInfo[] properties;

		public PrefMessageHandler(MarshalByRefObject target, IMessageSink next)
		{
			this.target = target;
			this.next = next;
			properties = target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where((p) => p.CanRead && p.CanWrite && GetKey(p) != null).ToArray();
		}

		public IMessageSink NextSink {
			get { return next; }
		}

		public IMessage SyncProcessMessage(IMessage msg)
		{
			if (msg is IConstructionCallMessage) {
				return next.SyncProcessMessage(msg);
			}
			lock (this) {
				object[] loaded = new object[properties.Length];
				for (int i = 0; i < properties.Length; i++) {
					loaded[i] = Read(GetKey(properties[i]), properties[i].PropertyType, GetDefaultValue(properties[i]));
					properties[i].SetValue(target, loaded[i], null);
				}
				IMessage result = next.SyncProcessMessage(msg);
				List<PropertyInfo> changed = new List<PropertyInfo>();
				for (int i = 0; i < properties.Length; i++) {
					object value = properties[i].GetValue(target, null);
					if (!object.Equals(value, loaded[i])) {
						Write(GetKey(properties[i]), value);
						changed.Add(properties[i]);
					}
				}
				if (changed.Count > 0) {
					PlayerPrefs.Save();
				}
				foreach (PropertyInfo property in changed) {
					OnChanged(property, property.GetValue(target, null));
				}
				return result;
			}
		}

		public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
		{
			return next.AsyncProcessMessage(msg, replySink);
		}

		/// <summary>
		/// The PlayerPrefs key of a stored property, null for the others.
		/// </summary>
		protected virtual string GetKey(PropertyInfo property)
		{
			AopPrefAttribute pref = (AopPrefAttribute)Attribute.GetCustomAttribute(property, typeof(AopPrefAttribute));
			return pref == null ? null : pref.Key;
		}

		protected virtual object GetDefaultValue(PropertyInfo property)
		{
			return ((AopPrefAttribute)Attribute.GetCustomAttribute(property, typeof(AopPrefAttribute))).DefaultValue;
		}

		/// <summary>
		/// Called after a call changed the property, once its new value is saved.
		/// </summary>
		protected virtual void OnChanged(PropertyInfo property, object value)
		{
		}

		private static object Read(string key, Type type, object defaultValue)
		{
			if (!PlayerPrefs.HasKey(key)) {
				if (defaultValue == null) {
					return type.IsValueType ? Activator.CreateInstance(type) : null;
				}
				return Convert.ChangeType(defaultValue, type, CultureInfo.InvariantCulture);
			}
			if (type == typeof(bool)) {
				return PlayerPrefs.GetInt(key) != 0;
			}
			if (type == typeof(int)) {
				return PlayerPrefs.GetInt(key);
			}
			if (type == typeof(float)) {
				return PlayerPrefs.GetFloat(key);
			}
			if (type == typeof(string)) {
				return PlayerPrefs.GetString(key);
			}
			return Convert.ChangeType(PlayerPrefs.GetString(key), type, CultureInfo.InvariantCulture);
		}

		private static void Write(string key, object value)
		{
			if (value is bool) {
				PlayerPrefs.SetInt(key, (bool)value ? 1 : 0);
			} else if (value is int) {
				PlayerPrefs.SetInt(key, (int)value);
			} else if (value is float) {
				PlayerPrefs.SetFloat(key, (float)value);
			} else {
				PlayerPrefs.SetString(key, Convert.ToString(value, CultureInfo.InvariantCulture));
			}
		}
	}
}
