/*
 * Wraps one OrnamentType; Note stores a list of these as one byte per ornament.
 */
namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>An ornament written on a note.</summary>
    public class Ornament
    {
        public Ornament() { }

        public Ornament(OrnamentType type)
        {
            Type = type;
        }

        public OrnamentType Type { get; set; }

        public override string ToString() => Type.ToString();
    }
}
