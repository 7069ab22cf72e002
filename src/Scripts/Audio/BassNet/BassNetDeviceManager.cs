/*
 * Applies the global BASS configuration once and tracks the devices of one kind. The non-generic
 * base keeps a static flag guarded by a lock. Setup applies the buffer and update-period prefs
 * only while that flag is false, Reset clears the flag, and Cleanup stops and frees BASS. The
 * generic subclass keeps devices keyed by name-and-driver key. Startup runs Setup, then Refresh,
 * then picks and starts the saved or default device. Refresh enumerates through the abstract
 * count, info and create hooks and raises OnDevicesChanged when the joined device text differs,
 * while OnStarting switches the current device and records its key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib;
using Veldetro.Core.Users.Instruments;
using Un4seen.Bass;
using UnityEngine.Events;

namespace Audio.Wave.BassNet
{
    public abstract class BassNetDeviceManager : LogicBase
    {
        /// <summary>
        /// The flag is static, so it is shared by every manager regardless of TDevice. The first
        /// successful Setup applies the config on behalf of all of them.
        /// </summary>
        private static bool _isSetup = false;
        private static readonly object SetupLock = new();

        public readonly AudioVideoManager AudioVideo;
        protected BassNetDeviceManager(AudioVideoManager context) : base(context.Context)
        {
            AudioVideo = context;
        }

        protected string TypeName => GetType().Name.Replace("BassNet", "").Replace("Manager", "");

        /// <summary>
        /// Clearing the flag makes the following Setup reapply the config values from Prefs instead
        /// of returning early.
        /// </summary>
        public static void Reset(AudioVideoManager audioVideo)
        {
            lock (SetupLock)
            {
                _isSetup = false;
            }
            Setup(audioVideo);
        }

        /// <returns>true only if it's ready for a mixer</returns>
        public static bool Setup(AudioVideoManager audioVideo)
        {
            try
            {
                lock (SetupLock)
                {
                    // The flag becomes true only after all three config calls succeed, because a
                    // failing SetBassConfig throws before the assignment.
                    if (_isSetup)
                    {
                        return true;
                    }

                    ZContexts.Information(audioVideo.Log, "[BASS] setting output={buffer}ms, input={output}ms, update={update}ms",
                        audioVideo.Prefs.AudioOutputBufferSize, audioVideo.Prefs.AudioInputBufferSize, audioVideo.Prefs.AudioUpdatePeriod);
                    SetBassConfig(BASSConfig.BASS_CONFIG_BUFFER, audioVideo.Prefs.AudioOutputBufferSize);
                    SetBassConfig(BASSConfig.BASS_CONFIG_REC_BUFFER, audioVideo.Prefs.AudioInputBufferSize);
                    SetBassConfig(BASSConfig.BASS_CONFIG_UPDATEPERIOD, audioVideo.Prefs.AudioUpdatePeriod);

                    return _isSetup = true;
                }
            }
            catch (Exception ex)
            {
                ZContexts.Error(audioVideo.Log, ex, "[BASS] failed to setup");
                // The flag stays false on failure, so the next Setup call retries the whole
                // configuration.
                return false;
            }
        }

        /// <summary>
        /// Turns BASS's false return into an exception that carries the error code, so Setup's
        /// catch can log it and return false.
        /// </summary>
        static void SetBassConfig(BASSConfig option, int value)
        {
            if (!Bass.BASS_SetConfig(option, value))
            {
                throw new SystemException($"BASS_SetConfig({option}, {value}) failed: {Bass.BASS_ErrorGetCode()}");
            }
        }

        /// <summary>
        /// Stops output, then frees recording and BASS itself. It does not touch _isSetup, so a
        /// later Setup returns true without reapplying the config unless Reset is called first.
        /// </summary>
        public static void Cleanup()
        {
            Bass.BASS_Stop();
            Bass.BASS_RecordFree();
            Bass.BASS_Free();
        }
    }

    public abstract class BassNetDeviceManager<TDevice> : BassNetDeviceManager where TDevice : BassNetDevice
    {
        /// <summary>
        /// Entries are added but never removed here. Devices that vanish stay in the dictionary
        /// with IsConnected false, so All and Default can still include them.
        /// </summary>
        private readonly Dictionary<string, TDevice> _devices = new();

        protected BassNetDeviceManager(AudioVideoManager context) : base(context)
        {

        }

        public abstract string CurrentDeviceKey { get; set; }

        public ushort SampleRate => AudioVideo.Prefs.SampleRate;
        public List<TDevice> All => _devices.Values.ToList();
        /// <summary>
        /// Returns the first device flagged as default, otherwise the first entry in the
        /// dictionary's enumeration order, or null when no devices are known.
        /// </summary>
        public TDevice Default => _devices.Values.FirstOrDefault(s => s.IsDefault) ?? _devices.Values.FirstOrDefault();
        public TDevice Current { get; private set; }

        public TDevice FindByKey(string key)
        {
            return _devices.ContainsKey(key) ? _devices[key] : null;
        }
        public UnityEvent OnDevicesChanged { get; } = new();

        /// <summary>
        /// When Setup fails, nothing is refreshed or started. A refresh error is logged, and
        /// startup continues with whatever devices were added before the error.
        /// </summary>
        public async UniTask Startup()
        {
            if (!Setup(AudioVideo))
            {
                return;
            }

            TuneUnity.Singleton.StartTaskTimer(GetType().Name);
            ZContexts.Debug(Log, "[BASS] Starting");

            try
            {
                await Refresh();
            }
            catch (Exception ex)
            {
                ZContexts.Error(Log, ex, "[BASS] {type} failed to startup (refresh devices)",
                    TypeName);
            }

            ZContexts.Debug(Log, "[BASS] Started");

            try
            {
                // If resolving or starting the device throws, both Current and the persisted key
                // are cleared, so a later lookup falls back to Default.
                Current = GetDefaultDevice();
                ZContexts.Debug(Log, "[BASS] Got default device = {dev}",
                    Current);
                (Current as BassNetDevice)?.Start();
            }
            catch (Exception ex)
            {
                Current = null;
                CurrentDeviceKey = null;
                ZContexts.Error(Log, ex, "[BASS] {type} failed to start default device",
                    TypeName);
            }

            TuneUnity.Singleton.StopTaskTimer(GetType().Name);
        }

        private TDevice GetDefaultDevice()
        {
            // The saved key is tried first. An unknown key falls back to Default, and the result
            // is null only when the dictionary is empty.
            var device = CurrentDeviceKey != null ? FindByKey(CurrentDeviceKey) ?? Default : Default;
            if (device == null)
            {
                ZContexts.Warning(Log, "[BASS] no devices available for {type}!", TypeName);
            }
            return device;
        }
        protected virtual void OnChangingDevice(TDevice oldDevice, TDevice newDevice) { }

        /// <summary>
        /// Current is stopped even when the same device is started again. The change hook, the log
        /// line and the key update run only when the device differs. A changed device must not be
        /// null, because its DeviceKey is read.
        /// </summary>
        public void OnStarting(TDevice device)
        {
            var isChanged = Current != device;
            if (isChanged)
            {
                ZContexts.Information(Log, "[BASS] starting {device}", device);
            }

            if (Current != null)
            {
                Current.Stop();
                if (isChanged)
                {
                    OnChangingDevice(Current, device);
                }
            }

            if (isChanged)
            {
                Current = device;
                CurrentDeviceKey = device.DeviceKey;
            }
        }

        /// <summary>
        /// Change detection compares the ToString text taken before and after the enumeration. That
        /// text covers index, name, driver, states and types but not IsConnected, so a device that
        /// only goes missing leaves the text unchanged.
        /// </summary>
        public virtual async UniTask Refresh()
        {
            var deviceCount = GetDeviceCount();
            var old = string.Join("\n", All.Select(d => d.ToString()));
            // This starts as every known device. Each device found in the enumeration is removed,
            // leaving only the absent ones.
            var disconnected = _devices.Values.ToList();
            for (var i = 0; i < deviceCount; ++i)
            {
                var info = GetDeviceInfo(i);
                if (info != null)
                {
                    var deviceKey = InstrumentRegistration.GetDeviceKey(info.name, info.driver);
                    // A new key creates a device with the current index. A known key reloads the
                    // existing object. If two indices produce the same key, the second reloads the
                    // object created for the first, so only one device remains.
                    if (!_devices.TryGetValue(deviceKey, out var device))
                    {
                        _devices.Add(deviceKey, CreateDevice(i, info));
                    }
                    else
                    {
                        device.LoadDevice(i, info);
                    }
                    disconnected.Remove(_devices[deviceKey]);
                    ZContexts.Debug(Log, "[BASS] {device}", _devices[deviceKey]);

                    // Yields after each device so that other work can run during a long
                    // enumeration.
                    await Task.Yield();
                }
                else
                {
                    // An index with no info is skipped, so a known device that was only reachable
                    // through it ends up in the disconnected list.
                    ZContexts.Warning(Log, "[BASS] failed to get {t} #{i}", typeof(TDevice).Name, i);
                }
            }

            foreach (var device in disconnected)
            {
                // Index -1 with null info only sets IsConnected to false. The stored index and
                // info are kept.
                device.LoadDevice(-1, null);
            }

            var cur = string.Join("\n", All.Select(d => d.ToString()));
            if (old != cur)
            {
                OnDevicesChanged.Invoke();
            }
        }

        protected abstract int GetDeviceCount();
        protected abstract BASS_DEVICEINFO GetDeviceInfo(int i);
        protected abstract TDevice CreateDevice(int i, BASS_DEVICEINFO info);

        public virtual void BackgroundUpdate(double elapsedMs) { }
        /// <summary>
        /// The base implementation does nothing unless refresh is requested, in which case it
        /// re-enumerates the devices.
        /// </summary>
        public virtual async UniTask Update(bool refresh)
        {
            if (refresh)
            {
                await Refresh();
            }
        }

        /// <summary>
        /// Disposes every known device, including disconnected ones, but leaves the dictionary
        /// entries in place.
        /// </summary>
        public override void Dispose()
        {
            foreach (var device in _devices.Values)
            {
                device.Dispose();
            }
            base.Dispose();
        }
    }
}
