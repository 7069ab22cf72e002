using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Gradings;

[ApiDocs("What one attempt plays: the playable and its beats, the skill level and speed, the voices")]
public class GradingOptions : ModelId
{
    [ApiDocs("The playable the attempt trains (part, segment or chunk)")]
    public string PlayableId { get; set; }

    [ApiDocs("Neg=Segment, 0=FullScore, Pos=Chunk")]
    public long PlayableIndex { get; set; }

    public long BeatStart { get; set; }

    [ApiDocs("First beat after the attempt")]
    public long BeatStop { get; set; }

    public long MeasureStart { get; set; }

    [ApiDocs("Last measure of the attempt")]
    public long MeasureStop { get; set; }

    [ApiDocs("Percent of the written tempo; 0 waits for the player")]
    public int Speed { get; set; }

    public SkillLevel Skill { get; set; }

    [OutputIgnore]
    public GradingGroup Focus { get; set; }

    [NotMapped]
    public int FocusVal
    {
        get => (int)Focus;
        set => Focus = (GradingGroup)value;
    }

    public int RetryAttempt { get; set; }

    public int? DrillDownAttempt { get; set; }

    [ApiDocs("Voices played (all when empty)")]
    public List<ushort> Voices { get; set; } = new();

    [NotMapped]
    public string VoicesStr
    {
        get => string.Join(",", Voices);
        set => Voices = string.IsNullOrWhiteSpace(value) ? new List<ushort>() : value.Split(',').Select(ushort.Parse).ToList();
    }

    [NotMapped, JsonIgnore]
    public BeatRange BeatRange => new(BeatStart, BeatStop);

    [NotMapped, JsonIgnore]
    public MeasureRange MeasureRange => new(MeasureStart, MeasureStop);

    [NotMapped, JsonIgnore]
    public bool WaitForMe => Speed <= 0;

    [NotMapped, JsonIgnore]
    public bool IsScorePart => PlayableIndex == 0;

    /// <summary>
    /// Whether the attempt plays all of its playable (not a drill-down, nor a part of it).
    /// </summary>
    [NotMapped, JsonIgnore]
    public bool IsEntirePlayable
    {
        get
        {
            if (DrillDownAttempt != null || IsDrillDownResume)
                return false;
            var playable = ScorePart == null ? null : Grading.Graded.Grading.FindPlayable(ScorePart, PlayableId);
            return playable == null || (playable.BeatNumber == BeatStart && playable.BeatNumber + playable.BeatDuration == BeatStop);
        }
    }

    /// <summary>
    /// The chunk a chord-guessing attempt (focus <see cref="GradingGroup.Chordle"/>) asks about.
    /// </summary>
    [NotMapped, JsonIgnore]
    public ScoreChunk ChordleChunk => Focus.HasFlag(GradingGroup.Chordle)
        ? ScorePart?.Segments.SelectMany(s => s.Chunks).FirstOrDefault(c => c.BeatNumber == BeatStart)
        : null;

    /// <summary>
    /// How much faster than the written tempo the stream's clock runs (1 when waiting for the player).
    /// </summary>
    [JsonIgnore]
    public decimal TempoMultiplier => Speed > 0 ? Speed / 100m : 1m;

    /// <summary>
    /// Where the goal goes on once a drill-down is over.
    /// </summary>
    [JsonIgnore]
    public GradingOptions ResumeOptions { get; internal set; }

    [JsonIgnore]
    public bool IsDrillDownResume { get; internal set; }

    /// <summary>
    /// The part graded with these options (set when an attempt loads them).
    /// </summary>
    [JsonIgnore]
    internal ScorePart ScorePart { get; set; }

    public GradingOptions WithSkillLevel(SkillLevel skill)
    {
        Skill = skill;
        Speed = SkillLevels.GetPlaySpeed(skill);
        return this;
    }

    /// <summary>
    /// A copy with a new id (the voices copied too).
    /// </summary>
    internal GradingOptions Clone()
    {
        var copy = (GradingOptions)MemberwiseClone();
        copy.Id = GenerateId();
        copy.Voices = Voices.ToList();
        return copy;
    }

    public override string ToString() =>
        $"<GradingOptions {PlayableId} {Skill} {Speed}% beats {BeatStart}-{BeatStop} measures {MeasureStart}-{MeasureStop} />";
}

public static class GradingOptionsExtensions
{
    /// <summary>
    /// Options that play the whole playable (a part, a segment or a chunk), at no level yet.
    /// </summary>
    public static GradingOptions ToGradingOptions(this IAmPlayable playable)
    {
        var part = playable.PracticeScorePart;
        var beatStop = playable.BeatNumber + playable.BeatDuration;
        var measures = part.Staves.FirstOrDefault()?.Measures
            .Where(m => m.BeatNumber < beatStop && m.BeatNumber + m.BeatDuration > playable.BeatNumber).ToList() ?? new List<Measure>();
        return new GradingOptions
        {
            Context = part.Context,
            Id = ModelId.GenerateId(),
            PlayableId = playable.PlayableId,
            PlayableIndex = playable.PlayableIndex,
            BeatStart = playable.BeatNumber,
            BeatStop = beatStop,
            MeasureStart = measures.Any() ? measures.Min(m => m.Id) : 0,
            MeasureStop = measures.Any() ? measures.Max(m => m.Id) : 0,
            ScorePart = part,
        };
    }
}
