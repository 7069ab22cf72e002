/*
 * Extension helpers for the MusicGenre flags enum. They give display names, list every genre
 * except Unknown, and convert between an array of genres and one combined value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils;

namespace Veldetro.Core.Sounds;

public static class MusicGenres
{
    public static string ToName(this MusicGenre genre)
    {
        if (genre == MusicGenre.Children) return "Children's Song";
        return genre.ToProperTitle();
    }

    public static MusicGenre[] GetAll()
    {
        var list = new List<MusicGenre>();
        foreach (MusicGenre genre in Enum.GetValues(typeof(MusicGenre)))
        {
            // Unknown is skipped, so GetAll and GetAllGenres never return it.
            if (genre == MusicGenre.Unknown) continue;
            list.Add(genre);
        }

        return list.ToArray();
    }

    public static MusicGenre ToFlags(this MusicGenre[] genres)
    {
        // An empty array returns Unknown.
        var genre = MusicGenre.Unknown;
        foreach (var g in genres)
            genre |= g;
        return genre;
    }

    public static List<MusicGenre> GetAllGenres(this MusicGenre genres)
    {
        return GetAll().Where(g => genres.HasFlag(g)).ToList();
    }
}
