namespace Veldetro.Core.Songs.Scores
{
    /// <summary>Swing: how many beat units the off-beat eighth notes are played late.</summary>
    public class Swing
    {
        public Swing(long delay)
        {
            Delay = delay;
        }

        public long Delay { get; }

        public override string ToString() => $"swing+{Delay}";
    }
}
