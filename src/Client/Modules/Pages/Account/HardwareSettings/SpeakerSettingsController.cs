/*
 * Account sub-page for audio output. A dropdown picks the speaker device by name, and a slider
 * sets the output buffer size stored in user prefs. The dropdown's choices and selection are
 * rebuilt from the speaker manager on each render and whenever it reports a device change. When
 * the speaker manager is null, the dropdown is not filled and its changes are ignored.
 */
using System.Linq;
using Audio.Wave;
using Components.Sliders;
using Cysharp.Threading.Tasks;
using IZ.Core.Utils;
using IZ.Core.Contexts;
using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Pages.Account.HardwareSettings.Speakers 
{
    public class SpeakerSettingsController : AccountScreenSubPageController<Veldetro.Core.Sitemap.Account.SpeakersAccountPage>
    {
		private readonly SliderIntController _bufferSlider;
		private readonly DropdownField _speakersDropdown;
		private readonly ISpeakerManager _speakers;

        public SpeakerSettingsController (AccountScreen context, VisualElement root, int tabIdx = -1) 
            : base(context, root, tabIdx)
        {
			_speakers = Tune.AudioVideo.Speakers;

			_speakersDropdown = this.Q<DropdownField>("speakers");
			_speakersDropdown.RegisterValueChangedCallback(OnDeviceChanged);
            _speakers?.OnDevicesChanged.AddListener(OnDevicesChanged);

            _bufferSlider = new (Context, this.Q<VisualElement>("buffer"), 2, 256);
			_bufferSlider.Value = Tune.Me.Prefs.AudioOutputBufferSize;
			_bufferSlider.OnValueChanged.AddListener(OnBufferSliderChanged);
        }

		private void OnBufferSliderChanged(int value, bool done)
		{
			// Saves only when the slider interaction ends, not for every intermediate value while
			// dragging.
			if (!done) return;
			Tune.AppFlow.LoadingScreen.RunLoadingActionAsync("Saving...", () => { Tune.Me.Prefs.AudioOutputBufferSize = (ushort) value; }).Forget();
		}

        private void OnDeviceChanged (ChangeEvent<string> evt)
        {
			if (_speakers == null) return;
            // Devices are matched by display name; an unmatched or null value yields null.
            var device = _speakers.AllDevices.FirstOrDefault(m => m.Name == evt.newValue);
            // Covers both sides being null, and the change event raised when RenderData sets the
            // dropdown to the current device.
            if (_speakers.CurrentDevice == device) return;

			if (device == null)
			{
				// Choosing no device stops the current one.
				_speakers.CurrentDevice?.Stop();
			}
			else
			{
				// Only the newly chosen device is started here; the previous one is not stopped in
				// this method.
				device.Start();
			}
		}

        public override void RenderData ()
        {
            base.RenderData();
            OnDevicesChanged();
        }

        private void OnDevicesChanged ()
        {
			if (_speakers == null) return;
			_speakersDropdown.choices = _speakers.AllDevices.Select(m => m.Name).ToList();
			// In UI Toolkit, setting value raises a change event when it differs. OnDeviceChanged
			// then finds that device already current and returns.
			_speakersDropdown.value = _speakers.CurrentDevice?.Name;
			ZContexts.Debug(Log, "[SPEAKER] {name}", _speakers.CurrentDevice?.Name);
        }

        public override void Dispose ()
        {
			_speakers?.OnDevicesChanged.RemoveListener(OnDevicesChanged);
			_bufferSlider.OnValueChanged.RemoveListener(OnBufferSliderChanged);
            base.Dispose();
        }
    }
}
