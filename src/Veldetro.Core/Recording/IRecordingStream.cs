using System;
using System.Collections.Generic;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Recording;

/// <summary>
/// The notes a device (or a file) plays while an attempt is graded: its clock runs in score seconds
/// (<see cref="OffsetTime"/> plus the raw seconds scaled by <see cref="TempoMultiplier"/>) and it tells when keys go down and up.
/// </summary>
public interface IRecordingStream : IEnumerable<PlayedNote>, IDisposable
{
    event EventHandler<PlayedNote> OnNotePressed;

    event EventHandler<PlayedNote> OnNoteReleased;

    bool IsActive { get; }

    string DeviceName { get; }

    bool IsVirtualKeyboard { get; }

    PlayedNote this[int index] { get; }

    /// <summary>
    /// Seconds since the recording started (or was reset), unscaled.
    /// </summary>
    decimal RawTime { get; }

    /// <summary>
    /// Score seconds: <see cref="OffsetTime"/> + <see cref="RawTime"/> * <see cref="TempoMultiplier"/>.
    /// </summary>
    decimal CurrentTime { get; }

    decimal OffsetTime { get; set; }

    decimal TempoMultiplier { get; set; }

    decimal Td { get; }

    /// <summary>
    /// The notes held down right now.
    /// </summary>
    IEnumerable<PlayedNote> PressedNotes { get; }

    void StartRecording(bool reset = false);

    void StopRecording();

    void ShowVirtualKeys(params NotePitch[] pitches);
}
