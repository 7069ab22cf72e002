using System.Collections.Generic;
using UnityEngine.Events;

namespace Audio.Wave
{
    /// <summary>
    /// The audio outputs of the machine and the one in use.
    /// </summary>
    public interface ISpeakerManager
    {
        List<ISpeakerDevice> AllDevices { get; }

        ISpeakerDevice CurrentDevice { get; }

        UnityEvent OnDevicesChanged { get; }
    }
}
