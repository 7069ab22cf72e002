/*
 * Tests the instrument, synth and web cam root fields over HTTP. A MIDI keyboard and a microphone
 * are registered, the keyboard's volume and synth are set, and the keyboard is registered again
 * with a latency. A web cam is registered twice with different flags. The current user, read in
 * Full format, must then show one record per device, with the settings kept and the later values
 * applied.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Auth;
using Veldetro.Core.Songs;
using Veldetro.Core.Synths;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Users.WebCams;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The instrument, synth and web cam root fields over HTTP: the devices an installation registers, and their settings.</summary>
[Collection(nameof(ApiClients))]
public class HardwareApiTests
{
    private readonly ServerFixture _server;

    public HardwareApiTests(ServerFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task RegisteredDevicesKeepTheirSettingsWhenRegisteredAgain()
    {
        var client = await _server.NewUser("jo_configures");
        var keyboard = new InstrumentRegistration { Name = "Stage Piano", DeviceCategory = DeviceCategory.Midi, InstrumentCategory = InstrumentCategory.Piano };
        var mic = new InstrumentRegistration { Name = "USB Mic", DeviceCategory = DeviceCategory.Microphone, SampleRate = 48000, NumChannels = 1 };
        var cam = new WebCamRegistration { Name = "Front Cam", Flags = WebCamFlags.IsDefault };

        var registered = await ZContexts.BeginRequest<InstrumentMutation>(client)
            .RegisterInstruments(ApiClients.Install, new List<InstrumentRegistration> { keyboard, mic }).Execute();
        // The registration's Name becomes the instrument's DeviceKey.
        var piano = registered.Single(i => i.DeviceKey == "Stage Piano");
        await ZContexts.BeginRequest<InstrumentMutation>(client).SetInstrumentVolume(piano.Id, 65).Execute();
        await ZContexts.BeginRequest<SynthMutation>(client).SetUserInstrumentSynth(piano.Id, "GeneralUserGS-000-115-Wood_Block").Execute();
        // Only the latency changes before the second registration, so it is the one value expected
        // to differ from the first.
        keyboard.Latency = 12;
        // Registering the keyboard again must return the existing instrument, with the same id,
        // rather than a new one.
        var again = await ZContexts.BeginRequest<InstrumentMutation>(client)
            .RegisterInstruments(ApiClients.Install, new List<InstrumentRegistration> { keyboard }).Execute();
        await ZContexts.BeginRequest<WebCamMutation>(client).RegisterWebCams(ApiClients.Install, new List<WebCamRegistration> { cam }).Execute();
        cam.Flags |= WebCamFlags.IsSelected;
        // The second web cam registration, under the same name, must update the flags and not add
        // a second web cam.
        await ZContexts.BeginRequest<WebCamMutation>(client).RegisterWebCams(ApiClients.Install, new List<WebCamRegistration> { cam }).Execute();

        // Read in Full format, whose result carries the instruments and web cams checked below.
        var user = await ZContexts.BeginRequest<AuthQuery>(client).CurrentUser(ApiClients.Install).Execute(ApiFormat.Full);
        Assert.Equal(piano.Id, Assert.Single(again).Id);
        // Sorted by DeviceKey, so "Stage Piano" comes before "USB Mic"; the microphone, left
        // untouched, shows the defaults: volume 100, no synth and latency 0.
        Assert.Equal(new[] { ("Stage Piano", DeviceCategory.Midi, (short)65, "GeneralUserGS-000-115-Wood_Block", (ushort)12), ("USB Mic", DeviceCategory.Microphone, (short)100, null, (ushort)0) },
            user.Instruments.OrderBy(i => i.DeviceKey).Select(i => (i.DeviceKey, i.Category, i.Volume, i.SynthesizerId, i.Latency)));
        Assert.Equal(("Front Cam", WebCamFlags.IsDefault | WebCamFlags.IsSelected), user.WebCams.Select(w => (w.DeviceName, w.Flags)).Single());
    }
}
