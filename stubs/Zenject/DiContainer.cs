// Stand-in for Zenject's DiContainer: bindings of contract types to instances, and injection of [Inject] methods with
// resolved arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zenject
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public class InjectAttribute : Attribute
    {
    }

    public class ZenjectException : Exception
    {
        public ZenjectException(string message) : base(message)
        {
        }
    }

    public class DiContainer
    {
        private const BindingFlags Members =
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private readonly DiContainer _parent;
        private readonly List<ConcreteBinder> _bindings = new();

        public DiContainer(DiContainer parent = null) => _parent = parent;

        public ConcreteBinder Bind<TContract>() => Bind(typeof(TContract));

        public ConcreteBinder Bind(Type contractType)
        {
            var b = new ConcreteBinder(contractType);
            _bindings.Add(b);
            return b;
        }

        public TContract Resolve<TContract>() => (TContract)Resolve(typeof(TContract));

        /// <summary>the one binding of the type here or in a parent container; none or several is an error</summary>
        public object Resolve(Type contractType)
        {
            var matches = _bindings.Where(b => b.Contract == contractType).ToList();
            if (matches.Count > 1)
                throw new ZenjectException($"Found multiple matches when only one was expected for type '{contractType.Name}'");
            if (matches.Count == 1)
                return matches[0].Instance;
            if (_parent != null)
                return _parent.Resolve(contractType);
            throw new ZenjectException($"Unable to resolve '{contractType.Name}'");
        }

        /// <summary>calls every [Inject] method with its arguments resolved, base classes first</summary>
        public void Inject(object injectable)
        {
            var types = new List<Type>();
            for (var t = injectable.GetType(); t != null && t != typeof(object); t = t.BaseType)
                types.Insert(0, t);

            foreach (var t in types)
            foreach (var m in t.GetMethods(Members).Where(m => m.GetCustomAttribute<InjectAttribute>() != null))
            {
                try
                {
                    m.Invoke(injectable, m.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
                }
            }
        }
    }

    /// <summary>a binding: the instance its contract type resolves to</summary>
    public class ConcreteBinder
    {
        internal ConcreteBinder(Type contract) => Contract = contract;

        internal Type Contract { get; }
        internal object Instance { get; private set; }

        public ConcreteBinder FromInstance(object instance)
        {
            Instance = instance;
            return this;
        }

        /// <summary>an instance binding already gives the one instance to every resolve</summary>
        public ConcreteBinder AsSingle() => this;
    }
}
