using System;

namespace Jalrinor.Aop
{
	/// <summary>
	/// Names the analytics event that setting the property reports (see Flurry.FlurryMessageHandler).
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AopFlurryClassAttribute : Attribute
	{
		public string Key { get; set; }
	}
}
