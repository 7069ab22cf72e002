// Stand-in for Unity's Input System: the onEvent hook the app listens on; no input device raises it.
using System;
using UnityEngine.InputSystem.LowLevel;

namespace UnityEngine.InputSystem
{
    public class InputDevice
    {
    }

    /// <summary>
    /// Unlike Unity, onEvent never fires.
    /// </summary>
    public static class InputSystem
    {
        /// <summary>raised for every input event (Unity's InputSystem.onEvent is an observable with this signature)</summary>
        public static event Action<InputEventPtr, InputDevice> onEvent;
    }
}

namespace UnityEngine.InputSystem.LowLevel
{
    public readonly struct InputEventPtr
    {
    }
}
