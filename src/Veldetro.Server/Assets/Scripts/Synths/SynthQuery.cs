/*
 * Answers the synth list query with the synthesizers the current user may see, with their sections
 * and files loaded eagerly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data;

namespace Veldetro.Core.Synths;

public class SynthQuery : ZQueryBase
{
    public IZResult<List<InstrumentSynthesizer>> GetSynths()
    {
        return Result(nameof(GetSynths), _ => GetPublicSynths(Context));
    }

    public static Task<List<InstrumentSynthesizer>> GetPublicSynths(IZContext context)
    {
        var uid = ZContexts.CurrentUserId(context);
        // Public means PublicOrder above zero; a user's own synths appear whatever their order.
        // Because the sort is ascending, owned synths with order zero or below come ahead of
        // public ones.
        var synths = context.QueryFor<InstrumentSynthesizer>()
            .Filter(s => s.PublicOrder > 0 || (s.UserId != null && s.UserId == uid))
            .Fetch(s => s.Sections)
            .ThenFetch(s => s.SynthFile)
            .OrderBy(p => p.PublicOrder);
        return DataModelLoader.LoadDataModelsAsync(synths);
    }


    public SynthQuery(IZContext context) : base(context)
    {
    }
}
