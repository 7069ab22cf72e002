/*
 * Wraps one BASS device entry, made of an index and a BASS_DEVICEINFO, as a logic object whose
 * subclasses supply start, stop and selection. The constructor stores the first index and info.
 * The manager calls LoadDevice on each device-list refresh to replace both, or passes null to mark
 * the device as gone. Each type flag tests one bit of the info's type mask. ToString joins the
 * state and type labels into one line, and the manager compares those lines to decide whether the
 * device list changed.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Contexts;
using Veldetro.Core.Users.Instruments;
using Un4seen.Bass;

namespace Audio.Wave.BassNet
{
    public abstract class BassNetDevice : LogicBase
    {
        public abstract bool IsSelected { get; }
        public abstract void Stop();
        public abstract void Start();

        /// <summary>
        /// BASS's Device ID,
        /// maybe change while refreshing the device list!
        /// use <see cref="DeviceKey"/> for persistence.
        /// </summary>
        public int Id => _bassId;
        private int _bassId;
        private BASS_DEVICEINFO _deviceInfo;

        /// <summary>
        /// The key is built from name and driver rather than the index, so it stays the same when
        /// BASS renumbers devices. The manager uses it as its dictionary key and as the persisted
        /// selection.
        /// </summary>
        public string DeviceKey => InstrumentRegistration.GetDeviceKey(DeviceName, DriverName);
        public string DeviceName => _deviceInfo.name;
        public string DriverName => _deviceInfo.driver;

        public bool IsEnabled => _deviceInfo.IsEnabled;
        public bool IsDefault => _deviceInfo.IsDefault;
        public bool IsInitialized => _deviceInfo.IsInitialized;
        /// <summary>
        /// Only LoadDevice sets this. A device that has only been constructed reports false until
        /// its first LoadDevice call with non-null info.
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// Each flag tests a single bit on its own, so several of these can be true for the same
        /// device at once.
        /// </summary>
        public bool IsDigital => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_DIGITAL) > 0);
        public bool IsDisplayPort => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_DISPLAYPORT) > 0);
        public bool IsHandset => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_HANDSET) > 0);
        public bool IsHdmi => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_HDMI) > 0);
        public bool IsHeadphones => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_HEADPHONES) > 0);
        public bool IsHeadset => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_HEADSET) > 0);
        public bool IsLine => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_LINE) > 0);
        public bool IsMicrophone => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_MICROPHONE) > 0);
        public bool IsNetwork => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_NETWORK) > 0);
        public bool IsSpdif => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_SPDIF) > 0);
        public bool IsSpeakers => ((_deviceInfo.type & DeviceType.BASS_DEVICE_TYPE_SPEAKERS) > 0);

        public BassNetDevice(IZContext context, int id, BASS_DEVICEINFO deviceInfo) : base(context)
        {
            _bassId = id;
            _deviceInfo = deviceInfo;
        }

        public void LoadDevice(int id, BASS_DEVICEINFO deviceInfo)
        {
            // Null info means the device was not found in the latest enumeration. The index and
            // info are left untouched, so the name, driver and key still describe the last known
            // device.
            if (deviceInfo == null)
            {
                IsConnected = false;
                return;
            }

            // A changed index is only logged. The new index is still adopted, because the
            // dictionary key, not the index, identifies the device.
            if (id != _bassId)
            {
                ZContexts.Warning(Log, "[BASS] device id mismatch: {id} != {bassId}",
                    id, _bassId);
            }
            _bassId = id;
            _deviceInfo = deviceInfo;
            IsConnected = true;
        }
        /// <summary>
        /// Labels are added in a fixed order. When no flag is set the list is empty, and ToString
        /// prints "[]".
        /// </summary>
        private List<string> GetStates()
        {
            var states = new List<string>();
            if (IsEnabled)
            {
                states.Add("enabled");
            }
            if (IsDefault)
            {
                states.Add("default");
            }
            if (IsInitialized)
            {
                states.Add("initialized");
            }
            return states;
        }

        /// <summary>
        /// Builds the type labels in the same fixed order as the flag properties, one label for
        /// each set bit.
        /// </summary>
        private List<string> GetTypes()
        {
            var types = new List<string>();
            if (IsDigital)
            {
                types.Add("digital");
            }
            if (IsDisplayPort)
            {
                types.Add("displayport");
            }
            if (IsHandset)
            {
                types.Add("handset");
            }
            if (IsHdmi)
            {
                types.Add("hdmi");
            }
            if (IsHeadphones)
            {
                types.Add("headphones");
            }
            if (IsHeadset)
            {
                types.Add("headset");
            }
            if (IsLine)
            {
                types.Add("line");
            }
            if (IsMicrophone)
            {
                types.Add("microphone");
            }
            if (IsNetwork)
            {
                types.Add("network");
            }
            if (IsSpdif)
            {
                types.Add("spdif");
            }
            if (IsSpeakers)
            {
                types.Add("speakers");
            }
            return types;
        }

        public override string ToString()
        {
            // The "BassNet" prefix is stripped from the runtime type name. For example, a subclass
            // named BassNetFoo with index 2, enabled and default, with only the speakers bit set,
            // prints "<Foo#2 name driver [enabled, default] speakers />".
            return $"<{GetType().Name.Replace("BassNet", "")}#{Id} {DeviceName} {DriverName} [{string.Join(", ", GetStates())}] {string.Join(", ", GetTypes())} />";
        }
    }
}
