namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>A pedal mark (sign or line); <see cref="SpanFlag.Sostenuto"/> for the middle pedal.</summary>
    public class PedalSpan : ScorePartSpan
    {
    }
}
