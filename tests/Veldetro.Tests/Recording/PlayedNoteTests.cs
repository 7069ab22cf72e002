/*
 * Checks that a PlayedNote survives Pack and the constructor that reads packed text. With
 * Pack(false), the note read back gets a new id under the given prefix. With Pack(true), it keeps
 * its own id. Text with too few fields is refused with FormatException.
 */
using System;
using IZ.Core;
using IZ.Core.Contexts;
using Veldetro.Core.Recording;
using Veldetro.Core.Sounds.Notes;
using Xunit;

namespace Veldetro.Tests.Recording;

public class PlayedNoteTests
{
    private static readonly ZRootContext Context = TestContexts.Root();

    [Fact]
    public void APackedNoteUnpacksToTheSameNote()
    {
        var played = new PlayedNote(Context, NotePitch.FromSemitoneNumber(Context, 61), 93, 1.2345m) { TimeEnd = 2.5m };

        var packed = played.Pack(false);
        // The first test packs with false, so the note read back takes its id under the prefix
        // "session/3".
        var unpacked = new PlayedNote(Context, packed, "session/3");

        Assert.Equal(61, unpacked.Semitone);
        Assert.Equal(61, unpacked.Pitch.ToSemitoneNumber());
        Assert.Equal(93, unpacked.Velocity);
        Assert.Equal(1.2345m, unpacked.TimeStart);
        Assert.Equal(2.5m, unpacked.TimeEnd);
        Assert.StartsWith("session/3/", unpacked.Id);
        // Repacking gives the same text, so nothing is lost or changed in the round trip.
        Assert.Equal(packed, unpacked.Pack(false));
    }

    [Fact]
    public void AHeldNoteAndItsIdSurvivePacking()
    {
        var played = new PlayedNote(Context, NotePitch.FromSemitoneNumber(Context, 48), 70, 0.5m);
        played.UpdateId("attempt-1");

        // Packed with true, the note keeps the id set by UpdateId, and the "other-attempt" prefix
        // is not used.
        var unpacked = new PlayedNote(Context, played.Pack(true), "other-attempt");

        // TimeEnd was never set, so the note is still held and comes back with a null end.
        Assert.Null(unpacked.TimeEnd);
        Assert.Equal(played.Id, unpacked.Id);
    }

    [Fact]
    public void AGarbledNoteIsRefused()
    {
        Assert.Throws<FormatException>(() => new PlayedNote(Context, "61,93", "attempt-1"));
    }
}
