// Stand-in for Zenject's contexts and installers: the project container, scene containers found by scene, and the
// SceneContext that runs its installers and injects the scene's MonoBehaviours when the scene wakes up.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Zenject
{
    public abstract class Context : MonoBehaviour
    {
        public DiContainer Container { get; protected set; }
    }

    /// <summary>the container above every scene's; made on first use</summary>
    public class ProjectContext : Context
    {
        private static ProjectContext _instance;

        public static ProjectContext Instance
        {
            get
            {
                if (_instance != null)
                    return _instance;
                // Built bare here, with only the registry bound; Zenject instantiates a
                // ProjectContext prefab from Resources, if there is one, and runs its installers.
                _instance = new GameObject("ProjectContext").AddComponent<ProjectContext>();
                _instance.Container = new DiContainer();
                _instance.Container.Bind<SceneContextRegistry>().FromInstance(new SceneContextRegistry());
                return _instance;
            }
        }
    }

    public class SceneContextRegistry
    {
        private readonly Dictionary<Scene, SceneContext> _contexts = new();

        public void Add(SceneContext context) => _contexts[context.gameObject.scene] = context;

        public void Remove(SceneContext context) => _contexts.Remove(context.gameObject.scene);

        public DiContainer GetContainerForScene(Scene scene) =>
            _contexts.TryGetValue(scene, out var context)
                ? context.Container
                : throw new ZenjectException($"No SceneContext found for scene '{scene.name}'");
    }

    /// <summary>wakes before the scene's other scripts: installs its installers' bindings, then injects the scene</summary>
    [DefaultExecutionOrder(-9999)]
    public class SceneContext : Context
    {
        private void Awake()
        {
            Container = new DiContainer(ProjectContext.Instance.Container);
            ProjectContext.Instance.Container.Resolve<SceneContextRegistry>().Add(this);

            // Installers are taken from this GameObject's components here; Zenject's SceneContext
            // uses its assigned installer lists.
            foreach (var installer in GetComponents<MonoInstaller>())
            {
                installer.Container = Container;
                Container.Inject(installer);
                installer.InstallBindings();
            }

            var scene = gameObject.scene;
            foreach (var mb in FindObjectsOfType<MonoBehaviour>(true))
                if (mb.gameObject.scene == scene && mb is not Context && mb is not MonoInstaller)
                    Container.Inject(mb);
        }

        private void OnDestroy() => ProjectContext.Instance.Container.Resolve<SceneContextRegistry>().Remove(this);
    }

    public class MonoInstaller : MonoBehaviour
    {
        public DiContainer Container { get; internal set; }

        public virtual void InstallBindings()
        {
        }
    }

    public class MonoInstaller<TDerived> : MonoInstaller where TDerived : MonoInstaller<TDerived>
    {
    }
}
