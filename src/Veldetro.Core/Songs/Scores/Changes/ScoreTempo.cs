using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores.Changes
{
    /// <summary>
    /// The pace of a part from a beat: beats per minute, quarter notes per beat (1.5 for a dotted-quarter beat),
    /// beat units (MusicXML divisions) per quarter note, and the time signature. <see cref="Ts"/> is when it starts, in seconds.
    /// </summary>
    [ApiDocs("The tempo, divisions and time signature of a part from a beat")]
    public class ScoreTempo : ScorePartChange, IMicroTimeDuration
    {
        public double Bpm { get; set; }

        public double Qpb { get; set; } = 1;

        public long Divisions { get; set; } = 1;

        public uint TimeSig { get; set; }

        public TimeSignature TimeSignature
        {
            get => new(TimeSig);
            set => TimeSig = value?.Value ?? 0;
        }

        public long SwingDelay { get; set; }

        [NotMapped, JsonIgnore, OutputIgnore]
        public Swing Swing
        {
            get => SwingDelay == 0 ? null : new Swing(SwingDelay);
            set => SwingDelay = value?.Delay ?? 0;
        }

        /// <summary>When the tempo starts, in seconds from the start of the part.</summary>
        public decimal Ts { get; set; }

        [NotMapped, JsonIgnore, OutputIgnore]
        public double QuarterNotesPerMinute => Bpm * Qpb;

        /// <summary>Beat units per minute.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public double Dpm => QuarterNotesPerMinute * Divisions;

        [NotMapped, JsonIgnore, OutputIgnore]
        public decimal TimePerQuarterNote => QuarterNotesPerMinute <= 0 ? 0 : 60m / (decimal) QuarterNotesPerMinute;

        [NotMapped, JsonIgnore, OutputIgnore]
        public decimal TimePerBeat => Bpm <= 0 ? 0 : 60m / (decimal) Bpm;

        /// <summary>Beat units in one beat of <see cref="Bpm"/>.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long SingleBeatDuration => (long) System.Math.Round(Divisions * Qpb);

        /// <summary>Beat units in a measure.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long MeasureBeatDuration => TimeSignature.GetMeasureBeatDuration(Divisions);

        [NotMapped, JsonIgnore, OutputIgnore]
        public decimal MeasureTimeDuration => GetTimeOfBeats(MeasureBeatDuration);

        /// <summary>How long the tempo lasts, in seconds.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public decimal Td => GetTimeOfBeats(BeatDuration);

        /// <summary>When the tempo ends, in seconds.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public decimal Te => Ts + Td;

        /// <summary>Seconds that a number of beat units last at this tempo.</summary>
        public decimal GetTimeOfBeats(long beats) => Divisions <= 0 ? 0 : beats * TimePerQuarterNote / Divisions;

        /// <summary>Beat units that last a time at this tempo.</summary>
        /// <summary>The whole beats (in divisions) that the seconds last.</summary>
        public long GetBeatNumber(decimal seconds) => (long) GetBeatsOfTime(seconds);

        public decimal GetBeatsOfTime(decimal seconds) => TimePerQuarterNote <= 0 ? 0 : seconds / TimePerQuarterNote * Divisions;

        /// <summary>Whether another tempo plays at the same speed (a missing one never does).</summary>
        public bool IsSameBpm(ScoreTempo other) =>
            other != null && other.QuarterNotesPerMinute.Equals(QuarterNotesPerMinute);

        public override string ToString() => $"<ScoreTempo @{BeatNumber} {Bpm}bpm q/b={Qpb} div={Divisions} {TimeSignature} />";
    }
}
