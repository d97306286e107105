using System;

namespace Jalrinor.Aop
{
	/// <summary>
	/// Backs a property of an [AopClass] object with PlayerPrefs[Key] (see PrefMessageHandler);
	/// DefaultValue, converted to the property's type, is read while the key is unset.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AopPrefAttribute : Attribute
	{
		public string Key { get; set; }

		public object DefaultValue { get; set; }
	}
}
