using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Recording;

/// <summary>
/// A note the user played: pitch, velocity and when it was pressed and released (stream seconds).
/// It travels to the server packed as a string (see <see cref="Pack"/>).
/// </summary>
public class PlayedNote : ModelId, IMicroTimeDuration
{
    private const char FieldSeparator = ',', IdSeparator = '|';

    public PlayedNote()
    {
    }

    public PlayedNote(IZContext context, NotePitch pitch, byte velocity, decimal timeStart)
    {
        Context = context;
        Pitch = pitch;
        Semitone = pitch.ToSemitoneNumber();
        Velocity = velocity;
        TimeStart = timeStart;
    }

    /// <summary>
    /// Unpacks a note packed by <see cref="Pack"/>; without a packed id it gets one under the attempt.
    /// </summary>
    public PlayedNote(IZContext context, string packed, string attemptId)
    {
        Context = context;
        var idAt = packed.IndexOf(IdSeparator);
        var fields = packed.Substring(idAt + 1).Split(FieldSeparator);
        if (fields.Length < 3)
            throw new FormatException($"Played note '{packed}' has too few fields");
        Semitone = short.Parse(fields[0], CultureInfo.InvariantCulture);
        Velocity = ushort.Parse(fields[1], CultureInfo.InvariantCulture);
        TimeStart = decimal.Parse(fields[2], CultureInfo.InvariantCulture);
        TimeEnd = fields.Length > 3 && fields[3].Length > 0 ? decimal.Parse(fields[3], CultureInfo.InvariantCulture) : null;
        Pitch = NotePitch.FromSemitoneNumber(context, (byte)Semitone);
        if (idAt > 0)
            Id = packed.Substring(0, idAt);
        else
            UpdateId(attemptId);
    }

    [Observable, NotMapped, JsonIgnore]
    public string NoteId => Pitch?.ToString() ?? Semitone.ToString(CultureInfo.InvariantCulture);

    [OutputIgnore]
    public NotePitch Pitch { get; set; }

    public short Semitone { get; set; }

    public ushort Velocity { get; set; }

    [ApiDocs("Seconds into the stream the note was pressed")]
    public decimal TimeStart { get; set; }

    [ApiDocs("Seconds into the stream the note was released (null while held)")]
    public decimal? TimeEnd { get; set; }

    [NotMapped]
    public decimal? Off
    {
        get => TimeEnd;
        set => TimeEnd = value;
    }

    /// <summary>
    /// How long the note sounded (so far).
    /// </summary>
    [NotMapped, JsonIgnore]
    public decimal Td => (TimeEnd ?? TimeStart) - TimeStart;

    public string GradedNoteId { get; set; }

    [NotMapped, JsonIgnore]
    public GradedNote GradedNote { get; internal set; }

    public string ExtraMarkId { get; set; }

    [NotMapped, JsonIgnore]
    public GradedMark ExtraMark { get; internal set; }

    protected void OnEnded(decimal timeEnd) => TimeEnd = timeEnd;

    /// <summary>
    /// Gives the note an id under the attempt it was played in.
    /// </summary>
    public void UpdateId(string attemptId)
    {
        var noteId = Semitone.ToString(CultureInfo.InvariantCulture) + "@" + TimeStart.ToString(CultureInfo.InvariantCulture);
        Id = attemptId == null ? noteId : CreateChildId(attemptId, noteId);
    }

    /// <summary>
    /// Packs the note as "semitone,velocity,start[,end]" (invariant culture), prefixed by "id|" if asked.
    /// </summary>
    public string Pack(bool includeId)
    {
        var packed = string.Join(FieldSeparator,
            Semitone.ToString(CultureInfo.InvariantCulture),
            Velocity.ToString(CultureInfo.InvariantCulture),
            TimeStart.ToString(CultureInfo.InvariantCulture),
            TimeEnd?.ToString(CultureInfo.InvariantCulture) ?? "");
        return includeId && Id != null ? Id + IdSeparator + packed : packed;
    }

    public override string ToString() => $"<Note {NoteId} v{Velocity} {TimeStart}-{TimeEnd} />";
}
