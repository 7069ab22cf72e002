namespace Veldetro.Core.Songs
{
    /// <summary>The instrument a part is written for and a user plays.</summary>
    public enum InstrumentType : byte
    {
        Unknown = 0,
        Piano,
        Organ,
        Guitar,
        Bass,
        Strings,
        Drums,
        Voice,
    }
}
