/*
 * Tests a MIDI device recording fed by a fake on-screen keyboard. The keyboard raises press and
 * release events, the recording turns them into played notes, and a Listener collects the notes
 * the recording reports. Each test plays a key through Listener.Next, which waits for the
 * recording's next event. Note times are checked against the recording's RawTime, read just before
 * and just after the key. The first test covers offset and tempo mapping and stopping. The second
 * shows that StartRecording(true) on a running recording clears its notes and restarts its clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using Veldetro.Core.Recording;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Midi.Recording;
using Xunit;

namespace Veldetro.Tests.Midi;

public class MidiRecordingTests
{
    /// <summary>An on-screen keyboard whose keys the test presses.</summary>
    private class TestKeyboard : IVirtualMidiUI
    {
        public event EventHandler<NotePitch> OnNotePressed;
        public event EventHandler<NotePitch> OnNoteReleased;

        public void ShowClickableNotes(params NotePitch[] pitches)
        {
        }

        public void Press(int semitone) => OnNotePressed?.Invoke(this, NotePitch.FromSemitoneNumber(semitone));

        public void Release(int semitone) => OnNoteReleased?.Invoke(this, NotePitch.FromSemitoneNumber(semitone));
    }

    /// <summary>
    /// Adds only the base constructor, so the tests can build the virtual input device around the
    /// test keyboard.
    /// </summary>
    private class TestVirtualDevice : VirtualMidiInputDevice
    {
        public TestVirtualDevice(IVirtualMidiUI ui) : base(ui)
        {
        }
    }

    /// <summary>
    /// Keeps every press and release the recording reports, in order, and completes a task with the
    /// note of the next one.
    /// </summary>
    private class Listener
    {
        public readonly List<(string, PlayedNote)> Events = new();
        /// <summary>
        /// Next replaces this source before each key, so the awaited task belongs to that key;
        /// TrySetResult ignores any later event on a source that is already complete.
        /// </summary>
        private TaskCompletionSource<PlayedNote> _next = New();

        public Listener(MidiDeviceRecording recording)
        {
            recording.OnNotePressed += (_, n) => Add("press", n);
            recording.OnNoteReleased += (_, n) => Add("release", n);
        }

        /// <summary>
        /// RunContinuationsAsynchronously keeps the awaiting test from resuming inside the
        /// recording's event handler, on the thread that raised the event.
        /// </summary>
        private static TaskCompletionSource<PlayedNote> New() => new(TaskCreationOptions.RunContinuationsAsynchronously);

        private void Add(string kind, PlayedNote note)
        {
            // The recording's events may come from a thread other than the test's, so the list is
            // locked while it grows.
            lock (Events) Events.Add((kind, note));

            _next.TrySetResult(note);
        }

        /// <summary>
        /// The new source is made before play runs, so an event raised during play itself is not
        /// lost; WaitAsync throws TimeoutException if no event arrives within 5 seconds.
        /// </summary>
        public async Task<PlayedNote> Next(Action play)
        {
            _next = New();
            play();
            return await _next.Task.WaitAsync(TimeSpan.FromSeconds(5));
        }
    }

    [Fact]
    public async Task KeysPlayedOnTheVirtualKeyboardBecomeNotesOnTheRecordingsClock()
    {
        var keyboard = new TestKeyboard();
        using var recording = new MidiDeviceRecording(TestContexts.Root(), new TestVirtualDevice(keyboard));
        var listener = new Listener(recording);

        // This press comes before StartRecording and must leave no note: the recording later holds
        // only the 64.
        keyboard.Press(62); // not recording yet
        // With offset 10 and multiplier 2, a raw clock time t becomes 10 + 2t score seconds; for
        // example, a press at raw 0.3 s gets TimeStart 10.6.
        recording.OffsetTime = 10;
        recording.TempoMultiplier = 2;
        recording.StartRecording(true);
        Assert.True(recording.IsActive);
        Assert.True(recording.IsVirtualKeyboard);

        // The exact moment of the press is unknown, so RawTime is read before and after it to
        // bound the note's time.
        var (pressFrom, pressTo) = (recording.RawTime, 0m);
        var note = await listener.Next(() => keyboard.Press(64));
        pressTo = recording.RawTime;
        // A pressed note stays in PressedNotes until its release.
        Assert.Equal(new[] { note }, recording.PressedNotes);
        // The wait puts the release at a clearly later clock time than the press.
        await Task.Delay(250);
        var (releaseFrom, releaseTo) = (recording.RawTime, 0m);
        // The release reports the same PlayedNote object as the press, now carrying TimeEnd.
        Assert.Same(note, await listener.Next(() => keyboard.Release(64)));
        releaseTo = recording.RawTime;

        // The keyboard passes only a pitch, so the velocity of 100 is set by the device or the
        // recording.
        Assert.Equal((64, 100), (note.Semitone, (int)note.Velocity));
        // score seconds: the offset plus the time on the recording's clock counted twice
        Assert.InRange(note.TimeStart, 10 + 2 * pressFrom, 10 + 2 * pressTo);
        Assert.InRange(note.TimeEnd!.Value, 10 + 2 * releaseFrom, 10 + 2 * releaseTo);
        Assert.Empty(recording.PressedNotes);
        Assert.Equal(new[] { note }, recording.ToArray());
        Assert.Equal(new[] { ("press", note), ("release", note) }, listener.Events);

        recording.StopRecording();
        Assert.False(recording.IsActive);
        // After StopRecording, a press must add nothing; the 100 ms wait lets a late event arrive
        // before Single checks that the count is still one.
        keyboard.Press(67);
        await Task.Delay(100);
        Assert.Single(recording);
    }

    [Fact]
    public async Task StartingAgainWithAResetForgetsTheNotesAndRestartsTheClock()
    {
        var keyboard = new TestKeyboard();
        using var recording = new MidiDeviceRecording(TestContexts.Root(), new TestVirtualDevice(keyboard));
        var listener = new Listener(recording);
        recording.StartRecording(true);
        await listener.Next(() => keyboard.Press(60));
        await listener.Next(() => keyboard.Release(60));
        await Task.Delay(300);

        // By now the clock has run for more than 300 ms, so a RawTime under 0.2 below shows that
        // it was restarted.
        recording.StartRecording(true);

        Assert.Empty(recording);
        Assert.InRange(recording.RawTime, 0m, 0.2m);
        var note = await listener.Next(() => keyboard.Press(60));
        Assert.InRange(note.TimeStart, 0m, 0.2m);
    }
}
