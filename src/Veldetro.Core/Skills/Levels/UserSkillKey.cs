/*
 * A user's skill in one key signature. The key is stored as its packed number, and the
 * KeySignature object is built from it on the first read and then reused. Number 0 means no key:
 * it reads as a null signature named "any" and gives the skill id "key-0".
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Signatures;

namespace Veldetro.Core.Skills.Levels;

/// <summary>
/// A user's skill at playing in one key signature (key 0 is the instrument as a whole).
/// </summary>
[Table("UserSkillKeys")]
public class UserSkillKey : UserSkill
{
    public ushort KeySig { get; set; }

    private KeySignature _keySignature;

    [NotMapped, JsonIgnore]
    public KeySignature KeySignature
    {
        get => _keySignature ??= KeySig == 0 ? null : new KeySignature(KeySig);
        set
        {
            KeySig = value?.Numeric ?? 0;
            _keySignature = value;
        }
    }

    [NotMapped, JsonIgnore, Observable]
    public string KeyName => KeySignature?.ToString() ?? "any";

    public override string SkillId => "key-" + KeySig;

    public override string ToString() => $"<SkillKey {InstrumentType} {KeyName} {Skill} x{PlayCount} />";
}
