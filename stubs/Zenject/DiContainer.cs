// Stand-in for Zenject's DiContainer: bindings of contract types to instances, scene components or new objects, and
// injection of [Inject] fields, properties and methods with resolved arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Zenject
{
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Field |
                    AttributeTargets.Property | AttributeTargets.Parameter)]
    public class InjectAttribute : Attribute
    {
        public bool Optional { get; set; }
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
        private readonly List<Binding> _bindings = new();

        public DiContainer() : this(null)
        {
        }

        public DiContainer(DiContainer parent)
        {
            _parent = parent;
            BindInstance(this);
        }

        public ConcreteIdBinderGeneric<TContract> Bind<TContract>() => new(Add(typeof(TContract)));

        public ConcreteBinder Bind(Type contractType) => new(Add(contractType));

        public ConcreteBinder BindInstance<TContract>(TContract instance) => Bind<TContract>().FromInstance(instance);

        private Binding Add(Type contract)
        {
            var b = new Binding(this, contract);
            _bindings.Add(b);
            return b;
        }

        public bool HasBinding<TContract>() => HasBinding(typeof(TContract));

        public bool HasBinding(Type contractType) =>
            _bindings.Any(b => b.Contract == contractType) || (_parent?.HasBinding(contractType) ?? false);

        public TContract Resolve<TContract>() => (TContract)Resolve(typeof(TContract));

        /// <summary>the one binding of the type here or in a parent container; none or several is an error</summary>
        public object Resolve(Type contractType)
        {
            var matches = _bindings.Where(b => b.Contract == contractType).ToList();
            if (matches.Count > 1)
                throw new ZenjectException($"Found multiple matches when only one was expected for type '{contractType.Name}'");
            if (matches.Count == 1)
                return matches[0].GetInstance();
            if (_parent != null)
                return _parent.Resolve(contractType);
            throw new ZenjectException($"Unable to resolve '{contractType.Name}'");
        }

        public TContract TryResolve<TContract>() where TContract : class => (TContract)TryResolve(typeof(TContract));

        public object TryResolve(Type contractType) => HasBinding(contractType) ? Resolve(contractType) : null;

        /// <summary>a new object of the type, its constructor arguments resolved, then injected</summary>
        public T Instantiate<T>() => (T)Instantiate(typeof(T));

        public object Instantiate(Type concreteType)
        {
            if (typeof(Component).IsAssignableFrom(concreteType))
                throw new ZenjectException($"'{concreteType.Name}' is a component: bind it from the scene or an instance");
            var ctor = concreteType.GetConstructors().OrderByDescending(c => c.GetCustomAttribute<InjectAttribute>() != null)
                           .ThenByDescending(c => c.GetParameters().Length).FirstOrDefault()
                       ?? throw new ZenjectException($"'{concreteType.Name}' has no public constructor");
            var obj = ctor.Invoke(ctor.GetParameters().Select(ResolveParameter).ToArray());
            Inject(obj);
            return obj;
        }

        /// <summary>sets every [Inject] field and property, then calls every [Inject] method, base classes first</summary>
        public void Inject(object injectable)
        {
            var types = new List<Type>();
            for (var t = injectable.GetType(); t != null && t != typeof(object); t = t.BaseType)
                types.Insert(0, t);

            foreach (var t in types)
            {
                foreach (var f in t.GetFields(Members).Where(f => f.GetCustomAttribute<InjectAttribute>() != null))
                    f.SetValue(injectable, ResolveMember(f.FieldType, f.GetCustomAttribute<InjectAttribute>()));
                foreach (var p in t.GetProperties(Members).Where(p => p.GetCustomAttribute<InjectAttribute>() != null))
                    p.SetValue(injectable, ResolveMember(p.PropertyType, p.GetCustomAttribute<InjectAttribute>()));
            }

            foreach (var t in types)
            foreach (var m in t.GetMethods(Members).Where(m => m.GetCustomAttribute<InjectAttribute>() != null))
            {
                try
                {
                    m.Invoke(injectable, m.GetParameters().Select(ResolveParameter).ToArray());
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
                }
            }
        }

        private object ResolveParameter(ParameterInfo p) =>
            ResolveMember(p.ParameterType, p.GetCustomAttribute<InjectAttribute>(), p.HasDefaultValue);

        private object ResolveMember(Type type, InjectAttribute attr, bool optional = false) =>
            attr?.Optional == true || optional ? TryResolve(type) : Resolve(type);

        internal sealed class Binding
        {
            private readonly DiContainer _container;
            private object _cached;

            internal Binding(DiContainer container, Type contract)
            {
                _container = container;
                Contract = contract;
                Concrete = contract;
            }

            internal Type Contract { get; }
            internal Type Concrete { get; set; }
            internal Func<object> Provider { get; set; }
            internal bool Cached { get; set; }

            internal object GetInstance()
            {
                if (Cached && _cached != null)
                    return _cached;
                var obj = Provider != null ? Provider() : _container.Instantiate(Concrete);
                if (Cached)
                    _cached = obj;
                return obj;
            }
        }
    }

    /// <summary>the steps of a binding: where instances come from (To, From...) and their scope (AsSingle, AsTransient)</summary>
    public class ConcreteBinder
    {
        internal readonly DiContainer.Binding Binding;

        internal ConcreteBinder(DiContainer.Binding binding) => Binding = binding;

        public ConcreteBinder To(Type concreteType)
        {
            Binding.Concrete = concreteType;
            return this;
        }

        public ConcreteBinder FromInstance(object instance)
        {
            Binding.Provider = () => instance;
            return this;
        }

        /// <summary>the first component of the type in the loaded scenes (inactive objects included)</summary>
        public ConcreteBinder FromComponentInHierarchy()
        {
            var type = Binding.Concrete;
            Binding.Provider = () =>
                UnityEngine.Object.FindObjectsOfType<Component>(true).FirstOrDefault(type.IsInstanceOfType)
                ?? throw new ZenjectException($"Could not find component '{type.Name}' in the hierarchy");
            return this;
        }

        public ConcreteBinder AsSingle()
        {
            Binding.Cached = true;
            return this;
        }

        public ConcreteBinder AsTransient()
        {
            Binding.Cached = false;
            return this;
        }
    }

    public class ConcreteIdBinderGeneric<TContract> : ConcreteBinder
    {
        internal ConcreteIdBinderGeneric(DiContainer.Binding binding) : base(binding)
        {
        }

        public ConcreteBinder To<TConcrete>() where TConcrete : TContract => To(typeof(TConcrete));
    }
}
