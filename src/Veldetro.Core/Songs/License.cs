namespace Veldetro.Core.Songs
{
    /// <summary>Under what terms a song or score may be shown and played.</summary>
    public enum License : byte
    {
        Unknown = 0,
        PublicDomain,
        CreativeCommons,
        Licensed,
        UserOwned,
    }
}
