// A small working replacement for Zenject: injection, singles, and a scene context.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace ModestTree
{
    public static class Assert
    {
        public static void That(bool condition)
        {
            if (!condition)
                throw new InvalidOperationException("Assert hit");
        }
    }
}

namespace Zenject
{
    public interface IInitializable
    {
        void Initialize();
    }

    public interface ITickable
    {
        void Tick();
    }

    public class InjectAttribute : Attribute { }

    /// <summary>
    /// Every binding here is a single.
    /// </summary>
    public class Binding
    {
        internal Type[] Contracts;
        internal object Instance;

        public void AsSingle() { }
    }

    public class DiContainer
    {
        private readonly List<Binding> bindings = new List<Binding>();

        public DiContainer() => BindInstance(this);

        public void BindInstance<T>(T instance) => Bind<T>().Instance = instance;
        public Binding Bind<T>() => Add(typeof(T));
        public Binding BindInterfacesAndSelfTo<T>() => Add(typeof(T).GetInterfaces().Prepend(typeof(T)).ToArray());
        public T Resolve<T>() => (T)Resolve(typeof(T));
        internal IEnumerable<T> ResolveAll<T>() => bindings.Where(b => b.Contracts.Contains(typeof(T))).Select(b => (T)Resolve(b));

        public T Instantiate<T>(IEnumerable<object> extraArgs) => (T)Create(typeof(T), extraArgs, new Binding());

        private Binding Add(params Type[] contracts)
        {
            bindings.Add(new Binding { Contracts = contracts });
            return bindings.Last();
        }

        private object Resolve(Type contract) => Resolve(bindings.FirstOrDefault(b => b.Contracts.Contains(contract))
            ?? throw new InvalidOperationException("Nothing is bound to " + contract.Name));

        private object Resolve(Binding binding) => binding.Instance ?? Create(binding.Contracts[0], new object[0], binding);

        /// <summary>
        /// A single is cached before its fields are filled, so two singles can inject each other.
        /// </summary>
        private object Create(Type type, IEnumerable<object> extraArgs, Binding binding)
        {
            var args = extraArgs.ToList();
            var constructor = type.GetConstructors()[0];
            binding.Instance = constructor.Invoke(constructor.GetParameters().Select(p =>
                args.FirstOrDefault(p.ParameterType.IsInstanceOfType) is object arg && args.Remove(arg) ? arg : Resolve(p.ParameterType)).ToArray());
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.IsDefined(typeof(InjectAttribute))))
                field.SetValue(binding.Instance, Resolve(field.FieldType));
            return binding.Instance;
        }
    }

    public abstract class MonoInstaller : MonoBehaviour
    {
        protected internal DiContainer Container { get; internal set; }

        public abstract void InstallBindings();
    }

    public class SceneContext
    {
        public DiContainer Container { get; } = new DiContainer();

        public void Run(MonoInstaller installer)
        {
            installer.Container = Container;
            installer.InstallBindings();
            foreach (var initializable in Container.ResolveAll<IInitializable>())
                initializable.Initialize();
        }

        public void Tick()
        {
            foreach (var tickable in Container.ResolveAll<ITickable>())
                tickable.Tick();
        }
    }
}
