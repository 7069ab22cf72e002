using IZ.Core.Contexts;

namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>The reference pitch instruments are tuned to, and its frequency (A4 = 440 Hz by default).</summary>
    public class TuningNote : NotePitch
    {
        public TuningNote(IZContext context, NoteName noteName, double frequency, ushort octaveNum = 4)
            : base(context, noteName, octaveNum)
        {
            Frequency = frequency;
        }

        public double Frequency { get; set; }

        public override string ToString() => $"{base.ToString()}={Frequency}Hz";
    }
}
