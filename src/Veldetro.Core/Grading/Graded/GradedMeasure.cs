/*
 * Grades one measure of one staff as the node between a staff and its marks. The internal
 * constructor takes context, options and a child id from the staff, records the score measure and
 * wraps each given mark in a GradedMark. Completion, the pending mark and the rollup children are
 * all read live from GradedMarks, so a measure with no marks counts as complete.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Grading.Graded;

[ApiDocs("The grade of one measure of one staff")]
public class GradedMeasure : GradedObject
{
    public GradedMeasure() : base(null, null, null)
    {
    }

    internal GradedMeasure(GradedStaff staff, Measure measure, IEnumerable<Mark> marks) : base(staff.Context, staff.Options, CreateChildId(staff.Id, measure.Id.ToString()))
    {
        Staff = staff;
        StaffId = staff.Id;
        ExpectedMeasure = measure;
        MeasureIndex = measure.Id;
        GradedMarks = marks.Select(m => new GradedMark(this, m)).ToList();
    }

    [OutputIgnore]
    public Measure ExpectedMeasure { get; set; }

    [ApiDocs("Id (index) of the expected measure")]
    public long MeasureIndex { get; set; }

    [MaxLength(255), ForeignKey(nameof(Staff))]
    public string StaffId { get; set; }

    public GradedStaff Staff { get; set; }

    public List<GradedMark> GradedMarks { get; set; } = new();

    /// <summary>
    /// The first mark, in the order passed to the constructor, that is not yet complete; null once
    /// all are.
    /// </summary>
    [NotMapped, JsonIgnore]
    public GradedMark PendingMark => GradedMarks.FirstOrDefault(m => !m.IsComplete);

    [NotMapped, JsonIgnore]
    public override bool IsComplete => GradedMarks.All(m => m.IsComplete);

    internal override IScoreComponent ScoreComponent => ExpectedMeasure;

    [NotMapped]
    public override List<IGradedObject> GradedChildren => GradedMarks.Cast<IGradedObject>().ToList();
}
