using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Auth;
using IZ.Core.Data;

namespace Veldetro.Core.Users.Songs;

/// <summary>
/// A named list of scores a user practices (a practice plan may follow one).
/// </summary>
[Table("SetLists")]
public class UserSetList : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    [MaxLength(128)]
    public string Name { get; set; }

    public DateTime CreatedAt { get; set; }
}
