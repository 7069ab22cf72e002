/*
 * Read queries for lessons. One returns a single lesson by id with its steps and their challenges
 * loaded. The other returns all lessons with only their steps, ordered by difficulty.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data;

namespace Veldetro.Core.Lessons;

public class LessonQuery : ZQueryBase
{
    public LessonQuery(IZContext context) : base(context)
    {
    }

    /// <summary>
    /// The last argument is the message reported when no lesson has this id.
    /// </summary>
    public IZResult<Lesson> GetLesson(string id) =>
        Result<Lesson>(nameof(GetLesson), _ => DataModelLoader.LoadDataModelAsync(Context.QueryFor<Lesson>()
            .Filter(l => l.Id == id)
            .Fetch(l => l.Steps)
            .ThenFetch(s => s.Challenges), $"Missing Lesson {id}"), id);

    public IZResult<List<Lesson>> GetLessons() =>
        Result<List<Lesson>>(nameof(GetLessons), _ => DataModelLoader.LoadDataModelsAsync(Context.QueryFor<Lesson>()
            .Fetch(l => l.Steps)
            .OrderBy(l => l.Difficulty)));
}
