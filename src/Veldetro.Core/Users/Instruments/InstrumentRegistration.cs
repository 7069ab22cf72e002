/*
 * Carries one device a client detected, with its audio format and latency, to the registration
 * mutation. DeviceKey is the value UpsertUserInstrument uses to match existing instruments.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Audio.Wave;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs;

namespace Veldetro.Core.Users.Instruments;

/// <summary>
/// A device the client found, sent to the server to register (or update) a <see cref="UserInstrument"/>.
/// </summary>
public class InstrumentRegistration : TransientObject
{
    public string Name { get; set; }

    public string Disambiguator { get; set; }

    public DeviceCategory DeviceCategory { get; set; }

    public InstrumentCategory InstrumentCategory { get; set; }

    [OutputIgnore]
    public UserInstrumentFlags Flags { get; set; }

    /// <summary>
    /// Exposes Flags as a plain number, since Flags itself is left out of output.
    /// </summary>
    [NotMapped]
    public uint FlagVal
    {
        get => (uint)Flags;
        set => Flags = (UserInstrumentFlags)value;
    }

    public uint? SampleRate { get; set; }

    public ushort? NumChannels { get; set; }

    public int Latency { get; set; }

    [OutputIgnore, JsonIgnore]
    public IMicrophoneDevice Microphone { get; set; }

    public string DeviceKey => GetDeviceKey(Name, Disambiguator);

    /// <summary>
    /// A blank driver gives the name alone; otherwise the two are joined with a pipe, so ("Keys",
    /// "") gives "Keys" and ("Keys", "USB") gives "Keys|USB".
    /// </summary>
    public static string GetDeviceKey(string name, string driver)
        => string.IsNullOrWhiteSpace(driver) ? name : name + "|" + driver;
}
