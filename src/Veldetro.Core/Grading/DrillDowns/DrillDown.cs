using System.Linq;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.DrillDowns;

/// <summary>
/// Practice of a weak measure, stopped into from an attempt: played again (up to <see cref="MaxAttempts"/> times, until
/// it levels up), then the attempt resumes with <see cref="GradingOptions.ResumeOptions"/>.
/// </summary>
public class DrillDown
{
    public const int MaxAttempts = 3;

    private DrillDown(GradingOptions options, MeasureRange measureRange)
    {
        Options = options;
        MeasureRange = measureRange;
    }

    /// <summary>
    /// The options of the drill-down attempt.
    /// </summary>
    public GradingOptions Options { get; }

    /// <summary>
    /// The measures drilled.
    /// </summary>
    public MeasureRange MeasureRange { get; }

    /// <summary>
    /// A drill-down of the measure, from the attempt it was weak in; when the attempt goes on past it, the attempt
    /// resumes from the measure (played once more in its flow).
    /// </summary>
    internal static DrillDown ForMeasure(GradedAttempt attempt, GradedMeasure weak)
    {
        var measure = weak.ExpectedMeasure;
        var options = attempt.Options.Clone();
        options.BeatStart = measure.BeatNumber;
        options.BeatStop = measure.BeatNumber + measure.BeatDuration;
        options.MeasureStart = measure.Id;
        options.MeasureStop = measure.Id;
        options.DrillDownAttempt = 1;
        options.RetryAttempt = 0;
        options.IsDrillDownResume = false;
        options.ResumeOptions = null;

        if (options.BeatStop < attempt.Options.BeatStop)
        {
            var resume = attempt.Options.Clone();
            resume.BeatStart = measure.BeatNumber;
            resume.MeasureStart = measure.Id;
            resume.DrillDownAttempt = null;
            resume.IsDrillDownResume = true;
            resume.ResumeOptions = null;
            options.ResumeOptions = resume;
        }

        return new DrillDown(options, new MeasureRange(measure.Id, measure.Id));
    }

    /// <summary>
    /// The drill-down again, when the attempt at it did not level up and it has attempts left; else none.
    /// </summary>
    public DrillDown AsRepeat(GradedAttempt attempt)
    {
        var count = Options.DrillDownAttempt ?? MaxAttempts;
        if (attempt.IsLevelUp || count >= MaxAttempts)
            return null;
        var options = Options.Clone();
        options.DrillDownAttempt = count + 1;
        return new DrillDown(options, MeasureRange);
    }

    public override string ToString() => $"<DrillDown measures {MeasureRange} #{Options?.DrillDownAttempt} />";
}
