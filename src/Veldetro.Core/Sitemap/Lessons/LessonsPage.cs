/*
 * Turns lesson paths into sub-pages: the constructor registers one placeholder per sub-page kind
 * with no data, and LoadSubPageData queries the lesson named after "lessons" and returns a new
 * sub-page carrying it. Every sub-page has an empty segment, so its Path is just "lessons" and the
 * lesson and step ids travel as extra parts given to GetDeepLink.
 */
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Veldetro.Core.Lessons;

namespace Veldetro.Core.Sitemap.Lessons;

/// <summary>
/// The lessons: "lessons" (browse), "lessons/LESSON" (preview), "lessons/LESSON/STEP" (play a step)
/// and "lessons/LESSON/complete".
/// </summary>
public class LessonsPage : TuneSitePage<LessonsSubPage>
{
    /// <summary>
    /// Shared by LoadSubPageData and LessonCompletePage.GetDeepLink, so reading and building
    /// completion links agree.
    /// </summary>
    public const string CompleteSegment = "complete";

    public LessonsPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Lessons, "lessons", "Lessons")
    {
        // These placeholders have null data and the fallback title "Lesson", and they let
        // GetSubPage<T>() find each kind.
        AddSubPage(new PreviewLessonsPage(this, null));
        AddSubPage(new PlayStepLessonsPage(this, null, null));
        AddSubPage(new LessonCompletePage(this, null));
    }

    /// <summary>The sub-page of the path parts after "lessons", with its lesson (and step) loaded.</summary>
    public async ZTask<LessonsSubPage> LoadSubPageData(string[] parts)
    {
        // parts[0] is the lesson id, so an empty array throws here.
        var lesson = await ZContexts.BeginRequest<LessonQuery>(Context).GetLesson(parts[0]).Execute();
        if (parts.Length < 2) return new PreviewLessonsPage(this, lesson);
        if (parts[1] == CompleteSegment) return new LessonCompletePage(this, lesson);

        // Step ids may hold slashes, so the remaining parts are rejoined: ["intro", "a", "b"]
        // gives "a/b", which matches a step id "a/b" or "intro/a/b".
        var stepId = string.Join("/", parts.Skip(1));
        var step = lesson.Steps.FirstOrDefault(s => s.Id == stepId || s.Id == lesson.Id + "/" + stepId);
        // An unknown step falls back to the lesson preview.
        return step == null ? new PreviewLessonsPage(this, lesson) : new PlayStepLessonsPage(this, lesson, step);
    }
}

public abstract class LessonsSubPage : TuneSubPage
{
    protected LessonsSubPage(LessonsPage parent, string segment, string title) : base(parent, segment, title)
    {
    }
}

/// <summary>A lesson's preview: "lessons/LESSON".</summary>
public class PreviewLessonsPage(LessonsPage parent, Lesson data) : LessonsSubPage(parent, "", data?.Title ?? "Lesson")
{
    public Lesson Data { get; } = data;
}

/// <summary>A step of a lesson: "lessons/LESSON/STEP".</summary>
public class PlayStepLessonsPage(LessonsPage parent, Lesson lesson, LessonStep data)
    : LessonsSubPage(parent, "", lesson?.Title ?? "Lesson")
{
    public Lesson Lesson { get; } = lesson;

    public LessonStep Data { get; } = data;
}

/// <summary>A completed lesson: "lessons/LESSON/complete".</summary>
public class LessonCompletePage(LessonsPage parent, Lesson data) : LessonsSubPage(parent, "", data?.Title ?? "Lesson")
{
    public Lesson Data { get; } = data;

    /// <summary>
    /// GetDeepLink("intro") yields a link with path "lessons/intro/complete", the form
    /// LoadSubPageData reads back.
    /// </summary>
    public override TuneDeepLink GetDeepLink(params string[] parts)
        => base.GetDeepLink(parts.Append(LessonsPage.CompleteSegment).ToArray());
}
