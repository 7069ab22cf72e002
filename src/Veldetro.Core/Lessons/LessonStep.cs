/*
 * Stores one step of a lesson: its position, an optional web page, the challenges that point to it
 * by StepId, and an optional quiz. The page and quiz getters resolve their local ids and allow
 * them to be absent. The challenge getter matches challenges on StepId.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Files;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Lessons;

/// <summary>
/// One step of a lesson: a web page, and the challenges (of which ChallengeRequirement must be passed) or quiz that end it.
/// </summary>
[Table("LessonSteps")]
public class LessonStep : ModelId
{
    [MaxLength(128), ForeignKey(nameof(Lesson))]
    public string LessonId { get; set; }

    public Lesson Lesson { get; set; }

    public int Order { get; set; }

    [OutputIgnore]
    public LessonStepFlags Flags { get; set; }

    /// <summary>
    /// Not stored; it reads and writes Flags as a raw uint, so any bit pattern passes through even
    /// without a named flag.
    /// </summary>
    [NotMapped]
    public uint FlagVal
    {
        get => (uint)Flags;
        set => Flags = (LessonStepFlags)value;
    }

    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(WebPageContent))]
    public string WebPageContentId { get; set; }

    public WebPageContent WebPageContent { get; set; }

    public Task<WebPageContent> GetWebPageContent() => ResolveLocalId<WebPageContent>(nameof(WebPageContent)).Optional();

    public List<LessonChallenge> Challenges { get; set; } = new();

    /// <summary>
    /// Finds the challenges whose StepId equals this step's Id, which is how the step owns its
    /// challenges.
    /// </summary>
    public Task<LessonChallenge[]> GetChallenges()
        => ResolveArray<LessonChallenge>(Id, nameof(Challenges), nameof(LessonChallenge.StepId));

    /// <summary>
    /// A count, so a value of 2 on a step with three challenges means any two of them are enough.
    /// </summary>
    [ApiDocs("How many of the challenges must be passed")]
    public int ChallengeRequirement { get; set; }

    [MaxLength(128), ForeignKey(nameof(Quiz))]
    public string QuizId { get; set; }

    public Quiz Quiz { get; set; }

    public Task<Quiz> GetQuiz() => ResolveLocalId<Quiz>(nameof(Quiz)).Optional();

    public override string ToString() => $"<LessonStep#{Id} #{Order} of {LessonId} />";
}
