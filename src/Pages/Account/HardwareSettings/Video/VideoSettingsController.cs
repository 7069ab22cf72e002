/*
 * Lets the user pick a webcam from a dropdown and shows that camera's live preview. The dropdown
 * holds "None" plus every device name from the video manager. Choosing a device saves its name in
 * the user's preferences and starts it, while choosing "None" stops the current device and clears
 * the preference. The saved camera is restarted each time the page becomes visible and stopped
 * when it is hidden, and Dispose detaches both listeners.
 */
using System.Collections.Generic;
using System.Linq;
using Audio.Video;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Veldetro.Core.Sitemap.Account;
using UnityEngine;
using UnityEngine.UIElements;

namespace Pages.Account.HardwareSettings.Video
{
    public class VideoSettingsController : AccountScreenSubPageController<WebCamsAccountPage>
    {
        /// <summary>
        /// Sentinel dropdown entry meaning no camera; it maps to a null preference.
        /// </summary>
        private const string None = "None";
        private readonly DropdownField _webCamsDropDown;
        private readonly Image _webCamPreviewFrame;
        private readonly IVideoManager _video;
        /// <summary>
        /// The device this page has started, or null; set only after a successful start, and used
        /// both to filter preview frames and to know what to stop.
        /// </summary>
        private IWebCamDevice? _currentDevice;
        
        public VideoSettingsController(AccountScreen context, VisualElement root, int tabIdx = -1) : base(context, root, tabIdx)
        {
            _video = Tune.AudioVideo.Video;
            _webCamsDropDown = Q<DropdownField>("webCams");
            _webCamPreviewFrame = Q<Image>("frame");
            _webCamsDropDown.RegisterValueChangedCallback(OnDeviceChanged);
            _video?.OnWebCamData.AddListener(OnWebCamData);
        }
 
        private void OnWebCamData(IWebCamDevice device)
        {
            // Frames from any device other than the one this page started blank the preview
            // instead of showing it.
            if (_currentDevice != device)
            {
                _webCamPreviewFrame.image = null;
                return;
            }
            _webCamPreviewFrame.image = device.Preview;
        }

        private void OnDeviceChanged(ChangeEvent<string> evt)
        {
            if (evt.newValue == None)
            {
                Stop();
                Tune.Me.Prefs.CurrentWebCam = null;
                return;
            }
            // Assumes the selected name is among the current devices; First throws if none
            // matches.
            var device = _video.AllDevices.First(m => m.DeviceName == evt.newValue);
            // The preference is written before the start completes, so it stays saved even when
            // starting fails.
            Tune.Me.Prefs.CurrentWebCam = evt.newValue;
            Start(device).Forget();
        }

        private async UniTask Start(IWebCamDevice device)
        {
            // Re-selecting the running device does nothing; otherwise the previous device is
            // stopped first, so this page holds at most one camera.
            if (_currentDevice == device)
                return;
            Stop();
            // The device is started with this class name as its caller tag, the same tag Stop
            // passes, and reports whether it started.
            var t = await device.Start(nameof(VideoSettingsController));
            if(!t)
                Tune.AppFlow.Toasts.ShowWarning("WebCam", "could not start " + device.DeviceName);
            else
                _currentDevice = device;
        }
        
        protected override void OnBecameVisible()
        {
            base.OnBecameVisible();
            var cur = Tune.Me.Prefs.CurrentWebCam;
            // A null or no-longer-present saved name yields null here, so nothing is started.
            var device = _video?.AllDevices.FirstOrDefault( m=> m.DeviceName == cur);
            if(device != null)
                Start(device).Forget();
        }
        
        private void Stop()
        {
            if(_currentDevice != null)
            {
                _currentDevice.Stop(nameof(VideoSettingsController));
                _currentDevice = null;
            }
            _webCamPreviewFrame.image = null;
        }

        protected override void OnBecameHidden()
        {
            Stop();
        }

        public override void RenderData()
        {
            base.RenderData();
           OnDevicesChanged();
        }
        private void OnDevicesChanged()
        {
            // None is always the first choice, so the list is never empty even without a video
            // manager.
            var choices = new List<string>{None};
            if (_video != null)
                choices.AddRange(_video.AllDevices.Select(m => m.DeviceName));
            _webCamsDropDown.choices = choices;
            var curName = Tune.Me.Prefs.CurrentWebCam;
            // SetValueWithoutNotify keeps the refresh from calling OnDeviceChanged, so rebuilding
            // the list neither starts nor stops a camera; an unknown saved name displays as None.
            _webCamsDropDown.SetValueWithoutNotify( curName != null && _webCamsDropDown.choices.Contains(curName) ?  
                curName : None);
        }

        public override void Dispose()
        {
            _webCamsDropDown.UnregisterValueChangedCallback(OnDeviceChanged);
            _video?.OnWebCamData.RemoveListener(OnWebCamData);
            base.Dispose();
        }
    }
}
