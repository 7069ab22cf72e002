// Stand-in for Unity's script attributes (serialization and inspector hints).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    /// <summary>adds the required components when the script is added (GameObject.AddComponent does it)</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        private readonly Type _type;

        public RequireComponent(Type requiredComponent) => _type = requiredComponent;

        internal static System.Collections.Generic.IEnumerable<Type> Of(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                yield return r._type;
        }
    }
}

namespace UnityEngine
{
    public enum KeyCode
    {
        Return = 13,
        KeypadEnter = 271
    }
}
