/*
 * A section ties a synthesizer to one synth file, optionally limited to a semitone range, and
 * offers two ways to reach that file.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Exceptions;

namespace Veldetro.Core.Synths;

public class InstrumentSynthSection : ModelId
{
    public ushort? MinSemitone { get; set; }
    public ushort? MaxSemitone { get; set; }

    public InstrumentSynthesizer Synth { get; set; }

    [MaxLength(128)]
    public string SynthId { get; set; }


    public InstrumentSynthFile SynthFile { get; set; }

    [MaxLength(128)]
    public string SynthFileId { get; set; }

    /// <summary>
    /// Uses the loaded SynthFile if present, otherwise looks up SynthFileId through the registered
    /// IDefineSynths service, and throws NotFoundZException when neither yields a file.
    /// </summary>
    public InstrumentSynthFile FindSynthFile()
    {
        return SynthFile ?? ZContexts.GetRequiredService<IDefineSynths>(Context).SynthesizerFileById(SynthFileId) ??
            throw new NotFoundZException(Context, "SynthFile " + SynthFileId);
    }

    /// <summary>
    /// Exposed under the "Seed" API format, which is the format SavePublicSynths serializes with.
    /// </summary>
    [ApiFormat("Seed")]
    public Task<InstrumentSynthFile> GetSynthFile()
    {
        return ResolveLocalId<InstrumentSynthFile>(nameof(SynthFile)).Required();
    }
}
