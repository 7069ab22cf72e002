/*
 * Stores each MIDI or microphone device a user registered on one installation, keyed by user,
 * install and DeviceKey. UpsertUserInstrument either creates the row with a generated id and full
 * volume, or stamps UpdatedAt on an existing one. In both cases it then refreshes the description
 * from the registration, keeping the stored volume and the HasBeenUsed flag. Volume in percent
 * becomes Gain, and an optional synthesizer is linked by id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs;
using Veldetro.Core.Synths;
using Veldetro.Core.Users.Installs;

namespace Veldetro.Core.Users.Instruments;

/// <summary>
/// An instrument (MIDI device or microphone) a user has played on, per installation.
/// </summary>
[Table("Instruments")]
public class UserInstrument : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

    [MaxLength(255), ForeignKey(nameof(Install))]
    public string InstallId { get; set; }

    public UserInstall Install { get; set; }

    [MaxLength(255)]
    public string DeviceKey { get; set; }

    public string DisplayName { get; set; }

    public string Disambiguator { get; set; }

    public ushort Index { get; set; }

    public DeviceCategory Category { get; set; }

    public InstrumentCategory InstrumentCategory { get; set; }

    [OutputIgnore]
    public UserInstrumentFlags Flags { get; set; }

    [NotMapped]
    public uint FlagVal
    {
        get => (uint)Flags;
        set => Flags = (UserInstrumentFlags)value;
    }

    /// <summary>
    /// The instrument connects automatically only when IsSelected is set; the other flags do not
    /// affect this.
    /// </summary>
    [NotMapped, JsonIgnore]
    public bool AutoConnect => Flags.HasFlag(UserInstrumentFlags.IsSelected);

    public uint? SampleRate { get; set; }

    public ushort? NumChannels { get; set; }

    public ushort Latency { get; set; }

    [ApiDocs("Volume in percent (0-100)")]
    public short Volume { get; set; }

    /// <summary>
    /// Gain is a plain fraction of Volume: 100 gives 1.0 and 50 gives 0.5.
    /// </summary>
    [NotMapped, JsonIgnore]
    public float Gain => Volume / 100f;

    public uint NumPlaySessions { get; set; }

    [MaxLength(128), ForeignKey(nameof(Synthesizer))]
    public string SynthesizerId { get; set; }

    public InstrumentSynthesizer Synthesizer { get; set; }

    [NotMapped, JsonIgnore]
    public string SynthName => Synthesizer?.Name;

    /// <summary>
    /// Unlike GetUser, this resolves through Optional, so a missing synthesizer is tolerated.
    /// </summary>
    public Task<InstrumentSynthesizer> GetSynthesizer()
        => ResolveLocalId<InstrumentSynthesizer>(nameof(Synthesizer)).Optional();

    public DateTime CreatedAt { get; set; }

    public DateTime? UpdatedAt { get; set; }

    /// <summary>
    /// Finds the user's instrument for this device on this installation (by device key), creating it if needed,
    /// and updates it from the registration.
    /// </summary>
    public static Task<UserInstrument> UpsertUserInstrument(TuneUser user, UserInstall install, InstrumentRegistration reg)
    {
        var context = user.Context;
        var userId = user.Id;
        var installId = install.Id;
        var deviceKey = reg.DeviceKey;
        return DataModelLoader.UpsertModel(context, context.QueryFor<UserInstrument>()
                .Filter(i => i.UserId == userId && i.InstallId == installId && i.DeviceKey == deviceKey),
            (i, state) =>
            {
                if (state == DataState.Created)
                {
                    // The id joins the install id with a generated part, so unlike UserInstall it
                    // cannot be recomputed from the lookup key.
                    i.Id = ModelId.CreateChildId(installId, ModelId.GenerateId(8));
                    i.User = user;
                    i.UserId = userId;
                    i.Install = install;
                    i.InstallId = installId;
                    i.DeviceKey = deviceKey;
                    // Full volume is set only on creation; later registrations leave the user's
                    // volume as it is.
                    i.Volume = 100;
                    i.CreatedAt = ZEnv.Now;
                    user.Instruments.Add(i);
                }
                else
                {
                    i.UpdatedAt = ZEnv.Now;
                }
                i.DisplayName = reg.Name;
                i.Disambiguator = reg.Disambiguator;
                i.Category = reg.DeviceCategory;
                i.InstrumentCategory = reg.InstrumentCategory;
                // Flags come from the registration, except HasBeenUsed, which is kept once stored.
                // Example: stored IsSelected|HasBeenUsed (2|8 = 10) and registered IsDefault (1)
                // give 1|8 = 9, so IsSelected is dropped.
                i.Flags = reg.Flags | (i.Flags & UserInstrumentFlags.HasBeenUsed);
                i.SampleRate = reg.SampleRate;
                i.NumChannels = reg.NumChannels;
                // The int latency is clamped into the ushort range: -5 becomes 0 and 70000 becomes
                // 65535.
                i.Latency = (ushort)Math.Clamp(reg.Latency, 0, ushort.MaxValue);
                return Task.CompletedTask;
            });
    }

    public override string ToString() => $"<Instrument#{Id} {DisplayName} [{Category}/{InstrumentCategory}] {Flags} />";
}
