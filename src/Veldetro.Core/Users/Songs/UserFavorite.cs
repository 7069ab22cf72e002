/*
 * Links a user to one score they marked; the row is owned by the user and stamped with its
 * creation time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Auth;
using IZ.Core.Data;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Users.Songs;

/// <summary>
/// A score a user marked as a favorite.
/// </summary>
[Table("Favorites")]
public class UserFavorite : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    /// <summary>
    /// Score ids are limited to 128 characters, while user ids allow 255.
    /// </summary>
    [MaxLength(128), ForeignKey(nameof(Score))]
    public string ScoreId { get; set; }

    public Score Score { get; set; }

    public DateTime CreatedAt { get; set; }
}
