using Veldetro.Core.Songs;

namespace Veldetro.Core.Synths;

/// <summary>
/// Knows the synthesizers: their sound font files by id, and the default synthesizer of each instrument category.
/// </summary>
public interface IDefineSynths
{
    InstrumentSynthFile SynthesizerFileById(string id);

    InstrumentSynthesizer DefaultForInstrumentCategory(InstrumentCategory instrumentCategory);
}
