namespace Veldetro.Core.Songs
{
    /// <summary>The kind of sound an instrument makes (the General MIDI families, plus drums and voice).</summary>
    public enum InstrumentCategory : byte
    {
        Unset = 0,
        Piano,
        ChromaticPercussion,
        Organ,
        Guitar,
        Bass,
        Strings,
        Ensemble,
        Brass,
        Reed,
        Pipe,
        SynthLead,
        SynthPad,
        SynthEffects,
        Ethnic,
        Percussive,
        SoundEffects,
        Percussion,
        Vocal,
    }
}
