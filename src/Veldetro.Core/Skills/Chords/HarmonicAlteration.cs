namespace Veldetro.Core.Skills.Chords
{
    /// <summary>A degree added to, altered in or taken from a chord ("add9", "b5", "no3").</summary>
    public class HarmonicAlteration
    {
        public HarmonicAlteration() { }

        public HarmonicAlteration(int degree, HarmonicOp op, int alter)
        {
            Degree = degree;
            Op = op;
            Alter = alter;
        }

        /// <summary>The degree of the chord (3, 5, 9...).</summary>
        public int Degree { get; set; }

        public HarmonicOp Op { get; set; }

        /// <summary>Semitones the degree is raised (positive) or lowered.</summary>
        public int Alter { get; set; }

        private string Accidental => Alter > 0 ? new string('#', Alter) : new string('b', -Alter);

        public override string ToString() => Op switch
        {
            HarmonicOp.Add => $"add{Accidental}{Degree}",
            HarmonicOp.Subtract => $"no{Degree}",
            _ => $"{Accidental}{Degree}",
        };
    }
}
