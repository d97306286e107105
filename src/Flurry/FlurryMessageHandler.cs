/*
 * Intercepts remoting calls to a proxied object. When a property setter runs and its property
 * carries AopFlurryClassAttribute, it logs that attribute's Key. Every message, sync or async,
 * then goes on unchanged to the next sink.
 */
using System;
using System.Runtime.Remoting.Messaging;
using Jalrinor.Aop;
using UnityEngine;

namespace Flurry
{
	/// <summary>
	/// Reports each set of an [AopFlurryClass] property as the analytics event named by its Key;
	/// analytics here is only the log.
	/// </summary>
	public class FlurryMessageHandler : IMessageSink
	{
		private readonly MarshalByRefObject target;

		private readonly IMessageSink next;

		public FlurryMessageHandler(MarshalByRefObject target, IMessageSink next)
		{
			this.target = target;
			this.next = next;
		}

		public IMessageSink NextSink {
			get { return next; }
		}

		public IMessage SyncProcessMessage(IMessage msg)
		{
			IMethodCallMessage call = msg as IMethodCallMessage;
			if (call != null && call.MethodName.StartsWith("set_")) {
				// Dropping the four-character "set_" prefix gives the property name, for example
				// "set_Score" becomes "Score", which is looked up on the target's runtime type.
				System.Reflection.PropertyInfo property = target.GetType().GetProperty(call.MethodName.Substring(4));
				AopFlurryClassAttribute flurry = property == null ? null
					: (AopFlurryClassAttribute)Attribute.GetCustomAttribute(property, typeof(AopFlurryClassAttribute));
				if (flurry != null) {
					Debug.Log("Flurry event: " + flurry.Key);
				}
			}
			// The message is forwarded after logging, so the event is logged even if the set
			// itself then fails.
			return next.SyncProcessMessage(msg);
		}

		public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
		{
			// Asynchronous calls are forwarded without any setter check.
			return next.AsyncProcessMessage(msg, replySink);
		}
	}
}
