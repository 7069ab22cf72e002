/*
 * Names the General MIDI program numbers and maps each one to its family. ToInstrumentCategory
 * divides the number by eight and offsets the result from InstrumentCategory.Piano, which relies
 * on that enum listing the families in the same order.
 */
using Veldetro.Core.Songs;

namespace Veldetro.Core.Users.Instruments;

/// <summary>
/// The 128 General MIDI program numbers (a soundfont preset number casts to this).
/// </summary>
public enum GeneralMidiPreset : ushort
{
    /// <summary>
    /// Each row is one family of eight consecutive numbers; the explicit value at the head of each
    /// row keeps every row aligned to a multiple of eight.
    /// </summary>
    AcousticGrandPiano = 0, BrightAcousticPiano, ElectricGrandPiano, HonkyTonkPiano, ElectricPiano1, ElectricPiano2, Harpsichord, Clavinet,
    Celesta = 8, Glockenspiel, MusicBox, Vibraphone, Marimba, Xylophone, TubularBells, Dulcimer,
    DrawbarOrgan = 16, PercussiveOrgan, RockOrgan, ChurchOrgan, ReedOrgan, Accordion, Harmonica, TangoAccordion,
    AcousticGuitarNylon = 24, AcousticGuitarSteel, ElectricGuitarJazz, ElectricGuitarClean, ElectricGuitarMuted, OverdrivenGuitar, DistortionGuitar, GuitarHarmonics,
    AcousticBass = 32, ElectricBassFinger, ElectricBassPick, FretlessBass, SlapBass1, SlapBass2, SynthBass1, SynthBass2,
    Violin = 40, Viola, Cello, Contrabass, TremoloStrings, PizzicatoStrings, OrchestralHarp, Timpani,
    StringEnsemble1 = 48, StringEnsemble2, SynthStrings1, SynthStrings2, ChoirAahs, VoiceOohs, SynthVoice, OrchestraHit,
    Trumpet = 56, Trombone, Tuba, MutedTrumpet, FrenchHorn, BrassSection, SynthBrass1, SynthBrass2,
    SopranoSax = 64, AltoSax, TenorSax, BaritoneSax, Oboe, EnglishHorn, Bassoon, Clarinet,
    Piccolo = 72, Flute, Recorder, PanFlute, BlownBottle, Shakuhachi, Whistle, Ocarina,
    Lead1Square = 80, Lead2Sawtooth, Lead3Calliope, Lead4Chiff, Lead5Charang, Lead6Voice, Lead7Fifths, Lead8BassAndLead,
    Pad1NewAge = 88, Pad2Warm, Pad3Polysynth, Pad4Choir, Pad5Bowed, Pad6Metallic, Pad7Halo, Pad8Sweep,
    Fx1Rain = 96, Fx2Soundtrack, Fx3Crystal, Fx4Atmosphere, Fx5Brightness, Fx6Goblins, Fx7Echoes, Fx8SciFi,
    Sitar = 104, Banjo, Shamisen, Koto, Kalimba, Bagpipe, Fiddle, Shanai,
    TinkleBell = 112, Agogo, SteelDrums, Woodblock, TaikoDrum, MelodicTom, SynthDrum, ReverseCymbal,
    GuitarFretNoise = 120, BreathNoise, Seashore, BirdTweet, TelephoneRing, Helicopter, Applause, Gunshot,
}

/// <summary>
/// For example, Violin is 40 and 40 / 8 = 5, so it maps to Piano + 5; Gunshot is 127, giving Piano
/// + 15, the last family. Integer division sends all eight presets of a row to the same category.
/// </summary>
public static class GeneralMidiPresets
{
    /// <summary>
    /// The General MIDI family of the preset (eight presets a family, in the order of <see cref="InstrumentCategory"/>).
    /// </summary>
    public static InstrumentCategory ToInstrumentCategory(this GeneralMidiPreset preset)
        => (InstrumentCategory)((ushort)preset / 8 + (int)InstrumentCategory.Piano);
}
