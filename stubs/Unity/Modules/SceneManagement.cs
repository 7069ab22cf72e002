// Stand-in for UnityEngine.SceneManagement: the scene the host builds with PlayerLoop.LoadScene.
using System;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Scenes are equal when their handles are equal. Unlike Unity's CreateScene, the CreateScene
    /// here also makes the new scene the active one.
    /// </summary>
    public struct Scene : IEquatable<Scene>
    {
        internal Scene(int handle, string name)
        {
            this.handle = handle;
            this.name = name;
        }

        public int handle { get; }
        public string name { get; }

        public bool Equals(Scene other) => handle == other.handle;
        public override bool Equals(object obj) => obj is Scene s && Equals(s);
        public override int GetHashCode() => handle;
        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
    }

    public static class SceneManager
    {
        private static Scene _active = new(1, "Untitled");
        private static int _next = 2;

        public static Scene GetActiveScene() => _active;

        internal static Scene CreateScene(string name) => _active = new Scene(_next++, name);
    }
}
