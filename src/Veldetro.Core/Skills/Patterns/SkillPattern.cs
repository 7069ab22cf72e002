using System.ComponentModel.DataAnnotations;
using IZ.Core.Data;

namespace Veldetro.Core.Skills.Patterns;

/// <summary>
/// A musical pattern a chunk of a score practices.
/// </summary>
public class SkillPattern : ModelId
{
    [MaxLength(128)]
    public string Title { get; set; }
}
