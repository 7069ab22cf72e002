using System.Collections.Generic;
using UnityEngine.Events;

namespace Audio.Video
{
    /// <summary>
    /// The webcams of the machine.
    /// </summary>
    public interface IVideoManager
    {
        /// <summary>
        /// Every webcam found; the settings page looks a device up here by its DeviceName.
        /// </summary>
        List<IWebCamDevice> AllDevices { get; }

        /// <summary>Raised each frame a started webcam has a new picture.</summary>
        UnityEvent<IWebCamDevice> OnWebCamData { get; }
    }
}
