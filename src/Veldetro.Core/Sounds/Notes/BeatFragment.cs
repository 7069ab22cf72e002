namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>
    /// A written note value. The value n is a 1/2^n fraction of a whole note (Quarter = 2),
    /// the longer values before Whole are negative.
    /// </summary>
    public enum BeatFragment
    {
        Maxima = -3,
        Long = -2,
        Breve = -1,
        Whole = 0,
        Half = 1,
        Quarter = 2,
        Eighth = 3,
        Sixteenth = 4,
        ThirtySecond = 5,
        SixtyFourth = 6,
        OneHundredTwentyEighth = 7,
        TwoHundredFiftySixth = 8,
        FiveHundredTwelfth = 9,
        OneThousandTwentyFourth = 10,
    }
}
