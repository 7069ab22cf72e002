/*
 * Common device-list logic for microphones and speakers. Each subclass supplies Refresh, which
 * fetches devices from the plugin and hands them to LoadDevices; LoadDevices merges them into
 * Devices by DeviceKey. Startup refreshes, then starts the device whose key matches the saved
 * preference, falling back to Default. A started device reports back through OnDeviceStarting,
 * which sets Current and saves its key. Failures during refresh or start are logged rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Audio.Wave.Juce.Microphones;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib;
using Serilog;
using UnityEngine;
using UnityEngine.Events;

namespace Audio.Wave.Juce
{
    /// <summary>
    /// Raised by the bridge with the message text the plugin returned for a failed call.
    /// </summary>
    public class JuceException : Exception
    {
        public JuceException(string message) : base(message)
        {
        }
    }

    public abstract class JuceDeviceManager<TDevice> : LogicBase 
        where TDevice : JuceDevice
    {
        public AudioVideoManager AudioVideo { get; private set; }
        public TDevice? Current { get; private set; }
        public UnityEvent OnDevicesChanged { get; } = new();
        public List<TDevice> Devices { get; } = new();
        protected string TypeName => GetType().Name.Replace("Juce", "").Replace("Manager", "");
        /// <summary>
        /// Returns the device flagged as default, else the first in the list, else null when the
        /// list is empty.
        /// </summary>
        public TDevice Default => Devices.FirstOrDefault(s => s.IsDefault) 
            ?? Devices.FirstOrDefault()!;

        /// <summary>
        /// Saved preference key; each subclass stores it in the user preferences.
        /// </summary>
        public abstract string CurrentDeviceKey { get; set; }

        protected JuceDeviceManager(AudioVideoManager context) : base(context.Context)
        {
            AudioVideo = context;
        }

        public async UniTask Startup()
        {
            ZContexts.Debug(Log, $"[JUCE] Starting");
            Lib.TuneUnity.Singleton.StartTaskTimer(GetType().Name, null);
            
            // Refresh errors are logged and swallowed, so startup still tries to start a device
            // from whatever list is present.
            try
            {
                await Refresh();
            }
            catch(Exception ex)
            {
                ZContexts.Error(Log, ex, "[JUCE] {type} failed to startup (refresh devices)", TypeName);
            }
            
            ZContexts.Debug(Log, $"[JUCE] Started");
            
            try
            {
                var defaultDevice = (JuceDevice) GetDefaultDevice();
                if(defaultDevice != null!)
                    defaultDevice.Start();
            }
            catch (Exception ex)
            {
                ZContexts.Error(Log, ex, "[JUCE] {type} failed to start default device {device}", TypeName, Current);
                // Clearing the saved key makes the next startup fall back to Default instead of
                // retrying the device that failed.
                Current = default!;
                CurrentDeviceKey = null!;
            }

            Lib.TuneUnity.Singleton.StopTaskTimer(GetType().Name, null, null);
        }

        public abstract UniTask Refresh();

        /// <summary>
        /// If the saved key matches nothing in Devices, or there is no saved key, the result is
        /// Default. If Devices is empty, the result is null and a warning is logged.
        /// </summary>
        private TDevice GetDefaultDevice()
        {
            var deviceKey = CurrentDeviceKey;
            var device = deviceKey != null ? 
                Devices.FirstOrDefault(d => d.DeviceKey == deviceKey) ?? Default :
                Default;
            
            if(device == null!)
                ZContexts.Warning(Log, "[JUCE] no devices available for {type}!", TypeName);
            
            return device!;
        }

        public void OnDeviceStarting(TDevice device)
        {
            // Only a change of device updates Current and persists its key; restarting the current
            // device does nothing here.
            if (device != Current)
            {
                Current = device;
                ZContexts.Information(Log, "[JUCE] {type} starting {device}", TypeName, Current);

                CurrentDeviceKey = device.DeviceKey;
            }
        }

        public virtual UniTask Update(bool refresh)
        {
            return UniTask.CompletedTask;
        }

        public virtual void BackgroundUpdate(double elapsedMs)
        {
            
        }

        /// <summary>
        /// Merges by DeviceKey instead of replacing the list. With Devices {A, B} and input {B, C},
        /// A is removed, C is added, and the existing B object is kept so its state survives; the
        /// fresh B is discarded. OnDevicesChanged fires once, and only if something was removed or
        /// added.
        /// </summary>
        protected UniTask LoadDevices(List<TDevice> devices)
        {
            var removed = Devices.RemoveAll(d => devices.All(dd => dd.DeviceKey != d.DeviceKey));
            var added = 0;
            foreach (var device in devices)
            {
                if (Devices.FirstOrDefault(d => d.DeviceKey == device.DeviceKey) == null)
                {
                    Devices.Add(device);
                    added++;
                }
            }
            
            if(removed > 0 || added > 0)
                OnDevicesChanged.Invoke();

            return UniTask.CompletedTask;
        }
    }
}
