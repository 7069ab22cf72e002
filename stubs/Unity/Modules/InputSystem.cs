// Stand-in for Unity's Input System: the onEvent hook the app listens on (the host raises it with RaiseEvent).
using System;
using UnityEngine.InputSystem.LowLevel;

namespace UnityEngine.InputSystem
{
    public class InputDevice
    {
        public InputDevice(string name) => this.name = name;

        public string name { get; }
    }

    public static class InputSystem
    {
        private static Action<InputEventPtr, InputDevice> _onEvent;

        /// <summary>raised for every input event (Unity's InputSystem.onEvent is an observable with this signature)</summary>
        public static event Action<InputEventPtr, InputDevice> onEvent
        {
            add => _onEvent += value;
            remove => _onEvent -= value;
        }

        /// <summary>sends an input event from a device (the host calls it when a person clicks, types or plays)</summary>
        public static void RaiseEvent(InputDevice device) => _onEvent?.Invoke(new InputEventPtr(Time.realtimeSinceStartupAsDouble), device);
    }
}

namespace UnityEngine.InputSystem.LowLevel
{
    public readonly struct InputEventPtr
    {
        public InputEventPtr(double time) => this.time = time;

        public double time { get; }
    }
}
