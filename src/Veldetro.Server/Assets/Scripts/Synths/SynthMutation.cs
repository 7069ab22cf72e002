/*
 * API mutations that assign a synth to a user instrument, set a synth's public order, and re-save
 * the public synths. Each call runs its work through Result with the method name and arguments.
 * The first two load required models by id, check ownership against the current identity, then
 * change and return the model.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users.Instruments;

namespace Veldetro.Core.Synths;

public class SynthMutation : ZMutationBase
{
    public IZResult<UserInstrument> SetUserInstrumentSynth(string instrumentId, string synthId)
    {
        return Result<UserInstrument>(nameof(SetUserInstrumentSynth), async _ =>
        {
            var instrument = await DataModelLoader.LoadRequiredModelId<UserInstrument>(Context, instrumentId);
            // Ownership is checked before the synth is loaded, so a caller who does not own the
            // instrument fails before anything changes.
            instrument.EnsureOwnership(Context.CurrentIdentity);
            instrument.Synthesizer = await DataModelLoader.LoadRequiredModelId<InstrumentSynthesizer>(Context, synthId);
            // The loaded object and its id are both set, so the two stay in step.
            instrument.SynthesizerId = synthId;
            return instrument;
        }, instrumentId, synthId);
    }

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<InstrumentSynthesizer> SetSynthOrder(string synthId, short publicOrder)
    {
        return Result<InstrumentSynthesizer>(nameof(SetSynthOrder), async _ =>
        {
            var synth = await DataModelLoader.LoadRequiredModelId<InstrumentSynthesizer>(Context, synthId);
            synth.EnsureWriteOwnership(Context.CurrentIdentity);
            synth.PublicOrder = publicOrder;
            return synth;
        }, synthId, publicOrder);
    }

    public IZResult<List<InstrumentSynthesizer>> UpdatePublicSynths()
    {
        return Result<List<InstrumentSynthesizer>>(nameof(UpdatePublicSynths),
            _ => SynthSeed.SavePublicSynths(Context));
    }

    public SynthMutation(IZContext context) : base(context)
    {
    }
}
