/*
 * Stores the text of one answer choice, tied to its question by QuestionId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;

namespace Veldetro.Core.Lessons;

[Table("QuestionAnswers")]
public class QuestionAnswer : ModelId
{
    [MaxLength(128), ForeignKey(nameof(Question))]
    public string QuestionId { get; set; }

    public Question Question { get; set; }

    public string Text { get; set; }
}
