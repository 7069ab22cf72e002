/*
 * Keeps one UnityWebCamDevice per webcam name, created the first time AllDevices is read while
 * Unity lists that name. Update refreshes the preview of each capturing device and raises
 * OnWebCamData for it.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using UnityEngine;
using UnityEngine.Events;

namespace Audio.Video
{
    /// <summary>
    /// The webcams Unity finds, each shown through a <see cref="WebCamTexture"/>.
    /// </summary>
    public class VideoManager : LogicBase, IVideoManager
    {
        private readonly AudioVideoManager _audioVideo;
        private readonly Dictionary<string, UnityWebCamDevice> _devices = new();

        public VideoManager(AudioVideoManager audioVideo) : base(audioVideo.Context)
        {
            _audioVideo = audioVideo;
        }

        public List<IWebCamDevice> AllDevices
        {
            get
            {
                // Entries are only ever added: a webcam that disappears stays in the dictionary,
                // and two webcams with the same name share one entry.
                foreach (var device in WebCamTexture.devices.Where(d => !_devices.ContainsKey(d.name)))
                    _devices[device.name] = new UnityWebCamDevice(_audioVideo, device);
                return _devices.Values.Cast<IWebCamDevice>().ToList();
            }
        }

        public UnityEvent<IWebCamDevice> OnWebCamData { get; } = new();

        public void Update()
        {
            // Only devices already created through AllDevices are updated.
            foreach (var device in _devices.Values.Where(d => d.IsCapturing))
            {
                device.UpdatePreview();
                OnWebCamData.Invoke(device);
            }
        }

        public override void Dispose()
        {
            foreach (var device in _devices.Values)
                device.Dispose();
            base.Dispose();
        }
    }
}
