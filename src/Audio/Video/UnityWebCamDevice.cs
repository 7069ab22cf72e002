/*
 * Runs one webcam for any number of users. Each caller of Start registers a handle, and the first
 * call creates the WebCamTexture and a preview texture of the default resolution. Stop drops a
 * handle and stops the camera only once no handles remain, so one user stopping does not cut off
 * another. UpdatePreview copies the live frame into Preview and needs Start to have run first,
 * since both textures are null until then.
 */
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using UnityEngine;
using Veldetro.Core.Users.WebCams;

namespace Audio.Video
{
    /// <summary>
    /// A webcam played through a <see cref="WebCamTexture"/>; it runs while any user (a handle) has it started.
    /// </summary>
    public class UnityWebCamDevice : TransientObject, IWebCamDevice
    {
        private static readonly WebCamResolution DefaultResolution = new() { Width = 1280, Height = 720, RefreshNumerator = 30, RefreshDenominator = 1 };

        private readonly AudioVideoManager _audioVideo;
        private readonly HashSet<string> _handles = new();
        private WebCamTexture _texture;

        public UnityWebCamDevice(AudioVideoManager audioVideo, WebCamDevice device) : base(audioVideo.Context)
        {
            _audioVideo = audioVideo;
            DeviceName = device.name;
        }

        public string DeviceName { get; }

        public bool IsCapturing => _texture?.isPlaying ?? false;

        /// <summary>
        /// Selected only when the prefs' current webcam is exactly this device's name.
        /// </summary>
        public WebCamFlags Flags => _audioVideo.Prefs.CurrentWebCam == DeviceName ? WebCamFlags.IsSelected : WebCamFlags.None;

        public List<WebCamResolution> Resolutions => new() { DefaultResolution };

        public WebCamResolution CurrentResolution => DefaultResolution;

        /// <summary>The camera's picture, as large as the camera's resolution.</summary>
        public Texture2D Preview { get; private set; }

        /// <summary>
        /// Handles are a set, so starting twice with the same handle counts once, and a single Stop
        /// with it releases it.
        /// </summary>
        public UniTask<WebCamTexture> Start(string handle)
        {
            _handles.Add(handle);
            if (_texture == null)
            {
                // The frame rate is the numerator over the denominator cast to int, so the default
                // 30/1 asks for 30 frames a second.
                _texture = new WebCamTexture(DeviceName, CurrentResolution.Width, CurrentResolution.Height,
                    (int)(CurrentResolution.RefreshNumerator / CurrentResolution.RefreshDenominator));
                Preview = new Texture2D(CurrentResolution.Width, CurrentResolution.Height);
            }

            _texture.Play();
            ZContexts.Information(Log, "[CAM] {name} started for {handle}", DeviceName, handle);
            return UniTask.FromResult(_texture);
        }

        /// <summary>Copies the camera's current picture into the preview.</summary>
        public void UpdatePreview()
        {
            // The camera may deliver frames of another size than the one asked for, so the preview
            // is resized to match before copying the pixels.
            if (Preview.width != _texture.width || Preview.height != _texture.height)
                Preview.Reinitialize(_texture.width, _texture.height);
            Preview.SetPixels32(_texture.GetPixels32());
            Preview.Apply();
        }

        public void Stop(string handle)
        {
            _handles.Remove(handle);
            // Also returns when the camera was never started.
            if (_handles.Count > 0 || _texture == null)
                return;
            _texture.Stop();
            ZContexts.Information(Log, "[CAM] {name} stopped", DeviceName);
        }

        public override void Dispose()
        {
            // Stops the camera even while handles are still registered.
            _texture?.Stop();
            base.Dispose();
        }
    }
}
