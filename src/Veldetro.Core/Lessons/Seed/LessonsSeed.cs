using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Json;

namespace Veldetro.Core.Lessons.Seed;

public class LessonStub : DataStubId<Lesson>
{
    public LessonStub(Lesson lesson) : base(lesson.Id, lesson)
    {
    }
}

/// <summary>
/// The lessons, one file each: <c>&lt;AssetDirectory&gt;/lessons/&lt;lesson&gt;.json</c> holds the lesson with its steps
/// and their challenges (ids given); the pages they name are seeded by the web page seed.
/// </summary>
public class LessonsSeed : DataSeed<Lesson, LessonStub>
{
    public const string LessonsDir = "lessons";

    protected override IZQueryable<Lesson> FetchQuery()
        => base.FetchQuery().Fetch(l => l.Steps).ThenFetch(s => s.Challenges);

    protected override Task<List<LessonStub>> GetStubs()
    {
        var dir = Path.Combine(Context.App.Storage.Assets.AssetDirectory, LessonsDir);
        if (!Directory.Exists(dir))
            return Task.FromResult(new List<LessonStub>());
        return Task.FromResult(Directory.GetFiles(dir, "*.json")
            .OrderBy(f => f, StringComparer.Ordinal)
            .Select(f => new LessonStub(LoadLesson(File.ReadAllText(f))))
            .ToList());
    }

    private Lesson LoadLesson(string json)
    {
        var lesson = ZJson.DeserializeObject<Lesson>(Context, json);
        foreach (var challenge in lesson.Steps.SelectMany(s => s.Challenges))
        {
            challenge.LessonId = lesson.Id;
            challenge.InstrumentType = lesson.InstrumentType;
        }
        return lesson;
    }
}
