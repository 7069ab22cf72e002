// Stand-in for DryWetMidi's chunks: the track chunks of a MIDI file and any other chunk it carries.
using System.Collections.Generic;

namespace Melanchall.DryWetMidi.Core;

public abstract class MidiChunk
{
}

public sealed class TrackChunk : MidiChunk
{
    public List<MidiEvent> Events { get; } = new();
}

/// <summary>A chunk whose id is not "MTrk", kept as read.</summary>
public sealed class UnknownChunk : MidiChunk
{
    public UnknownChunk(string chunkId, byte[] data)
    {
        ChunkId = chunkId;
        Data = data;
    }

    public string ChunkId { get; }
    public byte[] Data { get; }
}
