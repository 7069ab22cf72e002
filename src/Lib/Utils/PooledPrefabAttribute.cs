using System;

namespace Lib.Utils
{
    /// <summary>Marks a public prefab field of a behaviour: SpawnPooledObject makes (and reuses) copies of it.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PooledPrefabAttribute : Attribute
    {
    }
}
