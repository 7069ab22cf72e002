using System.Collections.Generic;
using System.Linq;
using Audio.Midi.Input;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Veldetro.Core.Recording;

namespace Audio.Midi
{
    /// <summary>
    /// The MIDI inputs connected to the machine. The MIDI driver (the host program) reports them with
    /// <see cref="Connect"/> and <see cref="Disconnect"/>; once started (when a screen needs instruments) they become the
    /// app's instruments.
    /// </summary>
    public class MidiManager : LogicBase
    {
        private readonly AudioVideoManager _audioVideo;
        private readonly List<UnityMidiInputDevice> _devices = new();

        public MidiManager(AudioVideoManager audioVideo) : base(audioVideo.Context)
        {
            _audioVideo = audioVideo;
        }

        public bool IsStarted { get; private set; }

        public List<UnityMidiInputDevice> Devices => _devices.ToList();

        public async UniTask Startup()
        {
            if (IsStarted)
                return;
            IsStarted = true;
            ZContexts.Information(Log, "[MIDI] listening to {count} devices", _devices.Count);
            await _audioVideo.Instruments.Refresh(true);
        }

        /// <summary>A MIDI input was plugged in.</summary>
        public UnityMidiInputDevice Connect(string deviceName)
        {
            var device = _devices.FirstOrDefault(d => d.DeviceName == deviceName);
            if (device == null)
                _devices.Add(device = new UnityMidiInputDevice(Context, deviceName));
            ZContexts.Information(Log, "[MIDI] connected {device}", device);
            if (IsStarted)
                _audioVideo.Instruments.Refresh(true).Forget();
            return device;
        }

        /// <summary>A MIDI input was unplugged.</summary>
        public void Disconnect(UnityMidiInputDevice device)
        {
            if (!_devices.Remove(device))
                return;
            device.DeviceState = DeviceState.Disconnected;
            ZContexts.Information(Log, "[MIDI] disconnected {device}", device);
            if (IsStarted)
                _audioVideo.Instruments.Refresh(true).Forget();
        }

        public void Update()
        {
            foreach (var device in _devices.ToList())
                device.Update();
        }
    }
}
