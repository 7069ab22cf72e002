namespace Veldetro.Core.Time
{
    /// <summary>Something that starts at a beat (beat units are the part's MusicXML divisions).</summary>
    public interface IBeatNumber
    {
        long BeatNumber { get; }
    }

    /// <summary>Something that lasts a number of beat units.</summary>
    public interface IBeatDuration
    {
        long BeatDuration { get; }
    }

    /// <summary>A stretch of beats: from <see cref="IBeatNumber.BeatNumber"/> up to (not including) BeatNumber + BeatDuration.</summary>
    public interface IBeatSpan : IBeatNumber, IBeatDuration
    {
    }

    /// <summary>A beat span that, when constrained to a range, only needs its onset inside it (<see cref="ConstrainOnset"/>).</summary>
    public interface IConstrainedBeatSpan : IBeatSpan
    {
        bool ConstrainOnset { get; }
    }

    /// <summary>A beat span of a score whose grades can be rolled up.</summary>
    public interface IScoreTimeRange : IBeatSpan
    {
    }

    /// <summary>Something that lasts a time, in seconds.</summary>
    public interface IMicroTimeDuration
    {
        decimal Td { get; }
    }
}
