/*
 * Grades one staff of an attempt. The internal constructor takes context, options and a child id
 * from the attempt. It builds a GradedMeasure for each measure that overlaps the half-open range
 * from BeatStart to BeatStop, handing it only the marks that start inside that range and, when
 * Voices is non-empty, belong to a listed voice. Completion, the pending measure and the rollup
 * children are read live from GradedMeasures.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Grading.Graded;

[ApiDocs("The grade of one staff of the part over the attempt's beats")]
public class GradedStaff : GradedObject
{
    public GradedStaff() : base(null, null, null)
    {
    }

    internal GradedStaff(GradedAttempt attempt, Staff staff) : base(attempt.Context, attempt.Options, CreateChildId(attempt.Id, staff.Id.ToString()))
    {
        Attempt = attempt;
        AttemptId = attempt.Id;
        ExpectedStaff = staff;
        StaffIndex = staff.Id;
        var options = attempt.Options;
        // Overlap is kept, but marks are cut at the range: with BeatStart 10, a measure starting
        // at beat 8 with duration 4 is kept, while its mark at beat 8 is dropped. A measure can
        // thus end up with no marks, and it then counts as complete.
        GradedMeasures = staff.Measures
            .Where(m => m.BeatNumber < options.BeatStop && m.BeatNumber + m.BeatDuration > options.BeatStart)
            .Select(m => new GradedMeasure(this, m, m.Marks.Where(mark =>
                mark.BeatNumber >= options.BeatStart && mark.BeatNumber < options.BeatStop &&
                (!options.Voices.Any() || options.Voices.Contains(mark.Voice)))))
            .ToList();
    }

    [OutputIgnore]
    public Staff ExpectedStaff { get; set; }

    [ApiDocs("Id of the expected staff")]
    public long StaffIndex { get; set; }

    [MaxLength(255), ForeignKey(nameof(Attempt))]
    public string AttemptId { get; set; }

    public GradedAttempt Attempt { get; set; }

    public List<GradedMeasure> GradedMeasures { get; set; } = new();

    [NotMapped, JsonIgnore]
    public GradedMeasure PendingMeasure => GradedMeasures.FirstOrDefault(m => !m.IsComplete);

    [NotMapped, JsonIgnore]
    public override bool IsComplete => GradedMeasures.All(m => m.IsComplete);

    internal override IScoreComponent ScoreComponent => ExpectedStaff;

    [NotMapped]
    public override List<IGradedObject> GradedChildren => GradedMeasures.Cast<IGradedObject>().ToList();
}
