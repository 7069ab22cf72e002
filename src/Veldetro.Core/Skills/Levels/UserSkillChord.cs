using System.ComponentModel.DataAnnotations.Schema;

namespace Veldetro.Core.Skills.Levels;

/// <summary>
/// A user's skill at playing one chord.
/// </summary>
[Table("UserSkillChords")]
public class UserSkillChord : UserSkill
{
    public string ChordName { get; set; }

    public override string SkillId => "chord-" + ChordName;
}
