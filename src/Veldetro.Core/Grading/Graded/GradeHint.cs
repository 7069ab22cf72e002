namespace Veldetro.Core.Grading.Graded;

/// <summary>
/// Helps a player who waits too long (or plays wrong keys) at one beat while the attempt waits for them: shows the keys.
/// </summary>
public class GradeHint
{
    /// <summary>
    /// Seconds of waiting at one beat, and wrong keys played there, after which the keys are shown.
    /// </summary>
    public const decimal KeyboardAfterSeconds = 5m;

    public const int KeyboardAfterExtraNotes = 2;

    private readonly GradedAttempt _attempt;
    private long? _beat;
    private decimal _waited;
    private int _extraNotes;

    internal GradeHint(GradedAttempt attempt)
    {
        _attempt = attempt;
    }

    public bool ShowKeyboard { get; private set; }

    /// <summary>
    /// Starts over when the attempt has moved to another beat.
    /// </summary>
    public void CompileGrade(IncrementalGrade grade)
    {
        var beat = (grade?.Attempt ?? _attempt).Timer.CurrentBeat;
        if (beat == _beat)
            return;
        _beat = beat;
        _waited = 0;
        _extraNotes = 0;
        ShowKeyboard = false;
    }

    /// <summary>
    /// Adds the seconds of a frame; returns what the hint now shows anew (none when nothing changed).
    /// </summary>
    public GradingGroup AddTime(decimal seconds)
    {
        if (!_attempt.WaitForMe || ShowKeyboard)
            return GradingGroup.None;
        _waited += seconds;
        if (_waited < KeyboardAfterSeconds && _extraNotes < KeyboardAfterExtraNotes)
            return GradingGroup.None;
        ShowKeyboard = true;
        return GradingGroup.Accuracy;
    }

    internal void AddExtraNote() => _extraNotes++;
}
