using UnityEngine;

namespace Lib.Behaviours
{
    /// <summary>A behaviour of a prefab that is reused through a pool (see MonoBehaviourExtensions.SpawnPooledObject).</summary>
    public interface IPoolablePrefab
    {
        MonoBehaviour MonoBehaviour { get; }

        RectTransform RectTransform { get; }

        /// <summary>The object went back into its pool.</summary>
        void EnterPool();

        /// <summary>The object was taken out of its pool.</summary>
        void ExitPool();
    }
}
