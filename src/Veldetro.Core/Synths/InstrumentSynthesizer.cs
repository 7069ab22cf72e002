using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs;
using Veldetro.Core.Users;

namespace Veldetro.Core.Synths;

/// <summary>
/// A synthesizer an instrument can play through: sections (semitone ranges) each played by a sound font preset.
/// Public ones (PublicOrder &gt; 0) are offered to everyone, in that order; a user may own private ones.
/// </summary>
[Table("InstrumentSynthesizers")]
public class InstrumentSynthesizer : ModelId, IMightBeOwned
{
    [MaxLength(128)]
    public string Package { get; set; }

    [MaxLength(128)]
    public string Name { get; set; }

    public InstrumentCategory InstrumentCategory { get; set; }

    [ApiDocs(">0: public, in this order; <0: removed")]
    public short PublicOrder { get; set; }

    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    [ApiParent(nameof(InstrumentSynthSection.Synth), null!, ApiDeleteBehavior.Cascade)]
    public List<InstrumentSynthSection> Sections { get; set; } = new();

    [ApiFormat("Seed")]
    public Task<InstrumentSynthSection[]> GetSections()
        => ResolveArray<InstrumentSynthSection>(Id, nameof(Sections), nameof(InstrumentSynthSection.SynthId));

    public override string ToString() => $"<Synth {Id} {Name} ({InstrumentCategory}) #{PublicOrder} />";
}
