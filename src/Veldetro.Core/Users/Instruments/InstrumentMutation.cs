/*
 * Client-facing mutations on a user's instruments: registering the devices an installation found,
 * through TuneUser.RegisterInstrumentDeviceNames, and changing one instrument's volume after an
 * ownership check.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Exceptions;

namespace Veldetro.Core.Users.Instruments;

public class InstrumentMutation : ZMutationBase
{
    public InstrumentMutation(IZContext context) : base(context)
    {
    }

    /// <summary>Registers the devices an installation found as the user's instruments.</summary>
    public IZResult<List<UserInstrument>> RegisterInstruments(Installation install, List<InstrumentRegistration> instruments) =>
        Result<List<UserInstrument>>(nameof(RegisterInstruments), async _ =>
        {
            var user = await LoadCurrentUser();
            // A null list is treated as empty rather than passed on.
            var registered = await user.RegisterInstrumentDeviceNames(install, instruments ?? new List<InstrumentRegistration>());
            ZContexts.Information(Log, "[INSTR] {user} registered {count} instruments", user, registered.Count);
            return registered;
        }, install, instruments);

    public IZResult<UserInstrument> SetInstrumentVolume(string instrumentId, short volume) =>
        Result<UserInstrument>(nameof(SetInstrumentVolume), async _ =>
        {
            var instrument = await DataModelLoader.LoadRequiredModelId<UserInstrument>(Context, instrumentId);
            // Ownership is checked against the current identity before the volume is written.
            instrument.EnsureOwnership(Context.CurrentIdentity);
            // The value is stored as given; Gain later divides it by 100.
            instrument.Volume = volume;
            return instrument;
        }, instrumentId, volume);

    /// <summary>
    /// Throws ZUnauthorizedException before any load when the context has no current user id.
    /// </summary>
    private Task<TuneUser> LoadCurrentUser()
        => DataModelLoader.LoadRequiredModelId<TuneUser>(Context, ZContexts.CurrentUserId(Context)
            ?? throw new ZUnauthorizedException("No user to register instruments for", Context));
}
