// Stands in for Visual Studio (the host): its automation (EnvDTE) and shell (IVs*) objects are COM interfaces of
// many members, of which the product calls few. Each object here is a small handler class deriving from ComObject;
// its Proxy is a transparent proxy that passes for the interfaces the handler names and hands each call, by member
// name, to the handler's public member of that name. A member the handler lacks throws NotImplementedException;
// add_X / remove_X without such a member keep the event's handlers, which the host raises with Raise("X", ...).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio
{
    public abstract class ComObject
    {
        /// <summary>
        /// VSHOST_LOG set: casts the stand-in refuses, services it lacks and the activity log go to stderr.
        /// </summary>
        public static readonly bool Trace = Environment.GetEnvironmentVariable("VSHOST_LOG") != null;

        private readonly Type[] _interfaces;
        private readonly Dictionary<string, List<Delegate>> _events = new Dictionary<string, List<Delegate>>();
        private object _proxy;

        protected ComObject(params Type[] interfaces)
        {
            _interfaces = interfaces;
        }

        /// <summary>
        /// The object as the product sees it: cast it to any of the handler's interfaces.
        /// </summary>
        public object Proxy => _proxy ?? (_proxy = new Dispatcher(this).GetTransparentProxy());

        /// <summary>
        /// The name a collection finds the object by (Item("name")).
        /// </summary>
        public virtual string Key => null;

        /// <summary>
        /// Calls the handlers that the product added to the event (e.g. "Opened" of SolutionEvents).
        /// </summary>
        public void Raise(string eventName, params object[] args)
        {
            List<Delegate> handlers;
            if (!_events.TryGetValue(eventName, out handlers))
                return;
            foreach (Delegate handler in handlers.ToArray())
                handler.DynamicInvoke(args);
        }

        /// <summary>
        /// The handler behind a proxy.
        /// </summary>
        public static ComObject Of(object proxy) => ((Dispatcher)RemotingServices.GetRealProxy(proxy))._target;

        public bool HasHandlers(string eventName) => _events.TryGetValue(eventName, out var list) && list.Count > 0;

        private object Dispatch(MethodInfo method, object[] args)
        {
            string name = method.Name.Substring(method.Name.LastIndexOf('.') + 1);
            if (method.DeclaringType == typeof(object))
            {
                if (name == nameof(Equals))
                    return ReferenceEquals(Proxy, args[0]);
                if (name == nameof(GetHashCode))
                    return RuntimeHelpers.GetHashCode(this);
                return method.Invoke(this, args);
            }
            MethodInfo target = GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name == name && m.GetParameters().Length == args.Length)
                .FirstOrDefault(m => m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.GetElementType() != null
                    || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            if (target == null && (name.StartsWith("add_") || name.StartsWith("remove_")) && args.Length == 1)
            {
                string eventName = name.Substring(name.IndexOf('_') + 1);
                if (!_events.TryGetValue(eventName, out var list))
                    _events[eventName] = list = new List<Delegate>();
                if (name.StartsWith("add_"))
                    list.Add((Delegate)args[0]);
                else
                    list.Remove((Delegate)args[0]);
                return null;
            }
            if (target == null)
                throw new NotImplementedException($"{method.DeclaringType.Name}.{name} is not covered by the Visual Studio stand-in.");
            object result = target.Invoke(this, args);
            return result is ComObject com ? com.Proxy : result;
        }

        private sealed class Dispatcher : RealProxy, IRemotingTypeInfo
        {
            internal readonly ComObject _target;

            public Dispatcher(ComObject target) : base(target._interfaces[0])
            {
                _target = target;
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o)
            {
                bool cast = fromType == typeof(object) || _target._interfaces.Any(fromType.IsAssignableFrom);
                if (!cast && Trace)
                    Console.Error.WriteLine($"VsHost: {_target.GetType().Name} is not a {fromType}");
                return cast;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                object[] args = call.Args;
                try
                {
                    object result = _target.Dispatch((MethodInfo)call.MethodBase, args);
                    return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException e)
                {
                    return new ReturnMessage(e.InnerException, call);
                }
                catch (Exception e)
                {
                    return new ReturnMessage(e, call);
                }
            }
        }
    }
}
