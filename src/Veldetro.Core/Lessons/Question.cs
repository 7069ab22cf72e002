/*
 * Stores one quiz question with a heading, a body and its answer choices. Deleting a question
 * cascades to its answers, which GetAnswers finds by QuestionId.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Lessons;

[Table("Questions")]
public class Question : ModelId
{
    [MaxLength(128), ForeignKey(nameof(Quiz))]
    public string QuizId { get; set; }

    public Quiz Quiz { get; set; }

    public string Heading { get; set; }

    public string Body { get; set; }

    [ApiParent(nameof(QuestionAnswer.Question), null!, ApiDeleteBehavior.Cascade)]
    public List<QuestionAnswer> Answers { get; set; } = new();

    public Task<QuestionAnswer[]> GetAnswers() => ResolveArray<QuestionAnswer>(Id, nameof(Answers), nameof(QuestionAnswer.QuestionId));

    /// <summary>
    /// Holds an answer's id but has no ForeignKey attribute, so the schema does not tie it to
    /// Answers.
    /// </summary>
    [MaxLength(128)]
    public string CorrectAnswerId { get; set; }
}
