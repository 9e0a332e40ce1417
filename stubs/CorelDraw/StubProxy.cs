// Stand-in for CorelDRAW: hands the stand-in's objects to the program as the host interfaces.
// The host's enums are declared with TypeIdentifier, which C# hides from every other assembly,
// so no class here can implement an interface that names them. Like COM's late binding, each
// call is passed on by member name to the stand-in object behind the interface.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace CorelDraw.StandIn
{
    public class StubProxy : RealProxy
    {
        readonly object _target;

        StubProxy(Type type, object target) : base(type) { _target = target; }

        /// <summary>
        /// The object as the interface type, or the object itself where it is of that type already.
        /// </summary>
        internal static object wrap(object target, Type type)
        {
            if (target == null || !type.IsInterface || type.IsInstanceOfType(target))
                return target;
            return new StubProxy(type, target).GetTransparentProxy();
        }

        static object unwrap(object arg)
        {
            return RemotingServices.IsTransparentProxy(arg) ? ((StubProxy)RemotingServices.GetRealProxy(arg))._target : arg;
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            try
            {
                object result = _target.GetType().GetMethod(call.MethodName).Invoke(_target, call.Args.Select(unwrap).ToArray());
                return new ReturnMessage(wrap(result, ((MethodInfo)call.MethodBase).ReturnType), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }
}
