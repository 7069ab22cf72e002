using System.Threading.Tasks;
using Veldetro.Core.Grading.Gradings;

namespace Veldetro.Core.Grading.Prompts;

/// <summary>
/// A prompt shown over the music while a grader runs (before an attempt, a hint, a game).
/// </summary>
public interface IPlayPrompt
{
    string ScreenName { get; }

    Task ShowPrompt(Grader grader);

    void HidePrompt();
}
