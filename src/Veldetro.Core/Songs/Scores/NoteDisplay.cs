namespace Veldetro.Core.Songs.Scores
{
    /// <summary>How a note is shown, as its packed Display value.</summary>
    public class NoteDisplay
    {
        public NoteDisplay(uint value)
        {
            Value = value;
        }

        public uint Value { get; }

        public override string ToString() => Value.ToString();
    }
}
