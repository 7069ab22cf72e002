/*
 * Pairs a mark frame with a voice number and the notes of that voice, keeping the list it is
 * handed rather than a copy.
 */
using System.Collections.Generic;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class MarkVoiceFrame
    {
        public MarkFrame MarkFrame { get; }

        public List<Note> Notes { get; }

        public ushort Voice { get; }

        public MarkVoiceFrame(MarkFrame markFrame, ushort voice, List<Note> notes)
        {
            MarkFrame = markFrame;
            Voice = voice;
            Notes = notes;
        }
    }
}
