using System;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace Jalrinor.Aop
{
	/// <summary>
	/// Put on a ContextBoundObject class: each instance gets a context whose object sink passes
	/// every call made through the instance's proxy (property get_/set_ calls too) through the
	/// MessageHandlerTypes, the first one outermost. A handler type is an IMessageSink with a
	/// (MarshalByRefObject target, IMessageSink next) constructor.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class AopClassAttribute : ContextAttribute, IContributeObjectSink
	{
		public Type[] MessageHandlerTypes { get; set; }

		public AopClassAttribute()
			: base("AopClass")
		{
		}

		public override void GetPropertiesForNewContext(IConstructionCallMessage ctorMsg)
		{
			ctorMsg.ContextProperties.Add(this);
		}

		public override bool IsContextOK(Context ctx, IConstructionCallMessage ctorMsg)
		{
			return false;
		}

		public IMessageSink GetObjectSink(MarshalByRefObject obj, IMessageSink nextSink)
		{
			IMessageSink sink = nextSink;
			for (int i = MessageHandlerTypes.Length - 1; i >= 0; i--) {
				sink = (IMessageSink)Activator.CreateInstance(MessageHandlerTypes[i], obj, sink);
			}
			return sink;
		}
	}
}
