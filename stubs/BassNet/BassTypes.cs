// Stand-in for Bass.Net's enums, device/record info classes and callbacks, as the audio code uses them.
using System;

namespace Un4seen.Bass;

public enum BASSError
{
    BASS_OK = 0,
    BASS_ERROR_FILEOPEN = 2,
    BASS_ERROR_HANDLE = 5,
    BASS_ERROR_FORMAT = 6,
    BASS_ERROR_INIT = 8,
    BASS_ERROR_ALREADY = 14,
    BASS_ERROR_ILLPARAM = 20,
    BASS_ERROR_DEVICE = 23,
    BASS_ERROR_NOTAVAIL = 37,
    BASS_ERROR_DECODE = 38,
    BASS_ERROR_FILEFORM = 41,
    BASS_ERROR_ENDED = 45,
}

public enum BASSConfig
{
    BASS_CONFIG_BUFFER,
    BASS_CONFIG_UPDATEPERIOD,
    BASS_CONFIG_REC_BUFFER,
}

[Flags]
public enum BASSFlag
{
    BASS_DEFAULT = 0,
    BASS_SAMPLE_FLOAT = 1 << 8,
    BASS_MIXER_BUFFER = 1 << 13,
    BASS_MIXER_NONSTOP = 1 << 17,
    BASS_STREAM_DECODE = 1 << 21,
    BASS_MIXER_DOWNMIX = 1 << 22,
    BASS_MIXER_NORAMPIN = 1 << 23,
}

[Flags]
public enum BASSInit
{
    BASS_DEVICE_DEFAULT = 0,
}

public enum BASSAttribute
{
    BASS_ATTRIB_VOL = 2,
}

[Flags]
public enum BASSData
{
    /// <summary>Or'ed into the length given to BASS_ChannelGetData: the data is wanted as 32-bit floats.</summary>
    BASS_DATA_FLOAT = 0x40000000,
}

[Flags]
public enum DeviceType
{
    BASS_DEVICE_TYPE_NETWORK = 1 << 0,
    BASS_DEVICE_TYPE_SPEAKERS = 1 << 1,
    BASS_DEVICE_TYPE_LINE = 1 << 2,
    BASS_DEVICE_TYPE_HEADPHONES = 1 << 3,
    BASS_DEVICE_TYPE_MICROPHONE = 1 << 4,
    BASS_DEVICE_TYPE_HEADSET = 1 << 5,
    BASS_DEVICE_TYPE_HANDSET = 1 << 6,
    BASS_DEVICE_TYPE_DIGITAL = 1 << 7,
    BASS_DEVICE_TYPE_SPDIF = 1 << 8,
    BASS_DEVICE_TYPE_HDMI = 1 << 9,
    BASS_DEVICE_TYPE_DISPLAYPORT = 1 << 10,
}

public class BASS_DEVICEINFO
{
    public string name;
    public string driver;
    public DeviceType type;

    public bool IsEnabled { get; internal set; }
    public bool IsDefault { get; internal set; }
    public bool IsInitialized { get; internal set; }

    public override string ToString() => name;
}

public class BASS_RECORDINFO
{
    /// <summary>The number of channels the recording device offers.</summary>
    public int Channels { get; internal set; }
}

/// <summary>Receives recorded data; returning false stops the recording.</summary>
public delegate bool RECORDPROC(int handle, IntPtr buffer, int length, IntPtr user);

/// <summary>Sees (and may change) the data that passes through a channel.</summary>
public delegate void DSPPROC(int handle, int channel, IntPtr buffer, int length, IntPtr user);
