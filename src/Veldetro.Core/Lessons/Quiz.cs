/*
 * Stores a quiz title and its questions. Deleting a quiz cascades to its questions, which
 * GetQuestions finds by QuizId.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Lessons;

[Table("Quizzes")]
public class Quiz : ModelId
{
    [MaxLength(128)]
    public string Title { get; set; }

    [ApiParent(nameof(Question.Quiz), null!, ApiDeleteBehavior.Cascade)]
    public List<Question> Questions { get; set; } = new();

    public Task<Question[]> GetQuestions() => ResolveArray<Question>(Id, nameof(Questions), nameof(Question.QuizId));
}
