using System.Collections.Generic;
using UnityEngine.Events;

namespace Audio.Wave
{
    /// <summary>
    /// The microphones of the machine and the one in use.
    /// </summary>
    public interface IMicrophoneManager
    {
        List<IMicrophoneDevice> AllDevices { get; }

        IMicrophoneDevice CurrentDevice { get; }

        UnityEvent OnDevicesChanged { get; }

        /// <summary>Raised with the recorded samples (8-bit PCM bytes) and their number of channels.</summary>
        UnityEvent<IMicrophoneDevice, byte[], int> OnDataReceived { get; }
    }
}
